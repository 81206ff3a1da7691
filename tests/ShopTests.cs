/*
 * Tests for the shops: buying power-ups and upgrades with monies, the three-item limit, the
 * not-enough-monies box, upgrade ladders to MAX and their reset, and in-app purchases. Purchases
 * read and write TotalMonies and item counts in PlayerPrefs. Log captures console output so store
 * results can be checked. UnityPurchasing.Paid makes purchases succeed, and a finally sets it back
 * to false.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>Jobs of the power-up shop, the upgrade shop and the monies store.</summary>
public class ShopTests : Game
{
    [Fact]
    public void ThePowerUpShopSellsGivesMoniesAndGoesBackToPlay()
    {
        PlayerPrefs.SetInt("TotalMonies", 15000);
        Frames(1);
        Tap("HomeScript", "OpenPowerUps");
        Tap("PowerUpMenu", "CoinPowerButton");
        Assert.True(Shown("BuyBox"));
        Assert.Equal("PowerUpName: Coin Power Up", Screen("PowerUpName"));
        Tap("PowerUpMenu", "BuyCoinPower");
        // 15000 minus the 10000 coin power-up leaves 5000.
        Assert.Equal(5000, Monies);
        Assert.Equal(1, PlayerPrefs.GetInt("CoinNum"));
        Assert.Equal("CoinNum: 1", Screen("CoinNum"));
        Assert.True(Reported("ACHIEVEMENT_ID_FIRST_PURCHASE"));
        Tap("PowerUpMenu", "MoniesCheat");
        // MoniesCheat adds 1000: 5000 + 1000 = 6000.
        Assert.Equal("Monies: 6000", Screen("Monies"));

        Tap("PowerUpMenu", "ToGamePlay");
        Frames(30);
        Assert.True(Shown("GamePlayUI"));
        Tap("PowerUps", "OpenPowerUps");
        // The bought power-up shows in the run's tray.
        Assert.Equal("CoinText: 1", Screen("CoinText"));
    }

    [Fact]
    public void TheShopsStopAtThreeItemsAndSayWhenMoniesAreShort()
    {
        PlayerPrefs.SetInt("TotalMonies", 40000);
        Frames(1);
        Tap("HomeScript", "OpenPowerUps");
        for (int i = 0; i < 3; i++) Tap("PowerUpMenu", "BuyShieldPower");
        // At 20000 each, 40000 buys two shields, and the third tap finds 0 monies and asks for
        // 20000 more.
        Assert.Equal(2, PlayerPrefs.GetInt("ShieldNum"));
        Assert.True(Shown("NotEnoughBox"));
        Assert.StartsWith("MoniesNeededText: You need 20000 more monies", Screen("MoniesNeededText"));
        // Twenty cheat taps add 20000 and unlock the CHEAT achievement.
        for (int i = 0; i < 20; i++) Tap("PowerUpMenu", "MoniesCheat");
        Assert.True(Reported("ACHIEVEMENT_ID_CHEAT"));
        Tap("PowerUpMenu", "CloseBox");
        Tap("PowerUpMenu", "BuyShieldPower");
        Assert.Equal(3, PlayerPrefs.GetInt("ShieldNum"));
        Tap("PowerUpMenu", "ShieldButton");
        // At three shields, the shield button shows the limit box instead of the buy box.
        Assert.True(Shown("PowerUpLimitBox"));
        Assert.False(Shown("BuyBox"));
        Frames(181);
        // The limit box hides itself within 181 frames.
        Assert.False(Shown("PowerUpLimitBox"));

        PlayerPrefs.SetInt("TotalMonies", 100);
        Tap("UpgradeMenu", "ToGamePlay");
        Tap("HomeScript", "OpenUpgrades");
        Tap("UpgradeMenu", "FireButton");
        Tap("UpgradeMenu", "BuyFire");
        Assert.True(Shown("NotEnoughBox"));
        Assert.False(Shown("BuyBox"));
        // The fire upgrade costs 500, so 100 monies fall 400 short, and the level stays 0.
        Assert.StartsWith("MoniesNeededText: You need 400 more monies", Screen("MoniesNeededText"));
        Assert.Equal(0, PlayerPrefs.GetInt("FireLevel"));
    }

    [Fact]
    public void TheUpgradeShopRaisesEachTrackAndResets()
    {
        PlayerPrefs.SetInt("TotalMonies", 2000);
        Frames(1);
        Tap("HomeScript", "OpenUpgrades");
        Tap("UpgradeMenu", "ArmorButton");
        Assert.Equal("BuyBoxName: Armor", Screen("BuyBoxName"));
        Tap("UpgradeMenu", "BuyArmor");
        Tap("UpgradeMenu", "BuyFuel");
        Tap("UpgradeMenu", "BuyWater");
        Tap("UpgradeMenu", "BuyFire");
        // Each track's first level costs 500, so 2000 buys exactly one of each.
        Assert.Equal(0, Monies);
        Assert.Equal((100, 175, 0.25f, 20), (PlayerPrefs.GetInt("health"), PlayerPrefs.GetInt("Fuel"), PlayerPrefs.GetFloat("Water"), PlayerPrefs.GetInt("Fire")));
        Assert.Equal("ArmorCostText: 2000", Screen("ArmorCostText"));
        // The fill shows one of eight levels: 1/8 = 0.125, displayed as 0.13.
        Assert.Equal("FireFill: 0.13", Screen("FireFill"));

        Tap("UpgradeMenu", "ResetUpgrades");
        Tap("UpgradeMenu", "ToGamePlay");
        Tap("HomeScript", "OpenUpgrades");
        // A reset restores the base values and the first cost of 500.
        Assert.Equal((50, 100, 0.2f, 45), (PlayerPrefs.GetInt("health"), PlayerPrefs.GetInt("Fuel"), PlayerPrefs.GetFloat("Water"), PlayerPrefs.GetInt("Fire")));
        Assert.Equal("ArmorCostText: 500", Screen("ArmorCostText"));
        Assert.Equal("FireFill: 0.00", Screen("FireFill"));

        // Monies from the power-up shop's button are spent without a reload, and a reset in between
        // starts the track again at level 0.
        Tap("PowerUpMenu", "MoniesCheat");
        Tap("UpgradeMenu", "BuyArmor");
        Tap("UpgradeMenu", "ResetUpgrades");
        Tap("PowerUpMenu", "MoniesCheat");
        Tap("UpgradeMenu", "BuyArmor");
        Assert.Equal((500, 100, 1), (Monies, PlayerPrefs.GetInt("health"), PlayerPrefs.GetInt("ArmorLevel")));
    }

    [Fact]
    public void UpgradeLaddersEndAtMaxAndTheLastUnlocksAllUpgrades()
    {
        // Each track's eight levels cost 244500 in all, so this covers all four ladders and ends
        // at 0.
        PlayerPrefs.SetInt("TotalMonies", 4 * 244500);
        Frames(1);
        Tap("HomeScript", "OpenUpgrades");
        foreach (string track in new[] { "Armor", "Fuel", "Water", "Fire" })
        {
            for (int level = 0; level < 8; level++)
            {
                // The all-upgrades achievement is not reported before the very last purchase.
                Assert.False(Reported("ACHIEVEMENT_ALL_UPGRADES_ID"));
                Tap("UpgradeMenu", "Buy" + track);
            }
            Tap("UpgradeMenu", track + "Button");
            // A maxed track's button no longer opens the buy box.
            Assert.False(Shown("BuyBox"));
        }
        Frames(1);
        Assert.Equal(0, Monies);
        Assert.Equal((500, 550, 0.75f, 5), (PlayerPrefs.GetInt("health"), PlayerPrefs.GetInt("Fuel"), PlayerPrefs.GetFloat("Water"), PlayerPrefs.GetInt("Fire")));
        Assert.Equal("ArmorCostText: MAX", Screen("ArmorCostText"));
        Assert.Equal("WaterFill: 1.00", Screen("WaterFill"));
        Assert.True(Reported("ACHIEVEMENT_ALL_UPGRADES_ID"));
        PlayerPrefs.SetInt("TotalMonies", 1000000);
        Tap("UpgradeMenu", "ToGamePlay");
        Tap("UpgradeMenu", "BuyArmor");
        // Buying at MAX spends nothing.
        Assert.Equal(1000000, Monies);
    }

    static string Log(Action action)
    {
        // Swaps Console.Out for a StringWriter and restores it in a finally, so a throwing action
        // cannot leave output redirected.
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    [Fact]
    public void TheMoniesStoreOpensTriesAPurchaseThatStaysUnpaidAndRestores()
    {
        Frames(1);
        Tap("IAPs", "OpenStore");
        Assert.True(Shown("MoniesStore"));
        string log = Log(() => Tap("IAPs", "BuyChestOfMonies"));
        // Without payment the purchase fails, and monies stay at 0.
        Assert.Contains("OnPurchaseFailed", log);
        Assert.Equal(0, Monies);
        Assert.Contains("Not supported on this platform", Log(() => Tap("IAPManager", "RestorePurchases")));
        Tap("IAPs", "CloseStore");
        Assert.False(Shown("MoniesStore"));
    }

    [Fact]
    public void APaidPurchaseAddsItsMonies()
    {
        Frames(1);
        UnityPurchasing.Paid = true;
        try
        {
            Tap("IAPs", "BuyPileOfMonies");
            // The pile gives 10000, the bag 60000 (70000 - 10000) and the chest 350000 (420000 -
            // 70000).
            Assert.Equal(10000, Monies);
            Tap("IAPs", "BuyBagOfMonies");
            Assert.Equal(70000, Monies);
            Tap("IAPs", "BuyChestOfMonies");
            Assert.Equal(420000, Monies);
        }
        finally { UnityPurchasing.Paid = false; }
    }
}
