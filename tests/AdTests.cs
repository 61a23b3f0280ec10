/*
 * Tests drive the ride game through the host's script commands and then check what the ad and
 * analytics code left behind: the Android plug-in calls recorded in AndroidJavaObject.Calls, the
 * hits in Analytics.gua.Hits, the addresses in Application.OpenedUrls and the saved PlayerPrefs
 * keys. Menu, Complete and Show put the game into a known screen or ad state. Made and Called then
 * read the recorded calls. Made clears the list after reading it, so each check sees only the
 * calls made since the one before. Several tests rely on a 60-second gap between ads, which they
 * trace with waits.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests : Play
{
    static IntegerAdsManager Ads => IntegerAdsManager.Instance;
    static bool Called(string call) => AndroidJavaObject.Calls.Any(c => c.Contains(call));
    static int Hits(string hit) => Analytics.gua.Hits.Count(h => h.StartsWith(hit + "/"));

    /// <summary>Starts the ride game at the menu, no ad shown yet in this session.</summary>
    void Menu()
    {
        // Setting adshowenAt after the one-second wait puts the last ad 91 seconds in the past (1
        // minus -90), beyond the 60-second gap, so the next listed state shows an ad at once; the
        // calls and hits made during start-up are then dropped.
        Start("ride");
        Do("wait 1");
        IntegerAdsManager.adshowenAt = -90;
        AndroidJavaObject.Calls.Clear();
        Analytics.gua.Hits.Clear();
    }

    /// <summary>Opens LevelComplete after a ride of the given level and waits for its ad.</summary>
    void Complete(int theme, int level)
    {
        // The flag and the static theme and level are set before loading, because the
        // LevelComplete screen reads them when it starts; the wait of 1.6 seconds lets its ads and
        // pop-ups go out.
        PlayerPrefs.SetInt(MyGameprefs.Is_GameNew, 1);
        StaticVariables.currentTheme = theme;
        StaticVariables.levelNumber = level;
        Host.LoadLevelNow("LevelComplete");
        Do("wait 1.6");
    }

    /// <summary>Says which ad plug-in calls were made since the last look.</summary>
    static string Made()
    {
        // Each flag tests for a substring of any recorded call. Appodeal counts only with the
        // configured key, and the words are joined in a fixed order, so "admob rate" means both
        // calls were seen.
        string made = (Called("LOADADMOB") ? "load " : "") + (Called("SHOWADMOB") ? "admob " : "") + (Called("SHOWAPPODEAL(local-appodeal-key)") ? "appodeal " : "") + (Called("showRatePopup") ? "rate" : "");
        AndroidJavaObject.Calls.Clear();
        return made;
    }

    /// <summary>Shows the ads of a state as the screens do.</summary>
    string Show(GameState state)
    {
        // Clearing first leaves only this state's calls; the short wait lets calls made on the
        // following frames be recorded before Made reads them.
        AndroidJavaObject.Calls.Clear();
        Ads.ShowPopupAd(state);
        Ads.ShowAd(state);
        Do("wait 0.1");
        return Made();
    }

    [Fact]
    public void AdsShowForTheConfiguredStatesAndTheSignInButtonOnlyOnline()
    {
        Start("ride");
        IntegerAdsManager.adshowenAt = -90;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Do("wait 1");
        // The menu of a fresh start shows the Appodeal ad, and the sign-in button appears because
        // the network reads as reachable.
        Assert.Equal("appodeal ", Made());
        Assert.True(GPlus.Instance.IsShown);
        // Sixty seconds pass so the gap since the menu ad has run out before the level complete
        // screen asks for its own ad.
        Do("wait 60");
        Complete(0, 0);
        // the ad plug-in has no ad ready, so the rating is asked instead
        Assert.Equal("admob rate", Made());
        Assert.True(GPlus.Instance.IsShown);
        Host.LoadLevelNow("Theme1_Level1");
        Do("wait 0.1");
        // A ride level only preloads an ad and hides the sign-in button.
        Assert.Equal("load ", Made());
        Assert.False(GPlus.Instance.IsShown);
        Application.internetReachability = NetworkReachability.NotReachable;
        // With the network unreachable, the level complete screen no longer shows the sign-in
        // button.
        Complete(0, 0);
        Assert.False(GPlus.Instance.IsShown);
    }

    [Fact]
    public void AdRulesDelayNoAdsAndStatesNotListed()
    {
        Menu();
        Assert.Equal("appodeal ", Show(GameState.MENU));
        Do("wait 59");
        // Only 59 of the 60 seconds have passed, so no ad is shown; the rating is still asked
        // because it does not depend on the gap.
        Assert.Equal("rate", Show(GameState.LEVEL_COMPLETE));
        Assert.Equal("", Show(GameState.MENU));
        Do("wait 1");
        // One more second completes the 60-second gap, and the menu shows its ad again.
        Assert.Equal("appodeal ", Show(GameState.MENU));
        IntegerAdsManager.adshowenAt = -90;
        // The pause menu shows nothing even though an ad is due, because it is not among the
        // listed states.
        Assert.Equal("", Show(GameState.PAUSE_MENU));
        PlayerPrefs.SetString("NoAds", "true");
        // Once NoAds is stored as "true", the menu shows no ad, yet a level failure still asks for
        // the rating.
        Assert.Equal("", Show(GameState.MENU));
        Assert.Equal("rate", Show(GameState.LEVEL_FAIL));
    }

    [Fact]
    public void LevelAnalyticsGoOutOncePerLevelAndThemeAndCountEveryTime()
    {
        Menu();
        Complete(0, 2);
        Complete(0, 2);
        // The hit names join theme index + 1 and level index + 1, so theme 0 and level 2 give
        // "T13". The unique hit goes out once, and the count hit goes out on both completions.
        Assert.Equal(new[] { "LCUniqueC/LCT13//-1", "LCT1Count/LCCountT13//-1", "LCT1Count/LCCountT13//-1" }, Analytics.gua.Hits.Where(h => h.StartsWith("LC")));
        // the same level of each other theme has its own flag, and a failure its own events
        for (int theme = 1; theme < 3; theme++)
        {
            StaticVariables.currentTheme = theme;
            Show(GameState.LEVEL_COMPLETE);
            Show(GameState.LEVEL_COMPLETE);
            Assert.Equal(1, Analytics.gua.Hits.Count(h => h == "LCUniqueC/LCT" + (theme + 1) + "3//-1"));
            Assert.Equal(2, Hits("LCT" + (theme + 1) + "Count"));
        }
        // The level index 3 becomes "4" in the name, so it is a separate unique flag from level 2.
        StaticVariables.levelNumber = 3;
        Show(GameState.LEVEL_COMPLETE);
        Assert.Equal(1, Analytics.gua.Hits.Count(h => h == "LCUniqueC/LCT34//-1"));
        for (int theme = 0; theme < 3; theme++)
        {
            StaticVariables.currentTheme = theme;
            Show(GameState.LEVEL_FAIL);
            Show(GameState.LEVEL_FAIL);
            // The NOEVENT state adds no hits: after three calls the count stays at 2, and the
            // unique failure hit appears once per theme.
            Show(GameState.LEVEL_FAIL_NOEVENT);
            Assert.Equal(new[] { "LFUniqueT" + (theme + 1) + "/LFT" + (theme + 1) + "4//-1" }, Analytics.gua.Hits.Where(h => h.StartsWith("LFUniqueT" + (theme + 1))));
            Assert.Equal(2, Hits("LFT" + (theme + 1) + "Count"));
        }
    }

    [Fact]
    public void StartUniqueAndTheInstallReportGoOncePerInstall()
    {
        Start("ride");
        Do("wait 1");
        Assert.Contains("StartUnique/StartGame//-1", Analytics.gua.Hits);
        // The install report is attempted on the first start and logs an error, since the stubbed
        // WWW answers every non-local host with an error.
        Assert.True(Logged("Error at install to server"));
        Start("ride");
        Do("wait 1");
        // On the second start the flags saved by the first one stop both the StartUnique hit and
        // the install report.
        Assert.DoesNotContain("StartUnique/StartGame//-1", Analytics.gua.Hits);
        Assert.False(Logged("install to server"));
    }

    [Fact]
    public void PopupAdShowsOnListedStatesAndItsIconsOpenTheirPages()
    {
        Menu();
        // The pop-up ad is absent on the menu and appears on the level complete screen.
        Assert.Null(Find("PopupAd(Clone)"));
        Complete(0, 0);
        Assert.NotNull(Find("PopupAd(Clone)"));
        Application.OpenedUrls.Clear();
        Do("tap LeftIcon", "tap RightIcon", "tap MoreGames");
        Assert.Equal(new[] { "market://details?id=com.example.left", "market://details?id=com.example.right", "market://search?q=pub:Example Games" }, Application.OpenedUrls);
        // With NeedMoreGames set, MoreGames opens the app's own store page instead of the
        // publisher search.
        Ads.NeedMoreGames = true;
        Do("tap MoreGames");
        Assert.Equal("market://details?id=com.example.moregames", Application.OpenedUrls.Last());
        // HidePopupAd keeps the backdrop drawn and turns every collider off; ShowPopupAd() turns all back on
        var ad = Find("PopupAd(Clone)");
        Ads.HidePopupAd();
        Assert.Equal(new[] { true, false, false, false }, ad.GetComponentsInChildren<Renderer>().Select(r => r.enabled));
        Assert.All(ad.GetComponentsInChildren<Collider>(), c => Assert.False(c.enabled));
        Do("tap LeftIcon");
        // With every collider off, the tap reaches no icon, so the count stays at 4; after
        // ShowPopupAd the same tap opens a fifth page.
        Assert.Equal(4, Application.OpenedUrls.Count);
        Ads.ShowPopupAd();
        Assert.All(ad.GetComponentsInChildren<Renderer>(), r => Assert.True(r.enabled));
        Do("tap LeftIcon");
        Assert.Equal(5, Application.OpenedUrls.Count);
    }

    [Fact]
    public void MoreGamesShareFeedbackAndTheExitPage()
    {
        Menu();
        // The tap at 640, 360 is the centre of the 1280 by 720 stub screen; it leaves the first
        // screen before MORE GAMES is tapped.
        Do("tap 640 360", "wait 1.6", "tap MORE GAMES");
        Assert.Equal("market://search?q=pub:Example Games", Application.OpenedUrls.Single());
        // The first Escape is answered with a web view of the same search page, and the second
        // Escape hides it.
        Do("press Escape", "release Escape");
        Assert.True(Called("showWebView(market://search?q=pub:Example Games, com.example.bikegame)"));
        Do("press Escape", "release Escape");
        Assert.True(Called("hideWebView()"));
        // the rating pop-up of the level complete screen at the theme's rating level
        Complete(1, 1);
        Do("tap share");
        Assert.True(Called("nativeshare(market://details?id=com.example.bikegame, Bike Game\nRide your bike through three worlds.)"));
        Complete(1, 1);
        Do("tap feedBack");
        Assert.True(Called("MainMoreGames.sendGmail(FeedBack Ghost, )"));
    }

    [Fact]
    public void PromoCodeWithTheShippedConfigLetsNoAnswerPass()
    {
        Menu();
        // The shipped config defines no promo code, so both a word and an empty answer are refused
        // with the same toast, and no unlock is ever stored.
        foreach (var answer in new[] { "anything", "" })
        {
            Do("tap PROMO CODE");
            Assert.True(Called("showPromo(Bike Game, IntegerAdsManager, PromoCallBack, Enter Promo Code"));
            Do("answer " + answer);
            Assert.Equal("com.bribevia.moregames.webViewClass.showToastMessage(PromoCode is incorrect..)", AndroidJavaObject.Calls.Last());
            AndroidJavaObject.Calls.Clear();
        }
        Assert.False(PlayerPrefs.HasKey("UnlockedLevels"));
    }

    [Fact]
    public void PromoCodeOfAConfigUnlocksAllOnceIgnoringCase()
    {
        Menu();
        string config = Path.Combine(Path.GetTempPath(), "promo-" + System.Guid.NewGuid() + ".xml");
        File.WriteAllText(config, File.ReadAllText(Path.Combine(Resources.Root, "allcomman.xml")).Replace("</game>", "<PromoCode>TestCode</PromoCode></game>"));
        AdIDs.XML_Url = "file://" + config;
        Ads.StartCoroutine(Ads.LoadXMLData());
        Do("wait 1");
        File.Delete(config);
        Do("tap PROMO CODE", "answer TestCode2");
        Assert.True(Called("showToastMessage(PromoCode is incorrect..)"));
        Do("tap PROMO CODE", "answer tESTcODE");
        // The matching code, entered in different letter case, writes the unlock strings for
        // levels, bikes and characters.
        Assert.Equal("1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_", PlayerPrefs.GetString("UnlockedLevels"));
        Assert.Equal("1_1_1_1_1", PlayerPrefs.GetString("UnlockedBikes"));
        Assert.Equal("1_1_1_1_1", PlayerPrefs.GetString("UnlockedCharacters"));
        // Deleting the unlock key does not make the code usable again, so its use is remembered
        // somewhere other than that key.
        PlayerPrefs.DeleteKey("UnlockedLevels");
        Do("tap PROMO CODE", "answer TESTCODE");
        Assert.Equal("com.bribevia.moregames.webViewClass.showToastMessage(PromoCode used already)", AndroidJavaObject.Calls.Last());
        Assert.False(PlayerPrefs.HasKey("UnlockedLevels"));
    }

    [Fact]
    public void RateAnswerLongerThanTwoSetsRatedAndStopsTheAsking()
    {
        Menu();
        Complete(0, 0);
        Assert.True(Called("showRatePopup(Bike Game, IntegerAdsManager, RateCallBack)"));
        // A two-letter answer leaves "rated" unset, and the rating is asked again at the next
        // completion.
        Do("answer no");
        Assert.False(PlayerPrefs.HasKey("rated"));
        Complete(0, 0);
        Assert.Contains("rate", Made());
        Do("answer rated");
        // A longer answer stores "rated" as "true", after which the level complete screen no
        // longer asks.
        Assert.Equal("true", PlayerPrefs.GetString("rated"));
        Complete(0, 0);
        Assert.DoesNotContain("rate", Made());
    }

    [Fact]
    public void LogViewerDrawsTheLogLines()
    {
        Start("ride");
        Do("wait 1");
        // a line the config reader logged at the start, drawn again in the last frame
        Assert.Contains("Ad config read for id 2", GUI.Drawn);
    }
}
