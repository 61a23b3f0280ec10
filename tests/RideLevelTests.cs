/*
 * Plays the ride game's first desert level and checks the bike, the obstacles, the HUD, and the
 * pause, crash, checkpoint and finish flows. Ride starts the game and zeroes StaticVariables'
 * theme, level, bike and character. Open loads a level scene directly and runs one frame. RideTo
 * moves the bike by holding the throttle and Park moves it by teleport; UntilCrash steps frames
 * until GameManager reports GameEnd. StaticVariables is static and keeps the checkpoint, banked
 * time and coins from one scene to the next, which the retry and checkpoint tests depend on.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RideLevelTests : Play
{
    /// <summary>
    /// The motorcycle of the current GameManager; its body's x is used as the bike's place along
    /// the level.
    /// </summary>
    static MotorCycleControll Bike => GameManager._manager._motorCycle;
    static Rigidbody Body => Bike.body;
    static string Text(string name) => Find(name).GetComponent<GUIText>().text;

    /// <summary>Starts the ride game at the first level, bike and rider; a level finished before skips the intro.</summary>
    void Ride(bool played = true)
    {
        Start("ride");
        Do("wait 1");
        StaticVariables.currentTheme = StaticVariables.levelNumber = StaticVariables.bikeNumber = StaticVariables.characterNumber = 0;
        // Leaving Is_GameNew unset keeps the first-game intro, which holds the ride with timeScale
        // at 0.
        if (played) PlayerPrefs.SetInt(MyGameprefs.Is_GameNew, 1);
    }

    static void Open(string level = "Theme1_Level1") { Host.LoadLevelNow(level); Host.Frame(); }

    /// <summary>Holds Accel until the body passes x, then lets go.</summary>
    void RideTo(float x)
    {
        Do("down Accel");
        // A 600-frame cap ends the loop even if the bike never gets there; Accel is released in
        // either case.
        for (int i = 0; i < 600 && Body.position.x < x; i++) Host.Frame();
        Do("up");
    }

    /// <summary>Puts the bike at rest with its body at x, and holds the brake.</summary>
    void Park(float x)
    {
        // Shifts the whole bike by the body's offset, so every part keeps its place relative to
        // the body: body at 40 and x 35 moves everything by -5.
        Bike.transform.position += new Vector3(x - Body.position.x, 0, 0);
        // Every rigidbody in the bike is stopped, not only the body.
        foreach (var r in Bike.GetComponentsInChildren<Rigidbody>()) r.velocity = Vector3.zero;
        Do("down Brake", "wait 0.5");
    }

    /// <summary>
    /// Child angles are rounded to whole degrees and kept in child order, so they can be compared
    /// with arrays such as {0, 90}.
    /// </summary>
    static float[] Blades() => Find("Blades").transform.Cast<Transform>().Select(b => (float)Math.Round(b.eulerAngles.z)).ToArray();

    void UntilCrash()
    {
        for (int i = 0; i < 600 && GameManager._manager._gameState != GameStates.GameEnd; i++) Host.Frame();
        // The 600-frame limit leads to this failing assertion when no crash happens.
        Assert.Equal(GameStates.GameEnd, GameManager._manager._gameState);
    }

    [Fact]
    public void RideFromTheLevelPick()
    {
        Ride(played: false);
        Do("tap 640 360", "tap PLAY", "wait 0.6", "tap Level1", "wait 2.2");
        Assert.Equal("Theme1_Level1", Application.loadedLevelName);
        // the intro of a first game holds the ride
        Assert.Equal(0, Time.timeScale);
        Do("down Accel", "wait 0.5", "up");
        // Throttle during the intro does not move the bike or start the clock.
        Assert.Equal(0, Body.position.x, 3);
        Assert.Equal("0:00", Text("TimeText"));
        Do("tap OKINTROCLOSE");
        Assert.Null(Find("IntroPopUp"));
        Do("down Accel", "wait 2");
        Assert.True(Body.velocity.x > 15);
        Assert.Equal("10", Text("CoinText"));
        // After two seconds of throttle the coin and time texts read "10" and "0:02".
        Assert.Equal("0:02", Text("TimeText"));
        Do("up", "down Brake", "wait 0.5");
        Assert.InRange(Body.velocity.x, 0, 10);
        Do("up", "tilt 0.5 0", "wait 0.3");
        // A half tilt pitches the body to between 330 and 355 degrees.
        Assert.InRange(Body.transform.eulerAngles.z, 330, 355);
        Do("tilt 0 0", "wait 1");
        // Adding 180 maps angles near 0 from either side into one range: 359 gives 179 and 1 gives
        // 181.
        Assert.InRange((Body.transform.eulerAngles.z + 180) % 360, 179, 181);
    }

    [Fact]
    public void FinishEndsTheLevelStopsTheBikeAndOpensLevelCompleteWithTheRidesTimeAndCoins()
    {
        Ride();
        Open();
        var time = Find("TimeText").GetComponent<GUIText>();
        RideTo(83);
        // Waits until the finish takes control away from the rider.
        for (int i = 0; i < 100 && Bike.isControllable; i++) Host.Frame();
        var camera = Camera.main.GetComponent<SmoothFollowCamera>();
        Assert.True(camera.endLevel);
        Assert.Equal(camera.endTarget, camera.target);
        Do("wait 0.6");
        Assert.NotNull(Find("FinishParticle"));
        // The body becomes kinematic once stopped, and then stays put for 2.9 seconds before
        // LevelComplete loads.
        for (int i = 0; i < 100 && !Body.isKinematic; i++) Host.Frame();
        var stoppedAt = Body.position;
        Do("wait 2.9");
        Assert.Equal(stoppedAt, Body.position);
        Do("wait 0.2");
        Assert.Equal("LevelComplete", Application.loadedLevelName);
        Do("wait 0.5");
        // the ride's clock as it last showed it
        Assert.Equal(time.text, Text("YourTime"));
        // 15 coins are shown padded to three digits.
        Assert.Equal("015", Text("CoinCount"));
    }

    [Fact]
    public void AFingerLiftedFromItsButtonReleasesItWhileTheOtherFingerStaysDown()
    {
        Ride();
        Open();
        Do("down Accel", "down2 Brake", "wait 0.6", "up", "wait 0.6");
        // the throttle button is back up
        Assert.Equal(0, Find("Accel").transform.localScale.y, 2);
        Do("down Accel", "up2", "wait 1");
        // and with the brake finger lifted the throttle drives again
        Assert.True(Body.velocity.x > 10);
    }

    [Fact]
    public void RotatingTracksTurnBackTenSecondsAfterTheWheelLastLeftThemEachPartToItsOwnPose()
    {
        Ride();
        Open();
        RideTo(38);
        // back on the turning track within ten seconds of leaving it
        Park(35);
        // Parked at 35 the bike sits on the turning track again, ten seconds after it first left.
        Do("wait 10");
        Assert.Equal(10, Find("TurningTrack").transform.eulerAngles.y, 1);
        Assert.Equal(new[] { 0f, 90f }, Blades());
        Park(29);
        Park(38);
        // Each move leaves the track and comes back, so the ten seconds count from the last
        // leaving; the blades then rest at 45 and 45 where the earlier wait left them at 0 and 90.
        Park(29);
        Do("wait 10");
        Assert.Equal(new[] { 45f, 45f }, Blades());
    }

    [Fact]
    public void ObstaclesDoWhatTheirScriptsSayWhenTheBikeReachesThem()
    {
        Ride();
        // The private static enter field is set back to false by reflection, so the bricks can
        // fall even if an earlier test in the same process set it.
        typeof(FallingBricksTrigger).GetField("enter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Open();
        var saw = Find("Saw").transform.rotation;
        RideTo(66);
        // Riding to x 66 passes every obstacle, and the camera's field of view has widened past
        // 61.
        Assert.True(Camera.main.fieldOfView > 61);
        Assert.True(Find("Bricks").transform.position.y < -0.5f);
        for (int i = 1; i <= 3; i++) Assert.Equal(0.5f, Find("FallingBody" + i).transform.position.y, 2);
        foreach (Transform blade in Find("Blades").transform) Assert.Equal(45, blade.eulerAngles.z, 1);
        Assert.Equal(10, Find("TurningTrack").transform.eulerAngles.y, 1);
        var ball = Find("Ball");
        Assert.False(ball.rigidbody.isKinematic);
        Assert.InRange(ball.transform.position.z, -1.6f, 2.5f);
        Assert.True(StaticVariables.checkPointCrossed);
        // Passing the checkpoint also sets canNotStop.
        Assert.True(Bike.canNotStop);
        Assert.NotEqual(saw, Find("Saw").transform.rotation);
        Assert.NotEqual(Vector2.zero, Find("Water").renderer.material.mainTextureOffset);
    }

    [Fact]
    public void PauseFreezesAndSlidesInItsButtonsSoundTogglesIconAndVolume()
    {
        Ride(played: false);
        Open();
        Do("tap OKINTROCLOSE", "tap PAUSE");
        Assert.Equal(0, Time.timeScale);
        Assert.Null(Find("Controls"));
        // The pause buttons start low and slide in: HOME reaches 0.5 and SOUND 0.3 after 0.4
        // seconds.
        Assert.True(Find("HOME").transform.position.y < 0.1f);
        Do("wait 0.4");
        Assert.Equal(0.5f, Find("HOME").transform.position.y, 3);
        Assert.Equal(0.3f, Find("SOUND").transform.position.y, 3);
        Do("tap SOUND");
        Assert.Equal(0, AudioListener.volume);
        Do("tap PAUSE");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("LevelPause"));
        // The sound state is kept after unpausing, and a second toggle restores both the icon and
        // the volume.
        Assert.Equal("SoundOff", Find("Sound").guiTexture.texture.name);
        Do("tap PAUSE", "tap SOUND", "tap PAUSE");
        Assert.Equal("SoundOn", Find("Sound").guiTexture.texture.name);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void CrashPlaysTheGameOverAndTheRetryStartsAtTheCheckpointWithTheBankedTimeAndCoins()
    {
        Ride();
        Open();
        RideTo(42);
        // Braking after x 42 leaves the bike in the crash.
        Do("down Brake", "wait 0.6", "up");
        UntilCrash();
        Assert.NotNull(Find("Blood"));
        Assert.NotNull(Find("LargeBlood(Clone)"));
        Assert.NotNull(Camera.main.GetComponent<iTween>());
        Assert.False(Bike.throttleTexture.enabled);
        Assert.False(Bike.isControllable);
        Assert.False(Bike._character.activeSelf);
        // The crash after the checkpoint banks the 15 coins and a positive time.
        Assert.Equal(15, StaticVariables.coinTempCount);
        float banked = StaticVariables.tempGameTime;
        Assert.True(banked > 0);
        Do("wait 1.4");
        Assert.Equal("Theme1_Level1", Application.loadedLevelName);
        // 1.4 seconds after the crash the level is still loaded and the rear wheel has come loose,
        // more than 2 units from the body.
        Assert.True(Vector3.Distance(Bike.rearWheel.position, Body.position) > 2);
        Do("wait 0.2");
        Assert.Equal("LevelFail", Application.loadedLevelName);
        Assert.Equal(GameState.LEVEL_FAIL, IntegerAdsManager.currentStateOfGame);
        Do("tap RETRYLEVELFAIL");
        // Retry goes through LoadingScene to BikeSelection, and the level is then opened directly.
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Do("wait 2.2");
        Assert.Equal("BikeSelection", Application.loadedLevelName);
        Open();
        Do("wait 0.1");
        Assert.Equal(Find("RespawnPos").transform.position.x, Body.position.x, 1);
        Assert.Equal("15", Text("CoinText"));
        // The banked seconds come back as m:ss, so 8.3 seconds reads "0:08".
        Assert.Equal(System.TimeSpan.FromSeconds(banked).ToString(@"m\:ss"), Text("TimeText"));
    }

    [Fact]
    public void EscapeShowsTheQuitPopUpNoQuitResumesYesQuitFails()
    {
        Ride();
        Open();
        Assert.Equal(GameState.GAME_PLAY, IntegerAdsManager.currentStateOfGame);
        Do("press escape", "release escape");
        Assert.NotNull(Find("QuitPopUp"));
        Assert.Equal(0, Time.timeScale);
        Do("tap NOQUIT");
        Assert.Null(Find("QuitPopUp"));
        Assert.Equal(1, Time.timeScale);
        Do("press escape", "release escape", "tap YESQUIT");
        Assert.Equal("LevelFail", Application.loadedLevelName);
        // Quitting through the pop-up sets timeScale back to 1 as LevelFail loads.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CoinReachedAfterTheGameEndsIsNotCounted()
    {
        Ride();
        Open();
        // Moving the crash zone to x 6 makes the bike crash almost as soon as it starts.
        Find("CrashZone").transform.position = new Vector3(6, 1, 0);
        Do("down Accel");
        UntilCrash();
        var coin = Find("Coin8");
        coin.transform.position = Body.position;
        Do("wait 0.1");
        Assert.Equal(0, StaticVariables.coinCount);
        // A coin touched after the crash adds nothing and stays visible.
        Assert.True(coin.renderer.enabled);
    }

    [Fact]
    public void CheckpointBanksTimeAndCoinsOnlyOnTheFirstDeathAndACompletionClearsThem()
    {
        // as after a first death past the checkpoint
        Ride();
        StaticVariables.checkPointCrossed = true;
        StaticVariables.tempGameTime = 8;
        StaticVariables.coinTempCount = 15;
        Open();
        RideTo(49);
        UntilCrash();
        // On a second death the live count reaches 20, but the banked 15 coins and 8 seconds stay
        // as they were.
        Assert.Equal(20, StaticVariables.coinCount);
        Assert.Equal(15, StaticVariables.coinTempCount);
        Assert.Equal(8, StaticVariables.tempGameTime);
        Open();
        RideTo(83);
        for (int i = 0; i < 600 && Application.loadedLevelName != "LevelComplete"; i++) Host.Frame();
        Do("wait 0.1");
        Open();
        // A completion clears the banked values, so the next ride starts at x 0 with no coins.
        Assert.Equal(0, Bike.transform.position.x);
        Assert.Equal("0", Text("CoinText"));
    }

    [Fact]
    public void BrakeAfterDontStopOnlySlowsToTen()
    {
        Ride();
        StaticVariables.checkPointCrossed = true;
        Open();
        RideTo(63);
        Assert.True(Bike.canNotStop);
        Do("down Brake", "wait 1.2");
        // Past the don't-stop point the brake only slows the bike to about 10, between 9 and 11.
        Assert.InRange(Body.velocity.x, 9, 11);
    }

    [Fact]
    public void FallingBodiesGetGravityOneByOneATenthOfASecondApart()
    {
        Ride();
        Open();
        Do("down Accel");
        for (int i = 0; i < 300 && !Find("FallingBody1").rigidbody.useGravity; i++) Host.Frame();
        Assert.False(Find("FallingBody2").rigidbody.useGravity);
        // The second body has gravity 0.13 seconds after the first and the third not yet; 0.1
        // seconds more brings the third.
        Do("wait 0.13");
        Assert.True(Find("FallingBody2").rigidbody.useGravity);
        Assert.False(Find("FallingBody3").rigidbody.useGravity);
        Do("wait 0.1");
        Assert.True(Find("FallingBody3").rigidbody.useGravity);
    }

    [Fact]
    public void ForestLevelsAreTrackedApartFromDesertLevels()
    {
        Ride();
        StaticVariables.currentTheme = 1;
        Open("Theme2_Level1");
        // Each theme gets its own hit: SC2 with currentTheme 1 and SC3 with 2.
        Assert.Contains("InGameUnique/SC2LV1//-1", Analytics.gua.Hits);
        StaticVariables.currentTheme = 2;
        Open("Theme3_Level1");
        Assert.Contains("InGameUnique/SC3LV1//-1", Analytics.gua.Hits);
    }
}
