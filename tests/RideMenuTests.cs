/*
 * Drives the ride game's menus through scripted taps, drags and waits, then checks scene names,
 * object positions, GUI textures and the shared StaticVariables fields. Menu starts the game,
 * optionally seeding the saved UnlockedLevels string first. Levels builds on it to reach
 * LevelSelection with any pop-up closed, so most tests begin from one of these two states. Waits
 * are sized to outlast the animation being checked, so a longer animation in the game leaves
 * asserts reading mid-slide positions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RideMenuTests : Play
{
    static GUITexture Gui(string name) => Find(name).GetComponent<GUITexture>();
    static bool Shown(string name) => Find(name) != null;

    /// <summary>Starts the ride game (with saved unlocked levels, if given) and opens the menu.</summary>
    void Menu(string unlockedLevels = null)
    {
        // The prefs file path is set before writing so the seeded string is the one the game reads
        // on Start; each entry is one level's lock flag, 1 meaning open.
        if (unlockedLevels != null) { PlayerPrefs.FilePath = PrefsFile; PlayerPrefs.SetString("UnlockedLevels", unlockedLevels); }
        Start("ride");
        Do("wait 1");
    }

    void Levels(string unlockedLevels = null)
    {
        Menu(unlockedLevels);
        // The first tap skips the opening camera flight so PLAY is already in place; 0.6 s
        // outlasts the fade, which the first test shows ends between 0.3 and 0.5 s.
        Do("tap 640 360", "tap PLAY", "wait 0.6");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        // A pop-up can open on arrival (every fourth visit while a level is locked), so it is
        // closed to leave the level buttons tappable.
        if (Shown("PopUpCloseLevel")) Do("tap PopUpCloseLevel");
    }

    [Fact]
    public void MenuFliesTheCameraPathThenSlidesInTheButtonsAndPlayFadesIntoLevelSelection()
    {
        Menu();
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal("menuSound", Find("AudioSource").GetComponent<AudioSource>().clip.name);
        // PLAY starts below the screen and reaches y 0.2 only after the flight and slide-in.
        Assert.True(Find("PLAY").transform.position.y < 0);
        Do("wait 6.6");
        Assert.Equal(new Vector3(0, 1.5f, -10), Find("Main Camera").transform.position);
        Assert.Equal(0.2f, Find("PLAY").transform.position.y, 3);
        Assert.Equal(0.42f, Find("Title").transform.position.y, 3);
        Assert.Equal(0.045f, Find("MORE GAMES").transform.position.y, 3);
        // At 0.3 s the fade is over half opaque but Menu is still loaded; by 0.5 s LevelSelection
        // is.
        Do("tap PLAY", "wait 0.3");
        Assert.True(Gui("iTween Camera Fade").color.a > 0.5f);
        Assert.Equal("Menu", Application.loadedLevelName);
        Do("wait 0.2");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    [Fact]
    public void TapDuringTheFlightSkipsToTheButtonsAndMenuButtonsOpenTheirScenes()
    {
        Menu();
        Do("tap 640 360");
        Assert.Equal(new Vector3(0, 1.5f, -10), Find("Main Camera").transform.position);
        Do("wait 1.6");
        Assert.Equal(0.045f, Find("SETTINGS").transform.position.y, 3);
        // The 3D button gets a rightward push on its rigidbody instead of loading a scene.
        Do("tap 3DButton");
        Assert.True(Find("3DButton").GetComponent<Rigidbody>().velocity.x > 0);
        foreach (var (button, scene) in new[] { ("BIKES", "BikeSelection"), ("CHARACTER", "CharacterSelection"), ("SETTINGS", "Settings") })
        {
            // Reloading Menu restarts the flight, so each pass repeats the skip tap and slide-in
            // wait.
            Host.LoadLevelNow("Menu");
            Do("tap 640 360", "wait 1.6", "tap " + button);
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    [Fact]
    public void LevelSelectionShowsLocksAndOpensOnlyUnlockedLevels()
    {
        Levels();
        Assert.False(Shown("Lock1"));
        Assert.True(Shown("Lock2") && Shown("Lock15"));
        // Level 2 is locked by default, so neither its image nor its number opens anything.
        Do("tap Level2", "tap LevelNumber_2");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        Do("tap Level1");
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Host.LoadLevelNow("LevelSelection");
        Do("tap LevelNumber_1");
        Assert.Equal("LoadingScene", Application.loadedLevelName);
    }

    [Fact]
    public void ButtonNamesMapToThemeAndLevel()
    {
        Levels();
        // Button numbers are one-based with five levels per theme: 14 becomes index 13, theme 13 /
        // 5 = 2, level 13 % 5 = 3; 7 becomes 6, giving theme 1, level 1.
        Do("tap Level14");
        Assert.Equal((2, 3), (StaticVariables.currentTheme, StaticVariables.levelNumber));
        Do("tap LevelNumber_7");
        Assert.Equal((1, 1), (StaticVariables.currentTheme, StaticVariables.levelNumber));
    }

    [Fact]
    public void DragAcrossALevelSpriteDoesNothing()
    {
        Levels();
        var at = Player.Commands.Where("LevelNumber_1");
        // Releasing 3 pixels right of where the press began makes a drag, not a tap, so no level
        // opens.
        Do("down LevelNumber_1", $"move {(int)at.x + 3} {(int)at.y}", "up", "wait 0.1");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    [Fact]
    public void NextAndBackStepTheThemesWithArrowsSlidingAwayAtTheEnds()
    {
        Levels();
        Do("wait 1");
        Assert.True(Find("BACK").transform.position.x < 0);
        // The second NEXT comes during the first slide and the theme ends at 1, not 2.
        Do("tap NEXT", "tap NEXT");
        Assert.Equal(1, StaticVariables.currentTheme);
        Assert.True(Gui("ThemeName2").enabled && !Gui("ThemeName1").enabled);
        Assert.True(Find("BatParticle").GetComponent<ParticleSystem>().isPlaying);
        Do("wait 1", "tap NEXT", "wait 1");
        Assert.Equal(2, StaticVariables.currentTheme);
        // On the last theme NEXT is parked at x 1.9; back on theme 0 it returns to 0.9 and BACK
        // hides below x 0.
        Assert.Equal(0.1f, Find("BACK").transform.position.x, 3);
        Assert.Equal(1.9f, Find("NEXT").transform.position.x, 3);
        Assert.Equal(-1000, Find("Main Camera").transform.position.y, 3);
        Do("tap BACK", "wait 1", "tap BACK", "wait 1");
        Assert.Equal(0, StaticVariables.currentTheme);
        Assert.Equal(0.9f, Find("NEXT").transform.position.x, 3);
        Assert.True(Find("BACK").transform.position.x < 0);
    }

    [Fact]
    public void PageArrowsChangePageBackAndForth()
    {
        Levels();
        Do("tap NEXT_LEV", "wait 1");
        // One page step puts the fourth image where the first was and moves the first down to
        // -0.3; only the arrow that can still move the page stays enabled.
        Assert.Equal(0.3f, Find("LevelImage4").transform.position.y, 3);
        Assert.Equal(-0.3f, Find("LevelImage1").transform.position.y, 3);
        Assert.True(Gui("PRE_LEV").enabled && !Gui("NEXT_LEV").enabled);
        Do("tap PRE_LEV", "wait 1");
        Assert.Equal(0.3f, Find("LevelImage1").transform.position.y, 3);
        Assert.True(Gui("NEXT_LEV").enabled && !Gui("PRE_LEV").enabled);
    }

    [Fact]
    public void MiddlePopUpOpensOnEveryFourthVisitWhileALevelIsLocked()
    {
        Levels();
        int visits = 0;
        // visits++ < 4 caps the search at four reloads, one full cycle of the every-fourth-visit
        // count.
        while (!Shown("MiddlePopUp") && visits++ < 4) { Host.LoadLevelNow("LevelSelection"); Do("wait 0.1"); }
        Assert.True(Shown("MiddlePopUp"));
        Do("tap PopUpCloseLevel");
        Assert.False(Shown("MiddlePopUp"));
        // Select is lazy, so the reloads run only when ToArray enumerates it, in order: three
        // visits without the pop-up, then one with it.
        var shown = Enumerable.Range(0, 4).Select(_ => { Host.LoadLevelNow("LevelSelection"); Do("wait 0.1"); return Shown("MiddlePopUp"); });
        Assert.Equal(new[] { false, false, false, true }, shown.ToArray());
        Assert.True(Gui("UnlockAllLevels").enabled);
    }

    [Fact]
    public void EveryLevelUnlockedHidesTheUnlockAllPromptAndThePopUp()
    {
        Levels("1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_");
        for (int i = 0; i < 4; i++) { Host.LoadLevelNow("LevelSelection"); Do("wait 0.1"); Assert.False(Shown("MiddlePopUp")); }
        Assert.False(Gui("UnlockAllLevels").enabled);
        Assert.False(Shown("Lock15"));
    }

    [Fact]
    public void LevelBackGoesHomeThroughLoading()
    {
        Levels();
        // LEVELBACK passes through LoadingScene before Menu; at 1.9 s loading is still showing.
        Do("tap LEVELBACK", "wait 1.9");
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        // a loading animation with no frames restarts once a frame
        var empty = Find("Loading").AddComponent<GuiTextureAnimation>();
        (empty._target, empty._loading) = (Find("Loading"), new Sprite[0]);
        Do("wait 0.2");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingOpensTheLevelOrLevelSelectionForALockedNextLevel()
    {
        // Levels 1 and 2 of theme 0 are open; tapping Level2 loads Theme1_Level2, so scene names
        // count from one.
        Levels("1_1_0_0_0_0_0_0_0_0_0_0_0_0_0_");
        Do("tap Level2", "wait 2.1");
        Assert.Equal("Theme1_Level2", Application.loadedLevelName);
        // NEXT LEVEL of level 2 reaches the locked level 3
        ClickEventManager.CheckGUIClick("NEXT LEVEL");
        Do("wait 2.2");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsSoundTogglesIconAndVolume()
    {
        Menu();
        Do("tap 640 360", "wait 1.6", "tap SETTINGS");
        for (int i = 0; i < 2; i++)
        {
            // Each of the two passes compares with the state read just before its tap, so the test
            // holds whichever way sound started.
            bool wasOn = StaticVariables.soundPlaying;
            Do("tap SETTINGSSOUND");
            Assert.Equal(wasOn ? "soundOFF" : "soundON", Gui("SETTINGSSOUND").texture.name);
            Assert.Equal(wasOn ? 0 : 1, StaticVariables.volume);
            Assert.Equal(StaticVariables.volume, AudioListener.volume);
        }
    }
}
