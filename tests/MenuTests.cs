/*
 * Tests for menus and settings. The hydrant powers are stored as a PlayerPrefs key per name ending
 * in Active, each with a ring object that shows when it is on. Other tests cover pause and mute in
 * a run and at home, the home screen's panels and story, graphics quality, UI sounds, truck
 * switching and the power-up achievement buttons. Each test taps buttons through the Game base and
 * then checks shown objects, PlayerPrefs, AudioSource state and social reports.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs of the hydrant powers, pause and mute, the home screen and the settings.</summary>
public class MenuTests : Game
{
    [Fact]
    public void HydrantPowersTurnOnOneAtATimeOffAgainAndSauceTurnsOnAll()
    {
        Frames(1);
        Tap("HomeScript", "OpenHydrants");
        Tap("HydrantProgression", "DutyButton");
        Assert.Equal("PowerEffects: Fires tremble before you.", Screen("PowerEffects"));
        Assert.True(Shown("DutyRing"));
        Tap("HydrantProgression", "NavButton");
        // Only one power can be on: choosing Nav turns Duty off and hides its ring.
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("DutyActive"), PlayerPrefs.GetInt("NavActive")));
        Assert.False(Shown("DutyRing"));
        Assert.Equal("PowerEffects: All wounds heal with time.", Screen("PowerEffects"));
        Tap("HydrantProgression", "NavButton");
        // Tapping the active power again turns it off, and the text then says that no power is in
        // effect.
        Assert.Equal("PowerEffects: No power is in effect.", Screen("PowerEffects"));
        Assert.False(Shown("NavRing"));

        Tap("HydrantProgression", "SauceButton");
        Tap("HydrantProgression", "WealthButton");
        foreach (string power in new[] { "Duty", "End", "Nav", "Wealth", "Sauce" })
        {
            // Sauce turns on all five powers, and the later Wealth tap leaves every one of them
            // active.
            Assert.Equal(1, PlayerPrefs.GetInt(power + "Active"));
            Assert.True(Shown(power + "Ring"));
        }
        Tap("HydrantProgression", "SauceButton");
        foreach (string power in new[] { "Duty", "End", "Nav", "Wealth", "Sauce" })
        {
            // A second Sauce tap turns all five off again.
            Assert.Equal(0, PlayerPrefs.GetInt(power + "Active"));
            Assert.False(Shown(power + "Ring"));
        }
    }

    [Fact]
    public void TheNavPowerHealsWithTime()
    {
        // A health of 100 is what one armor upgrade gives.
        PlayerPrefs.SetInt("health", 100);
        PlayerPrefs.SetInt("NavActive", 1);
        StartRun();
        Ahead("GreenCar", -0.3f);
        Frames(10);
        // A crash at offset -0.3 takes half the bar, 100 down to 50.
        Assert.Equal("HealthBar: 0.50", Screen("HealthBar"));
        Frames(490);
        // Nav heals over time: 0.50 to 0.75 in 490 frames, then up to full by 1000 more.
        Assert.Equal("HealthBar: 0.75", Screen("HealthBar"));
        Frames(1000);
        Assert.Equal("HealthBar: 1.00", Screen("HealthBar"));
    }

    [Fact]
    public void PauseContinueAndMuteInTheRunAndAtHome()
    {
        StartRun();
        AudioSource bgm = Find("BGM").GetComponent<AudioSource>();
        Tap("PauseMenu", "Pause");
        float z = Truck.transform.position.z;
        Frames(30);
        // While paused, the truck does not move over 30 frames, and the music stops.
        Assert.Equal(z, Truck.transform.position.z);
        Assert.True(Shown("Menu"));
        Assert.False(bgm.isPlaying);
        Tap("PauseMenu", "Continue");
        Assert.True(bgm.isPlaying);

        Tap("PauseMenu", "Pause");
        Tap("PauseMenu", "PauseMenu.TurnOffSounds");
        // Muting sound disables the AudioSource on every object tagged Sound, and unmuting enables
        // them again.
        Assert.All(GameObject.FindGameObjectsWithTag("Sound"), car => Assert.False(car.GetComponent<AudioSource>().enabled));
        Assert.True(Shown("MuteSound"));
        Tap("PauseMenu", "PauseMenu.TurnOnSounds");
        Assert.All(GameObject.FindGameObjectsWithTag("Sound"), car => Assert.True(car.GetComponent<AudioSource>().enabled));
        Tap("PauseMenu", "PauseMenu.TurnOffMusic");
        Assert.True(Shown("MuteMusic"));
        Tap("PauseMenu", "Continue");
        Frames(30);
        // Muted music stays silent after Continue, while the truck goes on moving, more than 20
        // units in 30 frames.
        Assert.True(Truck.transform.position.z > z + 20);
        Assert.False(bgm.isPlaying);

        Tap("PauseMenu", "ToNextScene");
        // The music mute carries over to the next scene until HomeMutes turns it back on.
        Assert.True(Shown("MuteMusic"));
        Assert.False(Find("BGM").GetComponent<AudioSource>().isPlaying);
        Tap("PauseMenu", "HomeMutes.TurnOnMusic");
        Assert.True(Find("BGM").GetComponent<AudioSource>().isPlaying);
        Assert.True(Shown("MusicIcon"));
    }

    [Fact]
    public void TheHomeScreenOpensEachScreenAndHonks()
    {
        Frames(1);
        // The story shows on the first frame, with BGM2 playing.
        Assert.True(Shown("Story"));
        Assert.True(Find("BGM2").GetComponent<AudioSource>().isPlaying);
        Tap("HomeScript", "ExitStory");
        Assert.False(Shown("Story"));
        Tap("HomeScript", "ReplayStory");
        Assert.True(Shown("Story"));
        Tap("HomeScript", "ExitStory");

        // Each panel replaces the home screen, and HomeButton brings the home screen back with
        // BGM3 stopped.
        foreach (var (open, screen) in new[] { ("OpenPowerUps", "PowerUpsScreen"), ("OpenUpgrades", "UpgradeScreen"), ("OpenHydrants", "HydrantMenu") })
        {
            Tap("HomeScript", open);
            Assert.True(Shown(screen));
            Assert.False(Shown("HomeScreen"));
            Tap("HomeScript", "HomeButton");
            Assert.False(Find("BGM3").GetComponent<AudioSource>().isPlaying);
            Assert.False(Shown(screen));
            Assert.True(Shown("HomeScreen"));
        }
        Tap("HomeScript", "OpenInfo");
        Assert.True(Shown("InfoPopUp"));
        Tap("HomeScript", "CloseInfo");
        Assert.False(Shown("InfoPopUp"));
        Tap("HomeScript", "Honk");
        Assert.True(Find("FireTruckHonk").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void QualityUiSoundsTruckSwitchAndAchievementButtons()
    {
        Frames(1);
        Tap("ChangeQuality", "ChangeGraphics");
        Assert.True(Shown("LowHQ"));
        // The first ChangeGraphics tap switches to low quality and disables anisotropic filtering,
        // and the second tap undoes both.
        Assert.Equal(AnisotropicFiltering.Disable, QualitySettings.anisotropicFiltering);
        Tap("ChangeQuality", "ChangeGraphics");
        Assert.False(Shown("LowHQ"));
        Assert.Equal(AnisotropicFiltering.Enable, QualitySettings.anisotropicFiltering);

        foreach (string sound in new[] { "UIClick", "ActivatePowerUp", "ChaChing" })
        {
            Tap("MiscAudio", "Play" + sound);
            // Reflection reads the public MiscAudio field named after the sound, so one loop
            // checks three sources; the pattern also fails when the field is null.
            Assert.True(Script<MiscAudio>("MiscAudio").GetType().GetField(sound).GetValue(Script<MiscAudio>("MiscAudio")) is AudioSource { isPlaying: true });
        }

        Tap("LilSquirter", "WaterSprayLeft");
        Tap("SwitchTrucks", "Switch");
        Assert.Null(Find("Truck1"));
        Assert.NotNull(Find("Truck2"));
        // Switching replaces Truck1 with Truck2 and leaves the hose stopped even though it was
        // spraying.
        Assert.False(Find("WaterGun").GetComponent<ParticleSystem>().isPlaying);

        foreach (string button in new[] { "DoubleUp", "SafetyFirstGuys", "MoniesTalk", "FillHerUp", "MoreLives" })
        {
            Tap("PowerUpAchievement", button);
            Tap("PowerUpAchievement", button);
        }
        // Ten taps leave five reports, so a repeated button adds none, and MoreLives reports under
        // the MORE_LIFE id.
        Assert.Equal(5, Social.Reports.Count);
        Assert.True(Reported("ACHIEVEMENT_ID_MORE_LIFE"));
    }
}
