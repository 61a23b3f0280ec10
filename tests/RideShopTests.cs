/*
 * Covers what follows a finished ride: LevelComplete's time count-up, best times, coins and
 * unlocks, the rating pop-up, the bike and rider showrooms, the coin store and purchase rewards.
 * StartRide seeds PlayerPrefs as earlier sessions would leave them, Complete sets the statics a
 * ride leaves before loading LevelComplete, and Host.LoadLevelNow jumps straight to other scenes.
 * Saved progress is an underscore-separated string with one entry per level or bike, levels
 * indexed as theme * 5 + level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Issue 6: level complete, bike and rider showroom, coin store, in-app rewards.</summary>
public class RideShopTests : Play
{
	/// <summary>
	/// Indexed by the tests: EachProductGrantsItsReward pairs index i with coins[i], and the last
	/// two with the unlock-all rewards.
	/// </summary>
	static readonly string[] Skus = { "com.example.game.boosterpack", "com.example.game.propack", "com.example.game.superpack", "com.example.game.megapack",
		"com.example.game.ultrapack", "com.example.game.minipacks", "com.example.game.unlockallbikes", "com.example.game.unlockalllevels" };

	/// <summary>Starts the ride game at its menu, with the given prefs as a player's earlier sessions left them.</summary>
	void StartRide(params (string key, string value)[] prefs)
	{
		// When prefs are given they are written after this first start and the game is started
		// again so that start reads them.
		Start("ride");
		foreach (var (key, value) in prefs) PlayerPrefs.SetString(key, value);
		if (prefs.Length > 0) Start("ride");
		Do("wait 1");
	}

	/// <summary>Opens LevelComplete as a finished ride leaves the statics.</summary>
	void Complete(int theme, int level, float time, int coins = 0)
	{
		// Theme and level are zero-based, time is in seconds and coins are those picked up on the
		// ride.
		StaticVariables.currentTheme = theme;
		StaticVariables.levelNumber = level;
		StaticVariables.gameTime = time;
		StaticVariables.coinCount = coins;
		Host.LoadLevelNow("LevelComplete");
		Do("wait 1.5");
	}

	static string Text(string name) => Find(name).GetComponent<GUIText>().text;
	static bool Enabled(string name) => Find(name).GetComponent<GUITexture>().enabled;

	[Fact]
	public void LevelCompleteCountsTimeKeepsBestAddsCoinsAndUnlocksTheNextLevel()
	{
		StartRide((MyGameprefs.Is_GameNew, "false"));
		PlayerPrefs.SetInt("TotalCoins", 100);
		Complete(0, 0, 75, 30);
		// 75 s counts up to 1:15, but not within the first 1.5 s.
		Assert.NotEqual("1:15", Text("YourTime"));
		Do("wait 1.5");
		Assert.Equal("1:15", Text("YourTime"));
		Assert.Equal("1:15", Text("BestTime"));
		// The stored 0 gives way to 75; coins 100 + 30 = 130; index 0 * 5 + 0 + 1 = 1 is unlocked.
		Assert.Equal("75_0_0_0_0_0_0_0_0_0_0_0_0_0_0_", PlayerPrefs.GetString("BestTime"));
		Assert.Equal(130, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("130", Text("TotalCoins"));
		Assert.Equal("1_1_0_0_0_0_0_0_0_0_0_0_0_0_0_", PlayerPrefs.GetString("UnlockedLevels"));
		Assert.True(Enabled("NEXT LEVEL"));
		Assert.Null(Find("RatePopUp"));
		Assert.Null(Find("IntroBoard"));
		Do("tap NEXT LEVEL");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal(1, StaticVariables.levelNumber);
		Do("wait 2.2");
		Assert.Equal("BikeSelection", Application.loadedLevelName);
		Assert.True(Enabled("PLAYFROMBIKESEL"));
		Do("tap PLAYFROMBIKESEL");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// A fresh start reloads the saved string, so unlockedLevels[0, 1] reads as open.
		StartRide();
		Assert.Equal(1, StaticVariables.unlockedLevels[0, 1]);
	}

	[Fact]
	public void FirstCompletionShowsTheIntroBoardAndUnlocksNothing()
	{
		StartRide();
		// Without the Is_GameNew pref this is a first completion: the intro board replaces the
		// usual UI and nothing but coins is saved until BIKES writes the pref.
		Complete(0, 0, 75, 30);
		Assert.NotNull(Find("IntroBoard"));
		Assert.Null(Find("UIElements"));
		Assert.False(PlayerPrefs.HasKey("UnlockedLevels"));
		Assert.False(PlayerPrefs.HasKey("BestTime"));
		Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
		Do("tap BIKES");
		Assert.Equal("BikeSelection", Application.loadedLevelName);
		Assert.True(PlayerPrefs.HasKey(MyGameprefs.Is_GameNew));
	}

	[Fact]
	public void BestTimeIsKeptOnlyWhenFasterAndNonzero()
	{
		StartRide((MyGameprefs.Is_GameNew, "false"), ("BestTime", "50_0_0_0_0_0_0_0_0_0_0_0_0_0_0_"));
		// 75 is slower than the stored 50 and is dropped; 40 is faster and replaces it.
		Complete(0, 0, 75);
		Assert.Equal("0:50", Text("BestTime"));
		Assert.Equal("50_0_0_0_0_0_0_0_0_0_0_0_0_0_0_", PlayerPrefs.GetString("BestTime"));
		Complete(0, 0, 40);
		Assert.Equal("0:40", Text("BestTime"));
		Assert.Equal("40_0_0_0_0_0_0_0_0_0_0_0_0_0_0_", PlayerPrefs.GetString("BestTime"));
	}

	[Fact]
	public void ATheme_sLastLevelUnlocksTheNextTheme_sFirstAndHidesNextLevel()
	{
		StartRide((MyGameprefs.Is_GameNew, "false"));
		// Level 4 is theme 0's last: index 0 * 5 + 4 + 1 = 5 opens theme 1's first and NEXT LEVEL
		// is disabled; theme 2's level 4 is index 14, so nothing opens.
		Complete(0, 4, 60);
		Assert.Equal("1_0_0_0_0_1_0_0_0_0_0_0_0_0_0_", PlayerPrefs.GetString("UnlockedLevels"));
		Assert.False(Enabled("NEXT LEVEL"));
		Complete(2, 4, 60);
		Assert.Equal("1_0_0_0_0_1_0_0_0_0_0_0_0_0_0_", PlayerPrefs.GetString("UnlockedLevels"));
		PlayerPrefs.SetString("UnlockedLevels", "1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1");
		Complete(1, 2, 60);
		Assert.Equal("1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1", PlayerPrefs.GetString("UnlockedLevels"));
	}

	[Fact]
	public void RatingPopUpShowsAtItsLevelUntilRatedAndLevelCompleteButtonsGoWhereTheySay()
	{
		StartRide((MyGameprefs.Is_GameNew, "false"));
		// Once likeRate stores ratingIsDone, the same level no longer shows the pop-up.
		Complete(1, 1, 60);
		Assert.Equal("Enjoying the ride? Rate us!", Text("RateText"));
		Do("tap likeRate");
		Assert.Null(Find("RatePopUp"));
		Assert.Equal(1, PlayerPrefs.GetInt("ratingIsDone"));
		Assert.Contains("market://details?id=com.example.game", Application.OpenedUrls);
		Complete(1, 1, 60);
		Assert.Null(Find("RatePopUp"));
		Do("tap RETRY");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal(1, StaticVariables.levelNumber);
		Complete(1, 1, 60);
		Do("tap HOME");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.False(StaticVariables.menuLoaded);
	}

	[Fact]
	public void EachRatingButtonClosesThePopUpDoingItsOwnPart()
	{
		StartRide((MyGameprefs.Is_GameNew, "false"));
		// Each pass reloads LevelComplete to bring the pop-up back; none of the four sets
		// ratingIsDone.
		foreach (var button in new[] { "closeRating", "rate", "cancel", "later" })
		{
			Complete(2, 2, 60);
			Do("tap " + button);
			Assert.Null(Find("RatePopUp"));
		}
		Assert.Equal("true", PlayerPrefs.GetString("PopUpShown"));
		Assert.False(PlayerPrefs.HasKey("ratingIsDone"));
	}

	[Fact]
	public void ShowroomTurnsSwapsBuysAndSelectsABike()
	{
		StartRide();
		PlayerPrefs.SetInt("TotalCoins", 5);
		Host.LoadLevelNow("BikeSelection");
		// With 5 coins, buying Bike2 at 2 leaves 3; the later buy at Bike5 changes neither coins
		// nor UnlockedBikes.
		Do("wait 0.5", "down 640 360", "move 650 360", "up", "wait 0.5");
		Assert.NotEqual(0, Find("Models").transform.eulerAngles.y);
		Do("tap NEXT_ITEM", "wait 1.6");
		Assert.Null(Find("Bike1"));
		Assert.NotNull(Find("Bike2"));
		Assert.True(Enabled("BUY BOTTON"));
		Assert.NotNull(Find("Lock"));
		Assert.Equal("2", Text("ItemCost"));
		Assert.True(Find("PREV_ITEM").transform.position.x > 0);
		Do("tap BUY BOTTON");
		Assert.Equal(3, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("1_1_0_0_0_", PlayerPrefs.GetString("UnlockedBikes"));
		Assert.Equal("3", Text("CoinText"));
		Do("tap SELECT");
		Assert.Equal(1, StaticVariables.bikeNumber);
		Assert.True(Enabled("SelectedSymbol"));
		Do("tap NEXT_ITEM", "wait 1.6", "tap NEXT_ITEM", "wait 1.6", "tap NEXT_ITEM", "wait 1.6", "tap BUY BOTTON");
		Assert.NotNull(Find("Bike5"));
		Assert.Equal(3, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("1_1_0_0_0_", PlayerPrefs.GetString("UnlockedBikes"));
		// NEXT_ITEM slides past x 1 at the last bike and returns when stepping back.
		Assert.True(Find("NEXT_ITEM").transform.position.x > 1);
		Do("tap PREV_ITEM", "wait 1.6");
		Assert.NotNull(Find("Bike4"));
		Assert.True(Find("NEXT_ITEM").transform.position.x < 1);
	}

	[Fact]
	public void RiderShowroomSelectsTheRiderOfTheNextRide()
	{
		// The second rider is already open, so it has no buy button and SELECT takes it at once.
		StartRide(("UnlockedCharacters", "1_1_0_0_0"));
		Host.LoadLevelNow("CharacterSelection");
		Do("wait 0.5", "tap NEXT_ITEM", "wait 1.6");
		Assert.False(Enabled("BUY BOTTON"));
		Do("tap SELECT");
		Assert.Equal(1, StaticVariables.characterNumber);
	}

	[Fact]
	public void UnlockAllPromptAndEveryFourthVisitPopUp()
	{
		StartRide();
		bool PopUpOnVisit() { Host.LoadLevelNow("BikeSelection"); Do("wait 0.1"); return Find("MiddlePopUp") != null; }
		// Each call reloads BikeSelection; this loop aligns the visit count, failing if no pop-up
		// appears within four visits.
		for (int visits = 1; !PopUpOnVisit(); visits++) Assert.True(visits < 4);
		Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(0, 4).Select(_ => PopUpOnVisit()).ToArray());
		Do("tap PopUpClose");
		Assert.Null(Find("MiddlePopUp"));
		// No paid purchase happens, so the failure is logged and the bikes stay as they were.
		Do("tap UnlockAllBikes");
		Assert.True(Logged("purchaseFailedEvent"));
		Assert.Equal("1_0_0_0_0", string.Join("_", StaticVariables.unlockedBikes));
		PlayerPrefs.SetString("UnlockedBikes", "1_1_1_1_1");
		Assert.DoesNotContain(true, Enumerable.Range(0, 4).Select(_ => PopUpOnVisit()).ToList());
		Assert.False(Enabled("UnlockAllBikes"));
	}

	[Fact]
	public void CoinStorePagesThePacksAndAnUnpaidBuyGrantsNothing()
	{
		StartRide();
		Host.LoadLevelNow("BikeSelection");
		Do("wait 0.5", "tap GETCOINS", "wait 1");
		Assert.Equal("PurchaseStore", Application.loadedLevelName);
		Assert.True(Enabled("BUY0") && !Enabled("BUY3"));
		Do("tap NEXT_STOREITEM", "wait 1.2");
		Assert.True(!Enabled("BUY0") && Enabled("BUY3"));
		Assert.Equal(0.405f, Find("Pack3").transform.position.y, 3);
		// The unpaid BUY3 logs a failure naming Skus[2] and adds no coins.
		Do("tap BUY3");
		Assert.True(Logged("purchaseFailedEvent: Purchase of " + Skus[2]));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Do("tap PREV_STOREITEM", "wait 1.2");
		Assert.True(Enabled("BUY0") && !Enabled("BUY3"));
	}

	[Fact]
	public void APackFlaggedTrueHasNoBuyButton()
	{
		StartRide(("NoAds", "true"), (GameEnums.ProPackBtn, "true"));
		Host.LoadLevelNow("PurchaseStore");
		Do("wait 0.1");
		Assert.Null(Find("BUY0"));
		Assert.Null(Find("BUY2"));
		Assert.NotNull(Find("BUY1"));
	}

	[Fact]
	public void AnOwnedPurchaseIsConsumedAtStartAndRewarded()
	{
		Start("ride");
		// The purchase succeeds before start-up finishes; start finds it owned and grants its
		// 10000 coins.
		GoogleIAB.TestPurchaseSucceeds(Skus[2]);
		Do("wait 1");
		Assert.True(Logged("InApp found owned Item"));
		Assert.Equal(10000, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void EachProductGrantsItsReward()
	{
		StartRide();
		int[] coins = { 2000, 5000, 10000, 25000, 50000, 2000 };
		// Counting down puts Skus[0] last, so the NoAds check before each grant shows only that
		// pack sets NoAds.
		for (int i = 5; i >= 0; i--)
		{
			Assert.False(PlayerPrefs.HasKey("NoAds"));
			int before = PlayerPrefs.GetInt("TotalCoins");
			GoogleIAB.TestPurchaseSucceeds(Skus[i]);
			Assert.Equal(before + coins[i], PlayerPrefs.GetInt("TotalCoins"));
		}
		Assert.Equal("true", PlayerPrefs.GetString("NoAds"));
		GoogleIAB.TestPurchaseSucceeds(Skus[6]);
		Assert.Equal("1_1_1_1_1", PlayerPrefs.GetString("UnlockedBikes"));
		GoogleIAB.TestPurchaseSucceeds(Skus[7]);
		Assert.Equal("1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_", PlayerPrefs.GetString("UnlockedLevels"));
	}
}
