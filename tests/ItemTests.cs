/*
 * Tests for collecting items and for how a run ends. Each test seeds PlayerPrefs, calls StartRun,
 * steps the game with Frames, and then checks monies, screen text, PlayerPrefs flags and the
 * achievement and score reports. Setup keys are written before StartRun, and several tests go back
 * through HomeButton and StartRun to check what a second run sees of the first. CrashAt drives the
 * truck to a distance and ends the run with a car.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs of what the truck collects: coins, fuel, stars, hydrants; and the end of a run.</summary>
public class ItemTests : Game
{
    [Fact]
    public void ACoinPaysMonies()
    {
        StartRun();
        Ahead("Coin");
        Frames(5);
        // A single coin is worth 5, and the on-screen text agrees with the stored total.
        Assert.Equal(5, Monies);
        Assert.Equal("MoniesText: 5", Screen("MoniesText"));
    }

    [Fact]
    public void TheWealthPowerAndTheCoinPowerUpRaiseACoin()
    {
        PlayerPrefs.SetInt("WealthActive", 1);
        StartRun();
        Ahead("Coin");
        Frames(5);
        // With WealthActive a coin pays 25, five times the plain 5.
        Assert.Equal(25, Monies);
        Tap("PowerUps", "CoinPower", 1);
        Ahead("Coin");
        Frames(5);
        // The coin power-up doubles that to 50, so two coins give 25 + 50 = 75.
        Assert.Equal(25 + 50, Monies);
    }

    [Fact]
    public void FuelDrainsCansAddFuelAndAnEmptyTankEndsTheRun()
    {
        StartRun();
        Frames(999);
        // After 999 frames the tank is at half, and a can adds a quarter: 0.50 + 0.25 = 0.75.
        Assert.Equal("FuelGauge: 0.50", Screen("FuelGauge"));
        Ahead("FuelCan");
        Frames(5);
        Assert.Equal("FuelGauge: 0.75", Screen("FuelGauge"));
        Frames(1500);
        InfinitePlatform platform = Truck.GetComponent<InfinitePlatform>();
        // Once the tank is dry, outoffuel is set and the truck slows, but the run is not over yet.
        Assert.True(platform.outoffuel);
        Assert.True(platform.speed < 0.75f);
        Assert.False(InfinitePlatform.EndGame);
        Frames(80);
        // EndGame turns true only after 80 more frames of coasting.
        Assert.True(InfinitePlatform.EndGame);
        Assert.True(Shown("GameOverScreen"));
    }

    [Fact]
    public void AStarGivesOneRandomReward()
    {
        StartRun();
        Ahead("Star");
        Frames(5);
        bool fire = Script<FirePowerUp>("PowerUps").FirePowerUpActive;
        bool coin = Script<CoinPowerUp>("PowerUps").CoinPowerUpActive;
        bool shield = Script<ShieldPowerUp>("PowerUps").ShieldPowerUpActive;
        // Exactly one of the four rewards may hold: 40000 monies, or the fire, coin or shield
        // power-up.
        Assert.Equal(1, new[] { Monies == 40000, fire, coin, shield }.Count(reward => reward));
    }

    [Fact]
    public void TheNavHydrantComesToARunWithoutACrashAndUnlocksItsPower()
    {
        // 550 is the top Fuel value of the upgrade ladder, and it keeps the truck driving until z
        // 5000.
        PlayerPrefs.SetInt("Fuel", 550);
        StartRun();
        GameObject hydrant = null;
        // Polls one frame at a time for up to 8000 frames and stops as soon as the hydrant clone
        // exists.
        for (int i = 0; i < 8000 && hydrant == null; i++)
        {
            Frames(1);
            hydrant = GameObject.Find("NavHydrant(Clone)");
        }
        Assert.NotNull(hydrant);
        // The hydrant appears between z 5000 and 5100 in a run with no crash.
        Assert.InRange(Truck.transform.position.z, 5000, 5100);
        // Moving the hydrant onto the truck counts as collecting it.
        hydrant.transform.position = Truck.transform.position;
        Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("Nav"));
        Assert.True(Reported("ACHIEVEMENT_ID_NAV_HYDRANT"));
        Assert.True(InfinitePlatform.objectCollected);

        Truck.SendMessage("Stop");
        Frames(100);
        // After a collected object, the run's end shows the collectible screen first, and RecordUI
        // only after it is closed.
        Assert.True(Shown("CollectibleGroup"));
        Tap("LilSquirter", "ExitObjectScreen");
        Assert.True(Shown("RecordUI"));

        Tap("HomeScript", "HomeButton");
        Frames(2);
        Assert.True(Find("HydrantProgression").GetComponent<HydrantProgression>().Nav.activeSelf);
    }

    [Fact]
    public void HydrantConditionsFollowTheRun()
    {
        StartRun();
        Assert.True(NewItemSpawn.NavFulfilled);
        Assert.True(NewItemSpawn.EndFulfilled);
        // At the start of a run, Nav (no damage) and End (no power-up used) already hold, and the
        // others do not.
        Assert.False(NewItemSpawn.DutyFulfilled || NewItemSpawn.MoneyFulfilled || NewItemSpawn.SauceReady);
        for (int i = 0; i < 10; i++) Truck.SendMessage("PlusOneFire");
        Truck.SendMessage("AddMonies", 5000);
        Frames(1);
        Assert.True(NewItemSpawn.DutyFulfilled && NewItemSpawn.MoneyFulfilled);
        // Even a hit of 0 HP clears NavFulfilled.
        Truck.SendMessage("subtractHP", 0);
        Frames(1);
        Assert.False(NewItemSpawn.NavFulfilled);
        Tap("PowerUps", "CoinPower", 1);
        // Using a power-up clears EndFulfilled.
        Assert.False(NewItemSpawn.EndFulfilled);

        foreach (string hydrant in new[] { "Duty", "Nav", "End", "Wealth" }) PlayerPrefs.SetInt(hydrant, 1);
        Tap("HomeScript", "HomeButton");
        StartRun();
        for (int i = 0; i < 10; i++) Truck.SendMessage("PlusOneFire");
        Truck.SendMessage("AddMonies", 5000);
        Frames(1);
        // Once Duty, Nav, End and Wealth are owned, their conditions stay false even when met, and
        // SauceReady turns true.
        Assert.False(NewItemSpawn.DutyFulfilled || NewItemSpawn.MoneyFulfilled || NewItemSpawn.NavFulfilled || NewItemSpawn.EndFulfilled);
        Assert.True(NewItemSpawn.SauceReady);
    }

    /// <summary>Ends the run with a crash at full speed, at base health.</summary>
    static void CrashAt(float z)
    {
        while (Truck.transform.position.z < z) Frames(1);
        // A head-on car at base health must end the run within 100 frames.
        Ahead("GreenCar");
        Frames(100);
        Assert.True(InfinitePlatform.EndGame);
    }

    [Fact]
    public void ARunEndsOnGameOverFirstThenOnARecordWithAchievementsScoresAndAnAd()
    {
        StartRun();
        CrashAt(40);
        Assert.True(Shown("GameOverScreen"));
        Assert.False(Shown("RecordUI"));
        Assert.True(Reported("ACHIEVEMENT_ID_FIRST_PLAY"));
        float best = PlayerPrefs.GetFloat("BestDistance");
        // BestDistance is the z where the crash stopped the truck, within 0.1.
        Assert.Equal(Truck.transform.position.z, best, 0.1f);
        // The highscore is reported as the best distance truncated to a long.
        Assert.Contains("score LEADERBOARD_ID_HIGHSCORE " + (long)best, Social.Reports);
        Assert.Contains("score LEADERBOARD_ID_TOTAL_FIRES 0", Social.Reports);
        // One ad is shown per ended run, so this count reaches 3 after the third run.
        Assert.Equal(1, UnityEngine.Advertisements.Advertisement.Shown);

        Tap("HomeScript", "HomeButton");
        StartRun();
        CrashAt(5);
        Assert.True(Shown("GameOverScreen"));
        // A shorter run leaves the best distance unchanged.
        Assert.Equal(best, PlayerPrefs.GetFloat("BestDistance"));

        Tap("HomeScript", "HomeButton");
        StartRun();
        CrashAt(best + 10);
        // Beating the best by 10 shows RecordUI instead of the game-over screen, and closing it
        // leads to game over.
        Assert.True(Shown("RecordUI"));
        Assert.False(Shown("GameOverScreen"));
        Tap("LilSquirter", "ExitRecordScreen");
        Assert.True(Shown("GameOverScreen"));
        Assert.Equal(3, UnityEngine.Advertisements.Advertisement.Shown);
    }

    [Fact]
    public void RunAchievementsUnlockOnceAtTheirMarks()
    {
        // These start one step below the marks: 999990 + 10 = 1000000 monies, and 999 + this crash
        // = 1000 crashes.
        PlayerPrefs.SetInt("TotalMonies", 999990);
        PlayerPrefs.SetInt("TotalNumOfCrashes", 999);
        StartRun();
        for (int i = 0; i < 50; i++) Truck.SendMessage("PlusOneFire");
        Truck.SendMessage("AddMonies", 10);
        CrashAt(1000);
        foreach (string id in new[] { "BABY_STEPS", "NUMERO_CINCUENTA", "MILLIONAIRE", "CRASHES", "AMATEUR" })
            Assert.True(Reported("ACHIEVEMENT_ID_" + id), id);
        // A distance of 1000 is not enough for HALFWAY_THERE.
        Assert.False(Reported("ACHIEVEMENT_ID_HALFWAY_THERE"));
        int reports = Social.Reports.Count(r => r.StartsWith("achievement"));

        Tap("HomeScript", "HomeButton");
        StartRun();
        for (int i = 0; i < 50; i++) Truck.SendMessage("PlusOneFire");
        CrashAt(1000);
        // The second run meets the same marks again but adds no achievement reports, so each one
        // unlocks once.
        Assert.Equal(reports, Social.Reports.Count(r => r.StartsWith("achievement")));
    }
}
