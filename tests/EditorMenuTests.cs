/*
 * Drives the level-editor game's menu with scripted taps and waits, then checks which screen is up
 * by reading the positions of named objects, their texts and the saved preferences. Every test
 * begins with Editor, which starts the game and stores this test's loopback server address under
 * LevelParser.ServerKey before the menu has run for long. Publish then puts a level on that server
 * through the game's own save call, so the download and daily-challenge flows have a code to
 * fetch. A panel counts as shown when its object sits on the viewport (Play at y 0.0909, for
 * example) and as hidden when it has moved off, to a negative coordinate or to 1.5.
 */
using System;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

/// <summary>The level-editor game's menu, played with a level server of its own on loopback.</summary>
public class EditorMenuTests : Play
{
    /// <summary>
    /// xUnit builds a new instance for every test, so LevelServer.Start runs once per test and each
    /// test gets its own address.
    /// </summary>
    readonly string server = "http://127.0.0.1:" + LevelServer.Start();
    /// <summary>
    /// Screen points that focus the download dialog's code field and the create screen's name
    /// field; these are tapped by position, not by object name.
    /// </summary>
    const string Field = "637 570", NameField = "670 86";
    /// <summary>
    /// One backspace escape for each character of the placeholder "Enter Level Code", which has 16
    /// characters, so typing this clears the field before a code is entered.
    /// </summary>
    static readonly string Erase = string.Concat(Enumerable.Repeat("\\b", "Enter Level Code".Length));

    /// <summary>Starts the editor game against this test's level server and waits for the user-levels screen.</summary>
    void Editor(Action prefs = null)
    {
        Start("editor");
        // The key is written after Start and before the wait, and prefs runs at the same point, so
        // seeded values such as myuname or LevelsUnlocked are already stored while the menu
        // starts.
        PlayerPrefs.SetString(LevelParser.ServerKey, server);
        prefs?.Invoke();
        Do("wait 4");
    }

    static float Y(string name) => Find(name).transform.position.y;
    static float X(string name) => Find(name).transform.position.x;
    static string Text(string name) => Find(name).GetComponent<GUIText>().text;
    /// <summary>
    /// The property has the same name as the Menu type, so the type's static fields are written as
    /// global::Menu elsewhere in this class.
    /// </summary>
    static Menu Menu => Find("Main Camera").GetComponent<Menu>();

    /// <summary>Publishes a level as the editor's complete screen does: its parts tagged "Inventory", the code shown in "lvlcode" on the publish pop-up.</summary>
    string Publish(int theme, int distance)
    {
        global::Menu.skyboxnumber = theme;
        global::Menu.lvldistance = distance;
        // Builds what saveToServer reads and writes: the lvlcode text, the spublish pop-up under
        // publishsuccses, and one Plank tagged Inventory at (4, -2, 0) turned 30 degrees, the pose
        // the download test expects back.
        Host.Build(() =>
        {
            Kit.Text("lvlcode", 0.5f, 0.5f);
            Kit.Gui("spublish", 0.5f, 0.5f, 100, 50, Kit.Gui("publishsuccses", 0.5f, -0.5f).transform);
            Kit.Obj("Plank", null, new Vector3(4, -2, 0), "Inventory").transform.eulerAngles = new Vector3(0, 0, 30);
        });
        LevelParser.mee.saveToServer(false);
        Do("wait 0.1");
        // The code is read from the pop-up's text after the short wait, not taken from a return
        // value of saveToServer.
        return Text("lvlcode");
    }

    [Fact]
    public void MenuOpensOnUserLevelsWithFirstRunDefaultsThenBackAndSelectLevels()
    {
        Editor();
        Assert.Equal("Menu", Application.loadedLevelName);
        // On a first run the user-levels panel is centred (Cratelvl at x 0) and the main menu is
        // off screen (Play below 0).
        Assert.Equal(0, X("Cratelvl"), 2);
        Assert.Equal(0.5017f, X("Dailylvl"), 2);
        Assert.True(Y("Play") < 0);
        // Each unlock string starts with nine slots and only the first item owned; the shop test
        // shows a purchase setting one slot to 1.
        foreach (var key in new[] { gameEnum.Bikesunlocked, gameEnum.Helmetsunlocked, gameEnum.Jerseyunlocked, gameEnum.Packsunlocked, gameEnum.Trouserunlocked })
            Assert.Equal("100000000", PlayerPrefs.GetString(key));
        Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        Assert.Equal("0", Text("Earnedcash"));

        // Back slides the main menu in at y 0.0909 and moves the user-levels panel off to the
        // left.
        Do("tap Userlvlback", "wait 3");
        Assert.Equal(0.0909f, Y("Play"), 2);
        Assert.True(X("Cratelvl") < 0);
        Do("tap userlevels", "wait 3", "tap SelectLVL", "wait 3");
        Assert.Equal(0, Y("Level1"), 2);
        // The level-select panel takes the centre, and the daily button is pushed out to x 5.
        Assert.Equal(5, X("Dailylvl"), 2);
    }

    [Fact]
    public void CreateNeedsThemeDistanceAndNameThenNoOpensTheEditor()
    {
        Editor();
        Do("tap Cratelvl", "wait 3", "tap Create", "wait 3", "tap Theme3", "tap Distance2", "tap CreateStarts", "wait 2");
        // With no name typed, CreateStarts does not bring up the yes/no pop-up, so yes stays below
        // 0.
        Assert.True(Y("yes") < 0);
        Do($"tap {NameField}", "type Ann", "tap CreateStarts", "wait 2");
        Assert.Equal(0.4465f, Y("yes"), 2);
        Assert.Equal("Select", Find("Theme3Select").guiTexture.texture.name);
        // Theme buttons count from 1 and skyboxnumber from 0: Theme3 gives 2.
        Assert.Equal(2, global::Menu.skyboxnumber);
        Assert.Equal("Ann", PlayerPrefs.GetString("myuname"));
        // Answering no skips the tutorial and loads the editor through the Loading scene.
        Do("tap no", "wait 0.2");
        Assert.Equal("LevelEditor", Application.loadedLevelName);
        Assert.True(Logged("Loaded scene Loading"));
    }

    [Fact]
    public void TheNameTypedLastTimeFillsTheFieldAndYesOpensTheTutorial()
    {
        Editor(() => PlayerPrefs.SetString("myuname", "Ann"));
        // A name saved under myuname from an earlier run is read into the create screen's field as
        // the menu starts.
        Assert.Equal("Ann", Menu.CreateLevelNametext);
        Do("tap Cratelvl", "wait 3", "tap Create", "wait 3", "tap Theme1", "tap Distance1", "tap CreateStarts", "wait 2", "tap yes", "wait 0.2");
        Assert.Equal("TutorialScene", Application.loadedLevelName);
        // The tutorial receives the name typed on the create screen.
        Assert.Equal("Ann", NewLvlCompleteUsercreating.NameString);
    }

    [Fact]
    public void DownloadFetchesTheLevelByItsCodeAndOpensIt()
    {
        Editor();
        string code = Publish(3, 2);
        Assert.Equal(code, PlayerPrefs.GetString(LevelParser.CreatedKey));
        Editor();
        // The placeholder is erased first; 9999 is a code the server has not issued, so the game
        // logs the miss and stays in Menu.
        Do("tap dwnloadlvl", "wait 3", $"tap {Field}", "type " + Erase + "9999", "tap downloadbtn", "wait 0.2");
        Assert.True(Logged("No level with the code 9999"));
        Assert.Equal("Menu", Application.loadedLevelName);

        // Four backspaces remove the 9999 just typed before the published code goes in.
        Do($"tap {Field}", "type \\b\\b\\b\\b" + code, "tap downloadbtn", "wait 0.2");
        Assert.Equal("LevelEditor", Application.loadedLevelName);
        Assert.True(prevCreated.lvledit);
        // A downloaded level brings back the theme and distance it was published with, 3 and 2.
        Assert.Equal(3, global::Menu.skyboxnumber);
        Assert.Equal(2, global::Menu.lvldistance);
        Do("wait 0.3");
        var part = GameObject.FindGameObjectWithTag("Inventory").transform;
        Assert.Equal(new Vector3(4, -2, 0), part.position);
        Assert.Equal(30, part.eulerAngles.z, 1);
        // With distance 2 the finish object is placed on Endpoint2.
        Assert.Equal(Find("Endpoint2").transform.position, Find("LevelComplete_End").transform.position);
        Assert.Equal(code, PlayerPrefs.GetString(LevelParser.DownloadedKey));

        Editor();
        Do("tap dwnloadlvl", "wait 3");
        // After the download the code is listed first on the downloaded-levels screen, and the
        // published code first on the created-levels screen.
        Assert.Equal(code, Text("dwnplay1"));
        Do("tap downlvlback", "wait 3", "tap Cratelvl", "wait 3");
        Assert.Equal(code, Text("created1"));
    }

    [Fact]
    public void DailyChallengePlaysOnceACalendarDay()
    {
        Editor();
        // With no published level the daily button is faded to alpha 0.2 and tapping it leaves the
        // game in Menu.
        Assert.Equal(0.2f, Find("dailychallenge").guiTexture.color.a, 2);
        Do("tap Userlvlback", "wait 3", "tap dailychallenge", "wait 0.2");
        Assert.Equal("Menu", Application.loadedLevelName);

        string code = Publish(0, 1);
        Editor();
        Assert.Equal(code, MironoJsonListParser.dailyChallengelevelName);
        Assert.Equal(1, Find("dailychallenge").guiTexture.color.a, 2);
        Do("tap Userlvlback", "wait 3", "tap dailychallenge", "wait 0.2");
        Assert.Equal("LevelEditor", Application.loadedLevelName);
        // The play is stored as a whole day number: the integer part of the OLE Automation date,
        // in days.
        Assert.Equal((int)DateTime.Now.ToOADate(), PlayerPrefs.GetInt("dailyDay"));

        Editor();
        Do("tap Dailylvl", "wait 0.2");
        Assert.Equal("Menu", Application.loadedLevelName);
        // A second try on the same day stays in Menu and shows "Wait..".
        Assert.Equal("Wait..", Text("LevelParser"));
        // last played a month ago, at a later hour of the day than now
        PlayerPrefs.SetInt("dailyDay", (int)DateTime.Now.ToOADate() - 30);
        // The day is 30 back, so the play still goes through even though dailyTime is later than
        // the current hour.
        PlayerPrefs.SetInt("dailyTime", DateTime.Now.Hour + 1);
        Editor();
        Do("tap Dailylvl", "wait 0.2");
        Assert.Equal("LevelEditor", Application.loadedLevelName);
    }

    [Fact]
    public void LevelListPagesAndOpensOnlyUnlockedLevelsThroughTheUpgradeScreen()
    {
        Editor(() => PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2));
        Do("tap Userlvlback", "wait 3", "tap Play", "wait 3", "tap Next", "wait 1.5");
        // Next slides the level strip one page to x -1, and Previous returns it to 0.
        Assert.Equal(-1, X("Levelsdrag"), 2);
        Do("tap Previous", "wait 1.5");
        Assert.Equal(0, X("Levelsdrag"), 2);
        Do("tap Levelshome", "wait 3");
        Assert.Equal(0.0909f, Y("Play"), 2);
        Do("tap Play", "wait 3", "tap Level3", "wait 3");
        // Level3 is past the two unlocked levels, so the upgrade screen's Bike stays off at y 1.5.
        Assert.Equal(1.5f, Y("Bike"), 2);
        Do("tap Level2", "wait 3");
        Assert.Equal(0.848f, Y("Bike"), 2);
        // An unlocked level brings the upgrade screen in (Bike at 0.848) and moves the level list
        // down to -1.5.
        Assert.Equal(-1.5f, Y("Level2"), 2);
        Do("tap Gotoplay", "wait 0.2");
        Assert.Equal("LEVEL2", Application.loadedLevelName);
        Assert.True(Logged("Loaded scene Loading"));
    }

    [Fact]
    public void UpgradeShopBuysOnlyWithEnoughCashAndMarksOnlyItsSlot()
    {
        Editor();
        Do("tap Userlvlback", "wait 3", "tap Play", "wait 3", "tap Level1", "wait 3", "tap Helmet", "wait 3");
        // Opening the helmet shop moves the main camera to within 2 units of Helmetpos.
        Assert.True(Vector3.Distance(Find("Main Camera").transform.position, Find("Helmetpos").transform.position) < 2);
        Do("tap Helmet3");
        Assert.Equal("400", Text("Cost"));
        Assert.Equal("BUY", Find("Buy").guiTexture.texture.name);
        // Choosing an item shows its price and puts its texture on the preview model before
        // anything is bought.
        Assert.Equal("Helmet3", Find("Helmetobj/helmetmesh").GetComponent<Renderer>().material.mainTexture.name);
        Do("tap Buy");
        Assert.Equal("NO CASH", Text("Cost"));
        // With 0 cash the purchase shows NO CASH and leaves the unlock string as it was.
        Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));

        PlayerPrefs.SetInt(gameEnum.Earnedcash, 1000);
        Do("tap Buy");
        Assert.Equal(600, PlayerPrefs.GetInt(gameEnum.Earnedcash));
        Assert.Equal("600", Text("Earnedcash"));
        // 1000 - 400 = 600 is left, and only the third slot, the one for Helmet3, turns to 1; the
        // bike string is untouched.
        Assert.Equal("101000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
        Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
        Assert.Equal("Available", Find("Buy").guiTexture.texture.name);
        Do("tap Buy");
        // Once the item is owned Buy shows Available, and tapping it again costs nothing.
        Assert.Equal(600, PlayerPrefs.GetInt(gameEnum.Earnedcash));

        Do("tap Bike", "wait 3", "tap Bike2");
        Assert.Equal("15000", Text("Cost"));
        Do("wait 0.1");
        // The bike texture is read after a further 0.1-second wait.
        Assert.Equal("Bike2", Find("BikeBody").GetComponent<Renderer>().material.mainTexture.name);
    }

    [Fact]
    public void StoreAndSettingsReturnToTheScreenTheyCameFrom()
    {
        Editor();
        Do("tap Userlvlback", "wait 3", "tap userlevels", "wait 3", "tap Coins", "wait 3");
        // Coins from the user-levels screen leaves the store off screen (Freecoins at 1.5); from
        // the main menu it opens it.
        Assert.Equal(1.5f, Y("Freecoins"), 2);
        Do("tap Userlvlback", "wait 3", "tap Coins", "wait 3");
        Assert.Equal(0.835f, Y("Freecoins"), 2);
        Assert.Equal(0.48f, Y("BuyNoads"), 2);
        Assert.True(Y("Play") < 0);
        Do("tap Freecoins", "wait 3");
        Assert.Equal(0.3f, Y("Buylike"), 2);
        // The free-coins tab brings up Buylike and moves BuyNoads off, and Buycoins brings
        // BuyNoads back.
        Assert.Equal(-1.5f, Y("BuyNoads"), 2);
        Do("tap Buycoins", "wait 3");
        Assert.Equal(0.48f, Y("BuyNoads"), 2);
        Do("tap Storehome", "wait 3");
        Assert.Equal(0.0909f, Y("Play"), 2);
        // Storehome returns to the main menu and moves its own button off to 1.5.
        Assert.Equal(1.5f, Y("Storehome"), 2);

        Do("tap Settings", "wait 3");
        Assert.Equal(0.925f, Y("Settingsback"), 2);
        Assert.True(Y("Play") < 0);
        Do("tap Coins", "wait 3", "tap Storehome", "wait 3");
        // The store opened from settings returns to settings, not to the main menu.
        Assert.Equal(0.925f, Y("Settingsback"), 2);
        Do("tap Settingsback", "wait 3");
        Assert.Equal(0.0909f, Y("Play"), 2);

        Do("tap Play", "wait 3", "tap Level1", "wait 3", "tap Jacket", "wait 3", "tap Coins", "wait 3");
        Assert.Equal(-1.5f, Y("Jacketupgrade"), 2);
        Do("tap Storehome", "wait 3");
        Assert.Equal(0, Y("Jacketupgrade"), 2);
        // The store opened from the jacket upgrade hides that screen and brings it back on
        // Storehome.
        Assert.Equal(0.848f, Y("Jacket"), 2);
    }
}
