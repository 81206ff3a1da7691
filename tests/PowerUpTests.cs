/*
 * Tests for the power-ups in a run. Own sets all five power-up counts to one number and reloads
 * scene 0, and StartRun follows it. One table-driven loop runs each boost through the same cycle:
 * it turns on, its bar shows, it ends after a set time, and a cooldown follows. Further tests
 * cover the refills, the shield together with the End power, and the fire boost's payout.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs of the power-ups in a run and of the power-up shop.</summary>
public class PowerUpTests : Game
{
    /// <summary>
    /// Gives `each` of every power-up; callers write their other prefs before it and call StartRun
    /// after it.
    /// </summary>
    static void Own(int each)
    {
        foreach (string key in new[] { "CoinNum", "DoubleFireNum", "ShieldNum", "RefillNum", "RefillHealthNum" }) PlayerPrefs.SetInt(key, each);
        Host.LoadScene(0);
    }

    [Fact]
    public void PowerUpsInARunBoostRefillAndCoolDown()
    {
        PlayerPrefs.SetInt("Fuel", 550);
        Own(1);
        StartRun();
        ScoreData score = Script<ScoreData>("LilSquirter");
        Health health = Script<Health>("LilSquirter");
        // Each entry pairs a boost's button with a check of its effect, so the loop below asserts
        // the same cycle for all three.
        foreach (var (boost, on) in new (string, System.Func<bool>)[]
                 {
                     ("CoinPower", () => score.DoubleCoinMonies && Script<NewItemSpawn>("VehicleScript3").CoinPowerUp),
                     ("DoubleFireMonies", () => score.DoubleFireMonies),
                     ("ShieldUp", () => health.ShieldUp),
                 })
        {
            Tap("PowerUps", "OpenPowerUps");
            Assert.True(Shown("PowerUpsTray"));
            Tap("PowerUps", boost, 0);
            Assert.False(Shown("PowerUpsTray") || Shown("AccessButton"));
            Assert.True(Shown("PowerUpBar") && on());
            Frames(2001);
            // A boost lasts under 2001 frames, and then the access button comes back disabled.
            Assert.False(Shown("PowerUpBar") || on());
            Assert.True(Shown("AccessButton") && Shown("DisabledButton"));
            Tap("PowerUps", "OpenPowerUps");
            // During the cooldown, OpenPowerUps does not open the tray.
            Assert.False(Shown("PowerUpsTray"));
            Frames(451);
            // The cooldown ends within 451 more frames.
            Assert.False(Shown("DisabledButton"));
        }
        Assert.Equal("CoinText: 0", Screen("CoinText"));
        // With Own(1), each boost used brings its count down to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("ShieldNum"));

        Tap("PowerUps", "FuelRefill.Refill");
        Assert.Equal(0, PlayerPrefs.GetInt("RefillNum"));
        Assert.Equal("FuelGauge: 1.00", Screen("FuelGauge"));
        Assert.Equal("1", Script<HealthRefill>("PowerUps").RefillText.text);
        // The fuel refill fills the gauge, spends its one item and starts the same cooldown; the
        // health refill still shows its 1.
        Assert.True(Shown("DisabledButton"));
        Frames(451);
        Tap("PowerUps", "OpenPowerUps");
        Tap("PowerUps", "HealthRefill.Refill");
        Assert.Equal(0, PlayerPrefs.GetInt("RefillHealthNum"));
        Assert.True(Shown("DisabledButton"));
        Tap("PowerUps", "CoinPower", 0);
        // With CoinNum spent, tapping CoinPower no longer turns double coins on.
        Assert.False(score.DoubleCoinMonies);
    }

    [Fact]
    public void TheShieldTakesNoDamageAndTheEndPowerSkipsTheCooldown()
    {
        PlayerPrefs.SetInt("EndActive", 1);
        Own(1);
        StartRun();
        Tap("PowerUps", "ShieldUp", 0);
        Ahead("GreenCar");
        Frames(10);
        // With the shield up, the crash leaves health full but still counts as a crash.
        Assert.Equal("HealthBar: 1.00", Screen("HealthBar"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalNumOfCrashes"));
        Assert.False(Truck.GetComponent<InfinitePlatform>().outoffuel);
        Frames(2001);
        // EndActive removes the 451-frame cooldown, so the tray opens right after the boost ends.
        Assert.False(Shown("DisabledButton"));
        Tap("PowerUps", "OpenPowerUps");
        Assert.True(Shown("PowerUpsTray"));
    }

    [Fact]
    public void TheFirePowerUpDoublesFireMoniesAndAFireIsPaidOnce()
    {
        StartRun();
        Tap("PowerUps", "DoubleFireMonies", 1);
        BuildingFireSpawn burning = NextFire();
        // Extinguishes the fire ahead, then drives until it is 3 units behind the truck, where it
        // is paid.
        burning.gameObject.SendMessage("Extinguish", 50f);
        while (burning.transform.position.z > Truck.transform.position.z - 3) Frames(1);
        // The fire boost pays twice MoniesAmount, and the fire counts once.
        Assert.Equal(burning.MoniesAmount * 2, PlayerPrefs.GetInt("TotalMonies"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalFires"));
        Assert.False(burning.Fire.activeSelf);
    }
}
