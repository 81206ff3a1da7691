using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs of a run: start, drive, steer, spray, fires, streets, traffic, crashes.</summary>
public class RunTests : Game
{
    [Fact]
    public void StartsFromHomeAndAgainAfterAReload()
    {
        Frames(1);
        Assert.True(Shown("HomeScreen"));
        Tap("HomeScript", "StartGame");
        Frames(30);
        Assert.True(Shown("GamePlayUI"));
        Assert.False(Shown("HomeScreen"));
        Assert.True(Truck.transform.position.z > 20);

        Tap("HomeScript", "HomeButton");
        Frames(30);
        Assert.True(Shown("HomeScreen"));
        Assert.Equal(0, Truck.transform.position.z);

        Tap("PowerUpMenu", "ToGamePlay");
        Frames(30);
        Assert.True(Shown("GamePlayUI"));
        Assert.True(Truck.transform.position.z > 10);
    }

    [Fact]
    public void DrivesPlacingRoadByBiomeAndClearsWhatIsLeftBehind()
    {
        PlayerPrefs.SetInt("Fuel", 550);
        StartRun();
        Frames(4400);
        InfinitePlatform platform = Truck.GetComponent<InfinitePlatform>();
        float z = Truck.transform.position.z;
        Assert.True(z > 3200, "z " + z);
        Assert.True(platform.DesertRoad.activeSelf || platform.DesertRoad2.activeSelf || platform.DesertRoad3.activeSelf);
        Assert.False(platform.Road.activeSelf || platform.Road2.activeSelf || platform.Road3.activeSelf);
        Assert.False(platform.ArcticRoad.activeSelf);
        foreach (DeleteRoad left in Object.FindObjectsOfType(typeof(DeleteRoad)).Cast<DeleteRoad>().Where(d => d.transform.position.y >= 0))
            Assert.True(left.transform.position.z >= z - 166, left.name);
        foreach (DeactivateBuilding left in Object.FindObjectsOfType(typeof(DeactivateBuilding)).Cast<DeactivateBuilding>().Where(d => d.transform.position.y >= 0))
            Assert.True(left.transform.position.z >= z - 21, left.name);
    }
}
