/*
 * Exercises the editor scene, its test ride, publishing and the two level-complete screens against
 * a loopback level server of this test's own. Open starts the game and points LevelParser at the
 * server. It then loads a scene directly after setting the theme and distance statics that the
 * menu would set. Post and Published talk to the server over HTTP to seed a level and to count the
 * published ones. Finish moves the ride bike into the finish with a chosen clock value, so the
 * complete screen's score and bonus follow from that time. Static fields such as TutorialCheck,
 * Leveltarget, Motorcycle_Controller and BodyTriggerCs carry over between tests, which is why the
 * constructor resets the tutorial flag.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

/// <summary>The level-editor game's editor, its test ride, publishing and both complete screens, with a level
/// server of its own on loopback.</summary>
public class EditorTests : Play
{
    /// <summary>
    /// xUnit builds a new instance for every test, so every test starts its own server and gets a
    /// fresh address.
    /// </summary>
    readonly string server = "http://127.0.0.1:" + LevelServer.Start();
    /// <summary>
    /// Tap points for the editor's test and edit buttons, and the name of the bike clone a test
    /// ride spawns; Find(Bike) returning null means no ride is running.
    /// </summary>
    const string TestButton = "100 30", EditButton = "670 30", Bike = "modified_arj5_3_orgnew(Clone)";

    // a fresh game has no tutorial running; an earlier test may have left one mid-way
    public EditorTests() => TutorialCheck.inTutorialMoode = false;

    /// <summary>Starts the editor game and lets its menu start; then opens scene as the menu does for a level
    /// of the first theme and distance, and waits out the editor's camera intro.</summary>
    void Open(string scene = "LevelEditor")
    {
        Start("editor");
        PlayerPrefs.SetString(LevelParser.ServerKey, server);
        Do("wait 1.5");
        // With null the menu is left running, so the caller can load a level itself.
        if (scene == null) return;
        Menu.skyboxnumber = 0;
        Menu.lvldistance = 1;
        Host.LoadLevelNow(scene);
        Do("wait 1.6");
    }

    static Vector3 At(string name) => Find(name).transform.position;
    static string Text(string name) => Find(name).guiText.text;
    static bool Shown(string name) => Find(name).guiTexture.enabled;

    /// <summary>Puts the test bike in the finish with the ride's clock at seconds, and waits for the complete screen.</summary>
    void Finish(int seconds)
    {
        Find(Bike).transform.position = At("LevelComplete_End");
        // The clock value is set after the bike is moved, and the wait follows, so the complete
        // screen reads this value.
        Leveltarget.roundedRestSeconds = seconds;
        Do("wait 0.1");
    }

    string Post(string objects)
    {
        var form = new WWWForm();
        form.AddField("creator", "Ann");
        form.AddField("theme", 1);
        form.AddField("distance", 1);
        form.AddField("objects", objects);
        // The response body is used as the new level's code, as the flip test passes it to
        // getLevelDataAt.
        return new WWW(server + "/levels", form).text;
    }

    /// <summary>
    /// Takes the text between the first and second '[' of the list reply and halves the count of
    /// its quote marks, one quoted string per level: ["1001","1002"] gives 4 quotes, so 2, and []
    /// gives 0.
    /// </summary>
    int Published() => new WWW(server + "/list").text.Split('[')[1].Count(c => c == '"') / 2;

    [Fact]
    public void EditorIntroSettlesZoomStaysWithinLimitsAndPointendPansToTheFinishAndBack()
    {
        Open();
        var settled = At("Camera");
        // The intro pan ends with the camera between x 14 and 15, and a further second shows it no
        // longer moves.
        Assert.InRange(settled.x, 14, 15);
        Do("wait 1");
        Assert.Equal(settled, At("Camera"));
        Do("down Zoomin", "wait 2.5", "up");
        Assert.InRange(At("Camera").z, -60.5f, -60);
        Do("down Zoomout", "wait 2.5", "up");
        // Zoom is clamped: held in, z stops near -60; held out, near -30.
        Assert.InRange(At("Camera").z, -30, -29.5f);
        Do("tap Pointend", "wait 0.6");
        Assert.Equal(40, At("Camera").x, 0);
        // Pointend pans between x 0 and x 40, and its icon shows the end it will pan to next.
        Assert.Equal("Startpoint1", Find("Pointend").guiTexture.texture.name);
        Do("tap Pointend", "wait 0.6");
        Assert.Equal(0, At("Camera").x, 0);
        Assert.Equal("Endpoint1", Find("Pointend").guiTexture.texture.name);
    }

    [Fact]
    public void TestRideSpawnsTheBikeAtPlayerposWithRideControlsThenAccelDrivesAndEditReturns()
    {
        Open();
        Do("wait 2", $"tap {TestButton}");
        // The bike appears at Playerpos's x, with ride controls replacing the editor's zoom
        // buttons.
        Assert.Equal(At("Playerpos").x, At(Bike).x, 1);
        Assert.True(Shown("Accel"));
        Assert.False(Shown("Zoomin"));
        Assert.Equal(0, Leveltarget.roundedRestSeconds);
        // With the default parts the crash line is at -36; the flip test moves it to -40 with a
        // part at -10.
        Assert.Equal(-36, At("Crash").y);
        Do("down Accel", "wait 1", "up");
        Assert.True(At(Bike).x > 5);
        Do($"tap {EditButton}", "wait 0.1");
        Assert.Null(Find(Bike));
        Assert.True(Shown("Zoomin"));
        Assert.False(Shown("Accel"));
        // Edit removes the bike and puts the camera back at (0, -2, -30).
        Assert.Equal(new Vector3(0, -2, -30), At("Camera"));
    }

    [Fact]
    public void APressedPartShowsTheDeleteButtonAndHidesTheTestButtonUntilAPressOnNothing()
    {
        Open();
        // The first tap presses a part and the second hits the delete button; with a part pressed
        // the test button does not start a ride.
        Do("wait 2", "tap 764 233", "tap 1145 560", $"tap {TestButton}");
        Assert.True(Logged("Deleted"));
        Assert.Null(Find(Bike));
        // A tap on an empty spot clears the pressed state, and the test button works again.
        Do("tap 640 700", $"tap {TestButton}");
        Assert.NotNull(Find(Bike));
    }

    [Fact]
    public void FlipsCountWhileFallingIntoCrashThirtyBelowTheLowestPartThenRespawnAfterASecondAtTheSavedPointAndAddToTheTotal()
    {
        string code = Post("Plank|60|-10|0|0|0|0;");
        Open(null);
        // The level posted above is loaded straight into the editor by its code.
        LevelParser.mee.getLevelDataAt(code, false);
        // The ride is started, ended and started again, after which the crash line is read.
        Do("wait 2", $"tap {TestButton}", $"tap {EditButton}", $"tap {TestButton}");
        // The only part is at y -10, and -10 - 30 = -40.
        Assert.Equal(-40, At("Crash").y);
        Do("tilt 1 0", "wait 2.5");
        Assert.True(At(Bike).y < -20);
        // Waits up to 20 steps of 0.05 seconds, one second in all, for the crash flag.
        for (int i = 0; i < 20 && !Motorcycle_Controller.crash; i++) Do("wait 0.05");
        Assert.Equal(3, Motorcycle_Controller.score);
        Do("wait 0.9");
        Assert.True(Motorcycle_Controller.crash);
        Do("wait 0.2");
        // The crash flag holds for about one second, staying true at 0.9 seconds and cleared by
        // 1.1.
        Assert.False(Motorcycle_Controller.crash);
        Assert.Equal(triggercheck.savepos, At("Playerpos"));
        Assert.True(At(Bike).y > -2);
        // the new bike flips again; the complete screen's total adds ten a flip
        for (int i = 0; i < 40 && Motorcycle_Controller.score < 1; i++) Do("wait 0.05");
        Finish(20);
        // A finish at 20 seconds gives 4000, as on a flip-free run, so 4010 is that plus ten for
        // the single counted flip.
        Assert.Equal("4010", Text("Totallevelscore"));
    }

    [Fact]
    public void TutorialMovesOnOnlyAtItsStepsAndChangesItsPictureAndArrow()
    {
        Open("TutorialScene");
        // The tutorial starts with the camera much closer than the editor, z between -16 and
        // -14.6.
        Assert.InRange(At("Camera").z, -16, -14.6f);
        Do("down Zoomin", "wait 0.3", "up", "tap Pointend", $"tap {TestButton}");
        // Zoom, Pointend and the test button do nothing before the tutorial asks for them, so the
        // count stays 0.
        Assert.Equal(0, TutorialCheck.HelpCount);
        for (int i = 0; i < 9; i++) Do("tap MainPopUp");
        Do("tap Pointend", $"tap {TestButton}");
        Assert.Equal(9, TutorialCheck.HelpCount);
        Do("down Zoomout", "wait 0.3", "up", "down Zoomin", "wait 0.3", "up");
        // At step 9 zooming out and then in moves the tutorial on to picture Help10 with the first
        // arrow.
        Assert.Equal("Help10", Find("MainPopUp").guiTexture.texture.name);
        Assert.Equal("Arrow1", Find("helpArrow").guiTexture.texture.name);
        Do("down Zoomout", "wait 2", "up");
        // In the tutorial zoom-out stops near -14.1 instead of -30.
        Assert.InRange(At("Camera").z, -14.6f, -14.1f);
        Do($"tap {TestButton}", "tap Pointend", "wait 0.6", "tap Pointend", "wait 0.6");
        // At this step the test button does not count; the two Pointend taps bring the count to 12
        // and switch to the second arrow.
        Assert.Equal(12, TutorialCheck.HelpCount);
        Assert.Equal("Arrow2", Find("helpArrow").guiTexture.texture.name);
        Do($"tap {TestButton}");
        Assert.NotNull(Find(Bike));
        Assert.False(Shown("MainPopUp"));
        Assert.Equal("Help13", Find("MainPopUp").guiTexture.texture.name);
        // The test button at step 12 starts the ride, hides the pop-up on Help13 and ends tutorial
        // mode.
        Assert.False(TutorialCheck.inTutorialMoode);
    }

    [Fact]
    public void ReachingTheFinishOpensTheCompleteScreenThatPublishesSharesAndReturnsToEditing()
    {
        Open();
        PlayerPrefs.SetInt(gameEnum.Earnedcash, 500);
        // About 3.5 seconds of throttle carries the bike into the finish of the default level.
        Do($"tap {TestButton}", "down Accel", "wait 3.5", "up", "wait 1.5");
        Assert.True(BodyTriggerCs.EditorlevelComplete);
        Assert.False(Find("Camera").camera.enabled);
        Assert.True(Find("Completecamera").camera.enabled);
        Assert.True(Shown("Fb"));
        Assert.Equal("3000", Text("Timebonus"));
        Assert.Equal("4000", Text("Totallevelscore"));
        // 500 seeded cash plus half of the 4000 total gives 2500.
        Assert.Equal("2500", Text("Cash"));
        Assert.InRange(Leveltarget.roundedRestSeconds, 2, 5);
        // Minutes and seconds are joined with " : " and no padding: 3 seconds gives "0 : 3".
        string time = Leveltarget.roundedRestSeconds / 60 + " : " + Leveltarget.roundedRestSeconds % 60;
        Assert.Equal(2, GUI.Drawn.Count(d => d == time));
        Do("tap Selectbutton");
        Assert.Equal("Deselect", Find("Selectbutton").guiTexture.texture.name);
        // Selectbutton is pressed twice before Fb, the count with which the publish goes through.
        Do("tap Selectbutton", "tap Fb", "wait 0.6");
        // The code shown is 1001 on this test's own server, and the pop-up slides up to y 0.5.
        Assert.Equal("1001", Text("lvlcode"));
        Assert.Equal(0.5f, At("lvlcode").y, 2);
        Do("tap Share");
        // Share hands the code to the native share call through AndroidJavaObject.
        Assert.Contains(AndroidJavaObject.Calls, c => c.Contains("nativeshare(") && c.Contains("code 1001"));
        Do("tap Replay", "wait 0.1");
        Assert.False(BodyTriggerCs.EditorlevelComplete);
        Assert.True(Find("Camera").camera.enabled);
        Assert.True(Shown("Zoomin"));
        Assert.False(Shown("Fb"));
        Do("wait 0.5");
        // After Replay the code pop-up slides back off to y -0.5 within half a second.
        Assert.Equal(-0.5f, At("lvlcode").y, 2);
    }

    [Fact]
    public void CompleteScreenNextEditsHomeOpensTheMenuAndCreatenewItsCreateScreen()
    {
        Open();
        Do($"tap {TestButton}");
        Finish(20);
        Do("wait 1", "tap Next", "wait 0.1");
        Assert.True(Shown("Zoomin"));
        // Next returns to editing and moves the complete panel off to x -1.5.
        Assert.Equal(-1.5f, At("Levelcompleteobj").x);
        Do($"tap {TestButton}");
        Finish(20);
        Do("wait 1", "tap Home", "wait 0.1");
        Assert.Equal("Menu", Application.loadedLevelName);
        (Menu.skyboxnumber, Menu.lvldistance) = (0, 1);
        Host.LoadLevelNow("LevelEditor");
        Do("wait 1.6", $"tap {TestButton}");
        Finish(20);
        Do("wait 1", "tap Fb", "wait 2.5", "tap Createnew", "wait 3");
        Assert.Equal("Menu", Application.loadedLevelName);
        // Createnew after a publish opens the menu on its create screen, with Theme1 at y 0.454.
        Assert.Equal(0.454f, At("Theme1").y, 2);
    }

    [Fact]
    public void LevelCompleteShowsScoreLinesOneByOneAddsCashAndUnlocksTheNextLevel()
    {
        Start("editor");
        PlayerPrefs.SetString(LevelParser.ServerKey, server);
        Do("wait 4", "tap SelectLVL", "wait 3", "tap Level1", "wait 3", "tap Gotoplay", "wait 0.1");
        Assert.Equal("LEVEL1", Application.loadedLevelName);
        Do("down Accel", "wait 3.5");
        // Waits up to 40 steps of 0.05 seconds for the level to report completion.
        for (int i = 0; i < 40 && !BodyTriggerCs.Islevelcompleted; i++) Do("wait 0.05");
        Do("up", "wait 0.3");
        Assert.DoesNotContain(GUI.Drawn, d => d.StartsWith("Level Score"));
        Do("wait 0.4");
        Assert.Contains(GUI.Drawn, d => d.StartsWith("Level Score"));
        Assert.DoesNotContain(GUI.Drawn, d => d.StartsWith("Total Score"));
        Do("wait 0.5");
        // The score lines appear in turn: none at 0.3 seconds, Level Score by 0.7, Total Score by
        // 1.2.
        Assert.Contains(GUI.Drawn, d => d.StartsWith("Total Score") && d.EndsWith(" 4000"));
        Assert.Contains("$2000", GUI.Drawn);
        // Completing level 1 adds 2000 cash, half of 4000, and raises LevelsUnlocked to 2.
        Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        Do("tap Next", "wait 0.2");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.True(Logged("Loaded scene Loading"));
    }

    [Fact]
    public void LevelCompleteReplayHomeAndCreatenewGoWhereTheCodeSends()
    {
        Open(null);
        foreach (var (button, scene) in new[] { ("Replay", "LEVEL3"), ("Home", "Menu"), ("Createnew", "Menu") })
        {
            // Levelnumber is set again before every load because each round leaves the level.
            Menu.Levelnumber = 3;
            Host.LoadLevelNow("LEVEL3");
            Do("wait 0.1");
            Finish(20);
            Do("wait 1.5", "tap " + button, "wait 0.2");
            Assert.Equal(scene, Application.loadedLevelName);
        }
        // A normal level's complete screen records itself in prevScene.
        Assert.Equal("NormalLevelCompleted", NewLvlCompleteUsercreating.prevScene);
    }

    [Fact]
    public void TimeBonusComparesTheWholeTimeWithEachDistancesBound()
    {
        Open();
        // The pairs sit on each side of every distance's bound; 110 seconds is 1 minute 50, and it
        // earns 1000 where 55 earns 3000, so the minutes are counted along with the seconds.
        foreach (var (distance, seconds, bonus) in new[] { (1, 39, "3000"), (1, 40, "1000"), (2, 55, "3000"), (2, 110, "1000"), (3, 233, "3000"), (3, 234, "1000") })
        {
            // The distance is changed between rides without reloading the editor.
            Menu.lvldistance = distance;
            Do($"tap {TestButton}");
            Finish(seconds);
            Assert.Equal(bonus, Text("Timebonus"));
            Do("tap Next");
        }
    }

    [Fact]
    public void BestTimeKeepsMinutesAndSecondsTogetherAndCashGrowsByHalfTheTotal()
    {
        Open();
        Do($"tap {TestButton}");
        Finish(110);
        // a replay keeps the best
        Do("tap Replay", $"tap {TestButton}");
        int cash = PlayerPrefs.GetInt(gameEnum.Earnedcash);
        Finish(130);
        Assert.Contains("1 : 50", GUI.Drawn);
        // 130 seconds at distance 1 earns the 1000 bonus, a total of 2000, and half of that, 1000,
        // is added to the cash.
        Assert.Equal(cash + 1000, PlayerPrefs.GetInt(gameEnum.Earnedcash));
        Do("tap Next", $"tap {TestButton}");
        Finish(100);
        // A faster 100-second run replaces the best with 1 : 40.
        Assert.Contains("1 : 40", GUI.Drawn);
    }

    [Fact]
    public void PublishesOnlyOnceAndOnlyWithTheTermsAccepted()
    {
        Open();
        Do($"tap {TestButton}");
        Finish(20);
        Do("tap Selectbutton", "tap Fb", "wait 2.1");
        // With Selectbutton pressed once, neither Fb nor the tap at 300 110 publishes anything.
        Assert.Equal(0, Published());
        Do("tap 300 110", "wait 0.1");
        Assert.Equal(0, Published());
        Do("tap Selectbutton", "tap Fb", "wait 0.5", "tap 300 110", "wait 0.1");
        // After a second press the same steps publish exactly one level.
        Assert.Equal(1, Published());
    }

    [Fact]
    public void SavedLevelLoadsBackWithItsParts()
    {
        Open();
        // One part is moved far to the right so the saved data differs from the default layout.
        GameObject.FindGameObjectsWithTag("Inventory").Last().transform.position = new Vector3(140, -12, 0);
        Do($"tap {TestButton}");
        Finish(20);
        Do("tap Fb", "wait 0.5");
        var saved = GameObject.FindGameObjectsWithTag("Inventory").Select(p => p.transform.position).ToArray();
        LevelParser.mee.getLevelDataAt(Text("lvlcode"), false);
        Do("wait 0.2");
        // The reloaded parts are compared in order, so the positions come back in the order in
        // which they were saved.
        Assert.Equal(saved, GameObject.FindGameObjectsWithTag("Inventory").Select(p => p.transform.position));
        Assert.Equal(8, saved.Length);
    }
}
