/*
 * Turns left-button presses on legacy GUI elements into game actions. Update hit-tests the main
 * camera's GUILayer at the pointer and passes the hit element's name to the static CheckGUIClick.
 * CheckGUIClick switches on that exact name to load scenes, set StaticVariables fields, call the
 * GameManager._manager, RotateObjectByUser._rotatingObj, LevelComplete._instance and
 * IntegerAdsManager.Instance references, or send messages to objects found by name. Separately,
 * Start seeds six pack flags in PlayerPrefs and then calls checkLocks, which hides already-owned
 * store buttons. Because buttons are matched by object name, renaming a GUI object in a scene
 * leaves its press with no effect.
 */
using System.Text;
using UnityEngine;

public class ClickEventManager : MonoBehaviour
{

	bool mgamesclicked;
	bool onTimeclick;
	

	
	/// <summary>
	/// A press hands the name of the GUI element under it to CheckGUIClick.
	/// </summary>
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			// The main camera must carry a GUILayer for this hit test; it returns the GUIElement
			// under the pointer, or null over empty space.
			GUIElement element = Camera.main.GetComponent<GUILayer> ().HitTest (Input.mousePosition);
			if (element != null)
				CheckGUIClick (element.name);
		}
	}

	/// <summary>
	/// Holds no per-instance state: each action goes through static fields or object references, so
	/// each target must exist in the loaded scene when its button is pressed. A name with no
	/// matching case does nothing.
	/// </summary>
	public static void CheckGUIClick (string clickedGUI)
	{
		if (clickedGUI == null)
			return;

		Debug.Log(clickedGUI);

		// Matching is exact and case-sensitive, so "rate" and "Btn_Rate" are different buttons.
		switch (clickedGUI) {
		case "PLAY":
			MenuCameraMove _menu = Camera.main.gameObject.GetComponent<MenuCameraMove> ();
			_menu.PlayClicked ();
			break;
		case "PLAYFROMBIKESEL":
			Application.LoadLevel("LevelSelection");
			break;
		case "MORE GAMES":
			IntegerAdsManager.Instance.ShowMoreGames();
			break;
		case "CHARACTER":
			// While LevelComplete.Is_Rate is true the press is ignored; CHARACTER, BIKES, NEXT
			// LEVEL and RETRY share this guard.
			if(!LevelComplete.Is_Rate)
				Application.LoadLevel ("CharacterSelection");
			break;
		case "BIKES":
			if(!LevelComplete.Is_Rate)
				Application.LoadLevel ("BikeSelection");
			break;
		case "SETTINGS":
			Application.LoadLevel ("Settings");
			break;
		case "HOME":
			// HOME and LEVELBACK both clear menuLoaded before loading LoadingScene, unlike the
			// retry paths that load the same scene.
			StaticVariables.menuLoaded=false;
			Application.LoadLevel("LoadingScene");
			break;
		case "PLAYOUT":
			Application.LoadLevel("LevelSelection");
			break;
		case "Level1":
			// Each LevelN button sets currentTheme to (N-1)/5 and levelNumber to (N-1)%5, then
			// runs the unlock check after both are set; for example, Level7 gives theme 1, level
			// 1.
			StaticVariables.currentTheme = 0;
			StaticVariables.levelNumber = 0;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level2":
			StaticVariables.currentTheme = 0;
			StaticVariables.levelNumber = 1;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level3":
			StaticVariables.currentTheme = 0;
			StaticVariables.levelNumber = 2;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level4":
			StaticVariables.currentTheme = 0;
			StaticVariables.levelNumber = 3;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level5":
			StaticVariables.currentTheme = 0;
			StaticVariables.levelNumber = 4;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level6":
			StaticVariables.currentTheme = 1;
			StaticVariables.levelNumber = 0;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level7":
			StaticVariables.currentTheme = 1;
			StaticVariables.levelNumber = 1;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level8":
			StaticVariables.currentTheme = 1;
			StaticVariables.levelNumber = 2;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level9":
			StaticVariables.currentTheme = 1;
			StaticVariables.levelNumber = 3;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level10":
			StaticVariables.currentTheme = 1;
			StaticVariables.levelNumber = 4;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level11":
			StaticVariables.currentTheme = 2;
			StaticVariables.levelNumber = 0;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level12":
			StaticVariables.currentTheme = 2;
			StaticVariables.levelNumber = 1;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level13":
			StaticVariables.currentTheme = 2;
			StaticVariables.levelNumber = 2;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level14":
			StaticVariables.currentTheme = 2;
			StaticVariables.levelNumber = 3;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "Level15":
			StaticVariables.currentTheme = 2;
			StaticVariables.levelNumber = 4;
			LevelSelection.CheckLevelUnlockStatus();
			break;
		case "THEME":
			Application.LoadLevel("LevelSelection");
			break;
		case "NEXT":
			WorldThemeSelction world = Camera.main.gameObject.GetComponent<WorldThemeSelction>();
			world.ChangeToNext();
			world = null;
			break;
		case "BACK":
			// Switch sections share one scope in C#, so BACK reuses the variable declared under
			// NEXT without redeclaring it.
			world = Camera.main.gameObject.GetComponent<WorldThemeSelction>();
			world.ChangeToBack();
			world = null;
			break;
		case "NEXT_LEV":
			// GameObject.Find matches active objects only, and the name must stay spelled exactly
			// as written here.
			GameObject gameObj = GameObject.Find("LevelSelction");
			gameObj.SendMessage("NextLevels");
			break;
		case "PRE_LEV":
			GameObject gameObj1 = GameObject.Find("LevelSelction");
			gameObj1.SendMessage("PrevLevels");
			break;
		case "NEXT LEVEL":
			if(!LevelComplete.Is_Rate)
			{
				// Sets Is_FromLC and increments levelNumber before loading, so the loading scene
				// sees the next index; for example, 2 becomes 3. currentTheme is left unchanged.
				LoadLevel.Is_FromLC=true;
				StaticVariables.levelNumber++;
				Application.LoadLevel("LoadingScene");
			}
			break;
		case "RETRYLEVELFAIL":
			// Same path as NEXT LEVEL without the increment, so the current level reloads; this
			// path has no Is_Rate guard.
			LoadLevel.Is_FromLC=true;
			Application.LoadLevel("LoadingScene");
			break;
		case "OKINTROCLOSE":
			GameManager._manager.OnCloseIntroPopUp();
			break;
		case "NEXT_ITEM":
			RotateObjectByUser._rotatingObj.NextBike();
			break;
		case "SELECT":
			RotateObjectByUser._rotatingObj.Selected();
			break;
		case "PREV_ITEM":
			RotateObjectByUser._rotatingObj.PrevBike();
			break;
		case "RETRY":
			if(!LevelComplete.Is_Rate)
				Application.LoadLevel("LoadingScene");
			break;
		case "PAUSE":
			GameManager._manager.OnPauseClick();
			break;

		case "SOUND":
			GameManager._manager.OnSoundClick();
			break;
		case "BUY BOTTON":
			RotateObjectByUser._rotatingObj.Buy();
			break;
		case "SETTINGSSOUND":
			GameObject gameObj2 = GameObject.Find ("Settings");
			gameObj2.SendMessage ("SoundClicked");
			break;
		case "LEVELBACK":
			StaticVariables.menuLoaded=false;
			Application.LoadLevel("LoadingScene");
			break;
		case "NEXT_STOREITEM":
			Camera.main.gameObject.SendMessage("OnNextClick");
			break;
		case "PREV_STOREITEM":
			Camera.main.gameObject.SendMessage("OnPrevClick");
			break;
		case "GETCOINS":
			Application.LoadLevel("PurchaseStore");
			break;
		case "WHATSAPP":
			break;
		case "FACEBOOK":
			IntegerAdsManager.Instance.Share();
			break;
		case "TWITTER":
			break;
		case "FMESSANGER":
			break;
		case "BUY0":
			// BUY0 to BUY5 each start a Google Play billing purchase for one product id;
			// checkLocks hides these buttons once their flags read "true".
			GoogleIAB.purchaseProduct("com.example.game.minipacks");
			break;
		case "BUY1":
			GoogleIAB.purchaseProduct("com.example.game.boosterpack");
			break;
			
		case "BUY2":
			GoogleIAB.purchaseProduct("com.example.game.propack");
			break;
		case "BUY3":
			GoogleIAB.purchaseProduct("com.example.game.superpack");
			break;
		case "BUY4":
			GoogleIAB.purchaseProduct("com.example.game.megapack");
			break;
		case "BUY5":
			GoogleIAB.purchaseProduct("com.example.game.ultrapack");
			break;
		case "YESQUIT":
			Application.LoadLevel("LevelFail");
			break;
		case "NOQUIT":
			GameManager._manager.OnNOQUIT();
			break;
		case "PROMO CODE":
			IntegerAdsManager.Instance.ShowPromoPopup("Enter Promo Code to unlock all Levels,Ghostsand Bikes, worth $5.99");
			print("Prmocode");
			break;

		case "rate":
			Application.OpenURL("market://details?id=com.example.game");
			GameObject.Find("LevelComplete").gameObject.SendMessage("OnRateClick");
			break;
			
		case "cancel":
			GameObject.Find("LevelComplete").gameObject.SendMessage("OnCancelClick");
			break;
			
		case "later":
			GameObject.Find("LevelComplete").gameObject.SendMessage("OnLaterClick");
			break;
		case "Btn_Cancel":
			// These three message the object named "Main Camera", whereas rate, cancel and later
			// message "LevelComplete".
			GameObject.Find("Main Camera").gameObject.SendMessage("CancelClick");
			break;
		case "Btn_Later":
			GameObject.Find("Main Camera").gameObject.SendMessage("OnLaterClick");
			break;
		case "Btn_Rate":
			GameObject.Find("Main Camera").gameObject.SendMessage("RateClick");
			break;
		case "PopUpClose":
			RotateObjectByUser._rotatingObj.middlePopUp.SetActive(false);
			break;
		case "UnlockAllLevels":
			GoogleIAB.purchaseProduct("com.example.game.unlockalllevels");
			break;
		case "UnlockAllBikes":
			GoogleIAB.purchaseProduct("com.example.game.unlockallbikes");
			break;
		case "PopUpCloseLevel":
			GameObject.Find("LevelSelction").gameObject.SendMessage("OnClosePopUp");
			break;
		case "feedBack":
			print("feed back button Clicked");
			IntegerAdsManager.Instance.sendGmailFeebBack("FeedBack Ghost",string.Empty);
			// feedBack, share and likeRate each close ratePopUp after acting; likeRate also
			// records ratingIsDone as 1.
			LevelComplete._instance.ratePopUp.SetActive(false);
			break;
		case "share":
			IntegerAdsManager.Instance.Share();
			LevelComplete._instance.ratePopUp.SetActive(false);
			break;
		case "likeRate":
			PlayerPrefs.SetInt("ratingIsDone",1);
			LevelComplete._instance.ratePopUp.SetActive(false);
			Application.OpenURL("market://details?id=com.example.game");
			break;
		case "closeRating":
			LevelComplete._instance.ratePopUp.SetActive(false);
			break;
		case "1to4":
			// 1to4 and 5Star only hide ratePopUp1; 5StarforCoin and NoCoin only hide getCoinPopUp.
			LevelComplete._instance.ratePopUp1.SetActive(false);
			break;
		case "5Star":
			LevelComplete._instance.ratePopUp1.SetActive(false);
			break;
		case "5StarforCoin":
			LevelComplete._instance.getCoinPopUp.SetActive(false);
			break;
		case"NoCoin":
			LevelComplete._instance.getCoinPopUp.SetActive(false);
			break;

		

		}
	}

	void Start ()
	{
		
		print ("click manager..............");
		// A default is written only when the key is absent, so a stored "true" is never reset.
		if (!PlayerPrefs.HasKey (GameEnums.MiniPackBtn))
			PlayerPrefs.SetString (GameEnums.MiniPackBtn, "false");
		if (!PlayerPrefs.HasKey (GameEnums.BoosterPackBtn))
			PlayerPrefs.SetString (GameEnums.BoosterPackBtn, "false");
		if (!PlayerPrefs.HasKey (GameEnums.ProPackBtn))
			PlayerPrefs.SetString (GameEnums.ProPackBtn, "false");
		if (!PlayerPrefs.HasKey (GameEnums.SuperPackBtn))
			PlayerPrefs.SetString (GameEnums.SuperPackBtn, "false");
		if (!PlayerPrefs.HasKey (GameEnums.MegaPackBtn))
			PlayerPrefs.SetString (GameEnums.MegaPackBtn, "false");
		if (!PlayerPrefs.HasKey (GameEnums.UltraPackBtn))
			PlayerPrefs.SetString (GameEnums.UltraPackBtn, "false");

		checkLocks ();
	}
	/// <summary>
	/// Acts only in the PurchaseStore scene and compares each value to exactly "true". BUY0 is
	/// keyed on "NoAds" rather than MiniPackBtn.
	/// </summary>
	void checkLocks ()
	{

		if (Application.loadedLevelName == "PurchaseStore") 
		{
			print("++++++++++++++++++++++++++++++");
			if (PlayerPrefs.GetString ("NoAds") == "true") {
				GameObject.Find ("BUY0").gameObject.SetActive (false);
			}
			
			if (PlayerPrefs.GetString (GameEnums.BoosterPackBtn) == "true") {
				GameObject.Find ("BUY1").gameObject.SetActive (false);
			}
			if (PlayerPrefs.GetString (GameEnums.ProPackBtn) == "true") {
				GameObject.Find ("BUY2").gameObject.SetActive (false);
			}
				if (PlayerPrefs.GetString (GameEnums.SuperPackBtn) == "true") {
					GameObject.Find ("BUY3").gameObject.SetActive (false);
				}
					if (PlayerPrefs.GetString (GameEnums.MegaPackBtn) == "true") {
						GameObject.Find ("BUY4").gameObject.SetActive (false);
					}
						if (PlayerPrefs.GetString (GameEnums.UltraPackBtn) == "true") {
							GameObject.Find ("BUY5").gameObject.SetActive (false);
						}
		
		}
	}

}
