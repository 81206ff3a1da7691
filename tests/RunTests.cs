/*
 * Tests for driving a run: starting and restarting, road pieces chosen by biome and the clearing
 * of what is left behind, steering, the hose, fires and their pay, the building spawners, traffic
 * and items, and crashes. Tests start from home with Frames(1) or from StartRun, step frames, and
 * read positions, active flags, screen text and PlayerPrefs. Burning, Active and Row scan the
 * scene for lit fires, for objects by exact name and for building rows at one x.
 */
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
        // After 30 frames from StartGame, the truck is past z 20.
        Assert.True(Truck.transform.position.z > 20);

        Tap("HomeScript", "HomeButton");
        Frames(30);
        Assert.True(Shown("HomeScreen"));
        // Going home puts the truck back at z 0.
        Assert.Equal(0, Truck.transform.position.z);

        Tap("PowerUpMenu", "ToGamePlay");
        Frames(30);
        Assert.True(Shown("GamePlayUI"));
        // Starting from the power-up menu also begins a run, with the truck past z 10 after 30
        // frames.
        Assert.True(Truck.transform.position.z > 10);
    }

    [Fact]
    public void DrivesPlacingRoadByBiomeAndClearsWhatIsLeftBehind()
    {
        // The top Fuel value keeps the truck driving for all 4400 frames.
        PlayerPrefs.SetInt("Fuel", 550);
        StartRun();
        Frames(4400);
        InfinitePlatform platform = Truck.GetComponent<InfinitePlatform>();
        float z = Truck.transform.position.z;
        Assert.True(z > 3200, "z " + z);
        // Past z 3200, only a desert road piece is active, with no city or arctic one.
        Assert.True(platform.DesertRoad.activeSelf || platform.DesertRoad2.activeSelf || platform.DesertRoad3.activeSelf);
        Assert.False(platform.Road.activeSelf || platform.Road2.activeSelf || platform.Road3.activeSelf);
        Assert.False(platform.ArcticRoad.activeSelf);
        // Objects below y 0 are skipped; the rest must lie at most 166 units behind for roads and
        // 21 for buildings, so at z 3200 roads stay at 3034 or more.
        foreach (DeleteRoad left in Object.FindObjectsOfType(typeof(DeleteRoad)).Cast<DeleteRoad>().Where(d => d.transform.position.y >= 0))
            Assert.True(left.transform.position.z >= z - 166, left.name);
        foreach (DeactivateBuilding left in Object.FindObjectsOfType(typeof(DeactivateBuilding)).Cast<DeactivateBuilding>().Where(d => d.transform.position.y >= 0))
            Assert.True(left.transform.position.z >= z - 21, left.name);
    }

    [Fact]
    public void SteersWithKeysAndTiltInsideTheRoad()
    {
        StartRun();
        Host.HoldKey("a", true);
        Frames(5);
        // Five frames of the key put x at 0.6.
        Assert.Equal(0.6f, Truck.transform.position.x, 2);
        Frames(40);
        Host.HoldKey("a", false);
        // Forty more frames put x between -2.5 and -2.3, at the road's edge.
        Assert.InRange(Truck.transform.position.x, -2.5f, -2.3f);
        Host.Tilt(new Vector3(0.4f, 0, 0));
        Frames(30);
        Host.Tilt(Vector3.zero);
        // A tilt of 0.4 for 30 frames puts x between 2.4 and 2.9.
        Assert.InRange(Truck.transform.position.x, 2.4f, 2.9f);
    }

    [Fact]
    public void SpraysLeftAndRightAndReachFollowsTheWaterUpgrade()
    {
        PlayerPrefs.SetInt("TotalMonies", 500);
        Frames(1);
        ParticleSystem hose = Find("WaterGun").GetComponent<ParticleSystem>();
        Tap("LilSquirter", "WaterSprayLeft");
        Assert.True(hose.isPlaying);
        Assert.True(hose.transform.forward.x < -0.4f);
        // The base hose lifetime is 0.21, and a left spray points the hose's forward x below -0.4.
        Assert.Equal(0.21f, hose.startLifetime, 3);
        Tap("LilSquirter", "WaterSprayRight");
        Assert.True(hose.transform.forward.x > 0.4f);
        Tap("LilSquirter", "StopSpray");
        Assert.False(hose.isPlaying);

        Tap("UpgradeMenu", "BuyWater");
        Tap("UpgradeMenu", "ToGamePlay");
        Frames(2);
        // One water upgrade, bought with the 500 monies, raises the lifetime to 0.25 in the next
        // run.
        Assert.Equal(0.25f, Find("WaterGun").GetComponent<ParticleSystem>().startLifetime, 3);
    }

    /// <summary>
    /// Counts Fire-tagged objects whose Fire child is active.
    /// </summary>
    static int Burning() => GameObject.FindGameObjectsWithTag("Fire").Count(b => b.GetComponent<BuildingFireSpawn>().Fire.activeSelf);

    [Fact]
    public void WaterPutsFiresOutAndPassingThemPays()
    {
        // 0.75 is the top of the Water ladder, so sprays on both sides reach the fires.
        PlayerPrefs.SetFloat("Water", 0.75f);
        StartRun();
        Tap("LilSquirter", "WaterSprayLeft");
        Tap("LilSquirter", "WaterSprayRight");
        Frames(10);
        Assert.True(Burning() > 0);
        Frames(600);
        int fires = PlayerPrefs.GetInt("TotalFires");
        Assert.True(fires > 0);
        Assert.Equal("FiresText: " + fires, Screen("FiresText"));
        // Each fire pays at least 30, so 4 fires mean 120 or more.
        Assert.True(PlayerPrefs.GetInt("TotalMonies") >= fires * 30);
    }

    [Fact]
    public void TheDutyPowerPutsFiresOutWithoutSpraying()
    {
        StartRun();
        Frames(600);
        // Without spraying and without Duty, no fire is put out in 600 frames.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalFires"));

        PlayerPrefs.SetInt("DutyActive", 1);
        Tap("HomeScript", "HomeButton");
        StartRun();
        int before = Monies;
        BuildingFireSpawn burning = NextFire();
        while (burning.transform.position.z > Truck.transform.position.z - 3) Frames(1);
        // With DutyActive, driving past a fire pays its MoniesAmount with no spray.
        Assert.Equal(before + burning.MoniesAmount, Monies);
        Frames(600);
        Assert.True(PlayerPrefs.GetInt("TotalFires") > 0);
    }

    /// <summary>
    /// FindObjectsOfType returns only active objects, and the name must match exactly.
    /// </summary>
    static GameObject[] Active(string name) =>
        Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Select(t => t.gameObject).Where(g => g.name == name).ToArray();

    /// <summary>
    /// Uses exact float equality, so only buildings placed at exactly this x and at y 0 count.
    /// </summary>
    static GameObject[] Row(float x) =>
        Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>()
            .Where(t => t.position.x == x && t.position.y == 0 && (t.gameObject.name.Contains("Building") || t.gameObject.name.Contains("Apartment")))
            .Select(t => t.gameObject).ToArray();

    [Fact]
    public void FiveSpawnersLineTheStreetWithBuildings()
    {
        StartRun();
        Frames(300);
        float z = Truck.transform.position.z;
        foreach (float x in new[] { -6f, 6f, -15f, 15f })
        {
            GameObject[] row = Row(x);
            // Each of the four rows at ±6 and ±15 holds more than 10 buildings and reaches more
            // than 100 units ahead.
            Assert.True(row.Length > 10, "row " + x);
            Assert.True(row.Max(b => b.transform.position.z) > z + 100, "row " + x);
        }
        // Every first draw can place its building: the right row's 2 to 13, the left row's 15.
        Assert.True(Row(6f).Count(b => b.name.StartsWith("Building1") || b.name.StartsWith("Building2")) > 3);
        // A z above 0 shows that the pooled Building3Yellow has been moved out of its starting
        // place.
        Assert.True(Script<ObjectPoolSpawn>("ObjectPoolSpawn").Building3Yellow.transform.position.z > 0);
        Assert.True(Active("FarBuilding").Length > 5);
        Assert.True(Active("FarBuilding").Max(b => b.transform.position.z) > z + 100);
    }

    [Fact]
    public void TrafficAndItemsComeFromTheThreeSpawnersAndCarsDrive()
    {
        StartRun();
        Frames(300);
        GameObject[] pooled = Active("Vehicle");
        Assert.NotEmpty(pooled);
        Assert.NotEmpty(new[] { "GreenCar", "BlackCar", "RedCar", "YellowCar", "GreenBus", "RedBus", "PurpleBus", "YellowBus" }.SelectMany(n => Active(n + "(Clone)")));
        Assert.NotEmpty(Active("Coin(Clone)"));
        GameObject car = pooled[0];
        float before = car.transform.position.z;
        Frames(10);
        // A car ahead moves 2 units in 10 frames, 0.2 per frame.
        Assert.Equal(before + 2, car.transform.position.z, 2);

        // With all 21 pooled cars out, a new block places none instead of searching forever.
        foreach (GameObject vehicle in Script<NewItemSpawn>("VehicleScript3").Vehicles)
        {
            // At x 40, off the road and 300 ahead, every pooled car is active but out of the
            // truck's way.
            vehicle.transform.position = new Vector3(40, 0.5f, Truck.transform.position.z + 300);
            vehicle.SetActive(true);
        }
        // Runs the frames on a task with a 10-second limit, so a hang fails the assertion instead
        // of blocking the test.
        Assert.True(System.Threading.Tasks.Task.Run(() => Frames(120)).Wait(10000));
    }

    [Fact]
    public void ACrashHonksDamagesFlipsAndAtNoHealthEndsTheRun()
    {
        PlayerPrefs.SetInt("TotalMonies", 500);
        Frames(1);
        // 500 monies buy one armor level, giving a health of 100.
        Tap("UpgradeMenu", "BuyArmor");
        StartRun();
        Frames(140);
        CarBehavior car = Ahead("GreenCar", -0.3f).GetComponent<CarBehavior>();
        Frames(10);
        Assert.True(car.honk.isPlaying);
        Assert.True(car.flipleft);
        // A crash at offset -0.3 honks, flips the car left, halves the bar (100 to 50) and counts
        // one crash.
        Assert.Equal("HealthBar: 0.50", Screen("HealthBar"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalNumOfCrashes"));

        Ahead("GreenCar");
        Frames(100);
        Assert.True(InfinitePlatform.EndGame);
        // A second crash, head-on, leaves no health and ends the run.
        Assert.True(Shown("GameOverScreen"));
    }
}
