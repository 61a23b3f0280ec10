/*
 * Decides for each game state whether to show ads, a rating prompt or a promo popup, and sends
 * level completion and failure analytics. Awake fills AdIDs and keeps the object across scenes.
 * Start loads the XML configuration and passes IDs to the Android plugin class, and game code then
 * calls ShowAd with each new GameState. ShowAd matches the state's number against data inherited
 * from IntegerReadXML and spaces ads with the static adshowenAt timestamp. ShowRating2016 and
 * RateCallBack share the "rated" PlayerPrefs flag.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// ShowAd and ShowPopupAd match a state by its integer value as text, so LEVEL_COMPLETE is "3" and
/// LEVEL_FAIL is "8". Reordering or inserting members changes which states the loaded configuration
/// selects.
/// </summary>
public enum GameState{SPLASH_PAGE,MAIN_MENU,LEVEL_SELECT_MENU,LEVEL_COMPLETE,WEAPON_SELECT_MENU,PAUSE_MENU,GAME_PLAY,MENU,LEVEL_FAIL,LEVEL_FAIL_NOEVENT};

/// <summary>
/// Integer ads manager is handles ad showing base on the xml values.
/// </summary>
public class IntegerAdsManager : IntegerReadXML {
	
	/// <summary>
	/// Awake never assigns _instance, so the first access searches the scene for an
	/// IntegerAdsManager and caches it. The result is null while none exists.
	/// </summary>
	public static IntegerAdsManager Instance
	{
		get{
			
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(IntegerAdsManager)) as IntegerAdsManager;
			}
			return _instance;
		}
	}
	
	public void sendGmailFeebBack(string subject, string text)
	    {
	        Debug.Log("send Gmail..");
	        var pluginClass = new AndroidJavaClass(RatingPluginClass);
	        pluginClass.CallStatic("sendGmail", subject, text);
	    }
	    public const string RatingPluginClass = "com.timuzsolutions.rating2016.MainMoreGames";
	private static IntegerAdsManager _instance;
	

	public static float adshowenAt = -90; //Used for tracking when the ad was shown last..if time span <20 means dont show Ad
	public static int requestAt = 75; //Request for ad after adrequestat time method
	private bool firstTimeToMenu;
	
	/// <summary>
	/// All IDs are initialized.
	/// </summary>
	void Awake()
	{	
		
		DontDestroyOnLoad(this);
		GameObjName = name;
		// Must run before Start, which passes AdIDs.Admob_ID and AdIDs.GameName to the plugin.
		AdIDs.GetAllIDs();

		Debug.Log("Admob id : "+AdIDs.Admob_ID + " :: GameObj name :: "+GameObjName);
	}

	public static GameState currentStateOfGame; 
	
	
	/// <summary>
	/// Start this instance. If any PlayerPref is present then store it or load the XML from Url
	/// </summary>
	void Start()
	{
		
		
		// Both branches start LoadXMLData. A session without the firstsessionCount key also starts
		// LoadNextLevel(0), and the two coroutines then run alongside each other.
		if(PlayerPrefs.HasKey("firstsessionCount"))
		{
			StartCoroutine(LoadXMLData());	
		}
		else 
		{
			StartCoroutine(LoadXMLData());
			Debug.Log("renlatia first time don't load XML");
			StartCoroutine(LoadNextLevel(0));// That means its 1st sessions load the food last level.
		}
		// The flag is saved before installstore runs, so the install report and the StartUnique
		// event go out once per install, even when the request fails.
		if(PlayerPrefs.HasKey("firsttimeinstall")==false)
		{

        
		    PlayerPrefs.SetString("firsttimeinstall","true");
		    StartCoroutine(installstore());
		    Analytics.gua.sendEventHit("StartUnique", "StartGame",null, -1);
		
		}

        var pluginClass = new AndroidJavaClass(RatingPluginClass);
        pluginClass.CallStatic("SetIDsToJar2016", AdIDs.Admob_ID, AdIDs.GameName, "support@games.example");
        
	}
    /// <summary>
    /// Opens the rate popup unless "rated" is exactly "true". ShowAd calls it when the Admob call
    /// returns a short result, or when a level ends while ads are held back.
    /// </summary>
    public static void ShowRating2016()
    {
        if(PlayerPrefs.GetString("rated") != "true")
        {
            IntegerMoreGames.myScript.ShowRatePopup();
        }
    }
    /// <summary>
    /// Analysis of store install
    /// </summary>
    /// <returns></returns>
    private IEnumerator installstore()
	{
		WWW www = new WWW("http://stats.example/gamedownload/installcount.php?gamesid="+AdIDs.GamePackageName);
		
		yield return www;
		
		if (www.error == null)
		{
			
			print("prirovex stored install to server..");
		}
		else
		{
			print("Error at install to server.."+www.error);
		}
		
		
	}


	
	/// <summary>
	/// Pass Integer game state and ad will be decided based on it.
	/// </summary>
	/// <param name='currentState'>
	/// Current state.
	/// </param>
	public void ShowAd(GameState currentState)
	{
		currentStateOfGame = currentState;
		
		// While firstTimeToMenu is false, each GAME_PLAY call requests an ad load.
		// nextAdRequestTime checks for Android itself, so on other platforms it does nothing.
		if(firstTimeToMenu==false && currentState==GameState.GAME_PLAY)
		{
			firstTimeToMenu=false;
			
			nextAdRequestTime();
			
		}
		if(Application.platform != RuntimePlatform.Android)
		{
			return;
		}
        
		
		// Offline, LEVEL_COMPLETE and MENU neither show nor hide, so the Gplus state stays as it
		// was. Every other state hides it.
		if(currentState == GameState.LEVEL_COMPLETE || currentState == GameState.MENU)
		{
			if(IsInternetAvailable())
			{
				ShowGplus();
			}
			
		}
		else
		{
			HideGplus();
		}
		
		// Worked example with the default AdDelayTime of 60: adshowenAt starts at -90, so any
		// Time.time above -30 passes and the first eligible call can show an ad. After an ad at
		// Time.time 100, the next one needs Time.time above 160. A NoAds pref of "true" blocks
		// both networks.
		if(((Time.time > (adshowenAt+AdIDs.AdDelayTime))) &&   (PlayerPrefs.GetString("NoAds","false") != "true"))
		{
			
			// The Appodeal and Admob checks are independent, so a state found in both data sets
			// triggers both in one call.
			if(AppodealData.Contains(((int)currentState).ToString()))
			{
				ShowAppodeal();
				adshowenAt = Time.time;
				Debug.Log("Renlatia appodeal working.. ");
			}

            if (AdmobXmlData.Contains(((int)currentState).ToString()))
            {
                var pluginClass = new AndroidJavaClass(RatingPluginClass);
                // A result longer than two characters counts as an ad shown. The delay then
                // restarts and a new load is scheduled after requestAt seconds, 75 by default. A
                // shorter result offers the rating popup instead.
                string result = pluginClass.CallStatic<string>("SHOWADMOB");

                if (result.Length>2)                
                {
                    adshowenAt = Time.time;
                    // Invoke finds the method by its name, so renaming nextAdRequestTime silently
                    // stops the reload.
                    Invoke("nextAdRequestTime", (requestAt));
                    Debug.Log("Renlatia  Ad readdy and Showing.....");
                }
                else
                {
                    Debug.Log("Renlatia  Ad not readdy 2016...");
                    ShowRating2016();
                }
            }
            else if(currentState == GameState.MENU && IsMenuAdOn)
            {
				IsMenuAdOn = false;
            }


		}
        else if(currentState==GameState.LEVEL_COMPLETE || currentState==GameState.LEVEL_FAIL)
        {
            ShowRating2016();
        }
		
		
		// A unique event fires once per level, guarded by an int PlayerPrefs flag, and a count
		// event fires on every completion. Example: in the city theme with levelNumber 4, LCT15 is
		// sent once and flagged, and LCCountT15 is sent each time.
		if(currentState == GameState.LEVEL_COMPLETE)
		{ 
			
			if(StaticVariables.currentTheme == (int)ThemeNumber.CITY_THEME)
			{
				if(PlayerPrefs.GetInt("LCT1"+(StaticVariables.levelNumber + 1),0)==0)
				{
					Analytics.gua.sendEventHit("LCUniqueC", "LCT1"+(StaticVariables.levelNumber+1),null, -1);
					PlayerPrefs.SetInt("LCT1"+(StaticVariables.levelNumber+1),1);
					
					Debug.Log("done tracking for LCT1 level No="+(StaticVariables.levelNumber+1));
				}
				
				
				Analytics.gua.sendEventHit("LCT1Count", "LCCountT1"+(StaticVariables.levelNumber+1),null, -1);
				
			}//theme 1 ends here
			if(StaticVariables.currentTheme == (int)ThemeNumber.DESERT_THEME)
			{
				if(PlayerPrefs.GetInt("LCT2"+StaticVariables.levelNumber,0)==0)
				{
					Analytics.gua.sendEventHit("LCUniqueC", "LCT2"+(StaticVariables.levelNumber+1),null, -1);
					PlayerPrefs.SetInt("LCT2"+StaticVariables.levelNumber,1);
					
					Debug.Log("done tracking for LCT2 level No="+(StaticVariables.levelNumber+1));
				}
				
				
				Analytics.gua.sendEventHit("LCT2Count", "LCCountT2"+(StaticVariables.levelNumber+1),null, -1);
				
			}//theme 2 ends here
			if(StaticVariables.currentTheme == (int)ThemeNumber.FOREST_THEME)
			{
				if(PlayerPrefs.GetInt("LCT3"+(StaticVariables.levelNumber + 1),0)==0)
				{
					Analytics.gua.sendEventHit("LCUniqueC", "LCT3"+(StaticVariables.levelNumber+1),null, -1);
					PlayerPrefs.SetInt("LCT3"+(StaticVariables.levelNumber+1),1);
					
					Debug.Log("done tracking for LCT3 level No="+(StaticVariables.levelNumber+1));
				}
				
				
				Analytics.gua.sendEventHit("LCT3Count", "LCCountT3"+(StaticVariables.levelNumber+1),null, -1);
				
			}//theme 3 ends here
			
		}//LEVEL COMPLETE Code Ends
		
		
		
		// Failure events follow the same pattern, once per level plus every time, with LF keys.
		// LEVEL_FAIL_NOEVENT sends none of them.
		if(currentState == GameState.LEVEL_FAIL)
		{
			if(StaticVariables.currentTheme == (int)ThemeNumber.CITY_THEME)
			{      
				
				if(PlayerPrefs.GetInt("LFT1"+(StaticVariables.levelNumber + 1),0)==0)
				{
					Analytics.gua.sendEventHit("LFUniqueT1", "LFT1"+(StaticVariables.levelNumber+1),null, -1);
					PlayerPrefs.SetInt("LFT1"+(StaticVariables.levelNumber+1),1);
					
					Debug.Log("done tracking for LFT1 level No="+(StaticVariables.levelNumber+1));
				}
				
				Analytics.gua.sendEventHit("LFT1Count", "LFCountT1"+(StaticVariables.levelNumber+1),null, -1);
				
			}//theme 1 ends here
			if(StaticVariables.currentTheme == (int)ThemeNumber.DESERT_THEME)
			{
				if(PlayerPrefs.GetInt("LFT2"+StaticVariables.levelNumber,0)==0)
				{
					Analytics.gua.sendEventHit("LFUniqueT2", "LFT2"+(StaticVariables.levelNumber+1),null, -1);
					PlayerPrefs.SetInt("LFT2"+StaticVariables.levelNumber,1);
					
					Debug.Log("done tracking for LFT2 level No="+(StaticVariables.levelNumber+1));
				}
				
				Analytics.gua.sendEventHit("LFT2Count", "LFCountT2"+(StaticVariables.levelNumber+1),null, -1);
				
			}//theme 2 ends here
			if(StaticVariables.currentTheme == (int)ThemeNumber.FOREST_THEME)
			{
				if(PlayerPrefs.GetInt("LFT3"+(StaticVariables.levelNumber + 1),0)==0)
				{
					Analytics.gua.sendEventHit("LFUniqueT3", "LFT3"+(StaticVariables.levelNumber+1),null, -1);
					PlayerPrefs.SetInt("LFT3"+(StaticVariables.levelNumber+1),1);
					
					Debug.Log("done tracking for LFT3 level No="+(StaticVariables.levelNumber+1));
				}
				
				Analytics.gua.sendEventHit("LFT3Count", "LFCountT3"+(StaticVariables.levelNumber+1),null, -1);
				
			}//theme 3 ends here
		
		}//LEVEL FAIL CODE ENDS HERE
	}
	
	/// <summary>
	/// Requests the next ad.
	/// </summary>
	private void nextAdRequestTime()
	{
	  // Asks the plugin to load the next ad. ShowAd calls it directly on GAME_PLAY, and through
	  // Invoke after a shown ad.
	  if(Application.platform == RuntimePlatform.Android)
       {
            var pluginClass = new AndroidJavaClass(RatingPluginClass);
            pluginClass.CallStatic("LOADADMOB");
            Debug.Log("Renlatia requested Ad."+AdIDs.Admob_ID);
        }
       
        
	}
	
	
	/// <summary>
	/// Shows Appodeal..
	/// </summary>
	public void ShowAppodeal()
	{
		var pluginClass = new AndroidJavaClass(RatingPluginClass);
		pluginClass.CallStatic("SHOWAPPODEAL", AdIDs.AppodealKey);
	}
	
	/// <summary>
	/// Shows the popup ad.
	/// </summary>
	/// <param name='currentState'>
	/// Current state.
	/// </param>
	public void ShowPopupAd(GameState currentState)
	{
		// Uses the same state-number match as ShowAd, against the popup data. A match shows
		// PopupAdDetails with both icons on.
		if(PopupAdData.Contains(((int)currentState).ToString()))
		{
			InstantiatePopupAd(PopupAdDetails,true,true);
		}
    }
	
	
	/// <summary>
	/// Instantiates the popup ad.
	/// </summary>
	/// <param name='adDetails'>
	/// Ad URLs.
	/// </param>
	/// <param name='isLeftOn'>
	/// Is left on?.
	/// </param>
	/// <param name='isRightOn'>
	/// Is right on?.
	/// </param>
	public void InstantiatePopupAd(AdDetails adDetails,bool isLeftOn,bool isRightOn)
	{
		//Instantiate and update the pop up ad details and set the positions accrodingly.
		GameObject popUpAd = Instantiate(Resources.Load("Prefabs/PopupAd")) as GameObject;
		IntegerPopupAd popupAdComp = popUpAd.GetComponent<IntegerPopupAd>();
		
		// A null adDetails leaves the prefab's textures and URLs untouched. A null texture keeps
		// the prefab's texture, while the matching URL is still copied.
		if(adDetails != null && adDetails.LeftIconTexture != null)
		{
			popupAdComp.LeftIconTexture = adDetails.LeftIconTexture;
		}
		if(adDetails != null && adDetails.RightIconTexture != null)
		{
			popupAdComp.RightIconTexture = adDetails.RightIconTexture;
		}
		if(adDetails != null)
		{
			popupAdComp.LeftURL =adDetails.LeftIconURL;
		}
		if(adDetails != null)
		{
			popupAdComp.RightURL =adDetails.RightIconURL;
		}
		
		if(isLeftOn == false)
		{
			popupAdComp.LeftIcon.SetActive(false);
		}
		if(isRightOn == false)
		{
			popupAdComp.RightIcon.SetActive(false);
		}
		
		popupAdComp.PublisherName = MoreGamesPackageName;
		popupAdComp.SetPositions();
	}
		
		
	/// <summary>
	/// Shows the popup ad.
	/// </summary>
	public void ShowPopupAd()
	{
		// Re-enables every renderer and BoxCollider under the first IntegerPopupAd found,
		// including those on its own object. Nothing happens when no popup is in the scene.
		IntegerPopupAd comp = FindObjectOfType(typeof(IntegerPopupAd)) as IntegerPopupAd;
		if(comp)
		{
			Renderer[] renderers = comp.GetComponentsInChildren<Renderer>();
			foreach (Renderer r in renderers)
			{
				r.enabled = true;
			}
			
			BoxCollider[] colliders = comp.GetComponentsInChildren<BoxCollider>();
			foreach (BoxCollider co in colliders)
			{
				co.enabled = true;
			}
		}
	}
	
	
	/// <summary>
	/// Hides the popup ad.
	/// </summary>
	public void HidePopupAd()
	{
		// Hides the popup without destroying it. Renderers on child objects are switched off while
		// the popup's own renderer stays on, and every BoxCollider, its own included, is disabled.
		IntegerPopupAd comp = FindObjectOfType(typeof(IntegerPopupAd)) as IntegerPopupAd;
        if (comp)
        {
            Renderer[] renderers = comp.GetComponentsInChildren<Renderer>();

            foreach (Renderer r in renderers)
            {
                if (r.gameObject != comp.gameObject)
                {
                    r.enabled = false;
                }

            }
            BoxCollider[] colliders = comp.GetComponentsInChildren<BoxCollider>();

            foreach (BoxCollider co in colliders)
            {
                co.enabled = false;
            }
      }
	}
	
	
	private IEnumerator NextAdDelay(float waitTime)
	{
		CanShowAd = false;
		yield return new WaitForSeconds(waitTime);
		CanShowAd = true;
	}
	
	
	/// <summary>
	/// Promos the call back.
	/// </summary>
	/// <param name='enteredCode'>
	/// Entered code.
	/// </param>
	private void PromoCallBack(string enteredCode)
	{
		// The comparison ignores case, and a null PromoCode always reports incorrect. The stored
		// code itself is the PlayerPrefs key that marks it as used, so each code unlocks only once
		// in these prefs.
		if(PromoCode != null && enteredCode.ToLower() == PromoCode.ToLower())
		{
			if(PlayerPrefs.HasKey(PromoCode))
			{
				ShowToast("PromoCode used already");
			}
			else
			{
				PromoCodeSuccess();
				PlayerPrefs.SetInt(PromoCode,1);
			}
		}
		else
		{
			ShowToast("PromoCode is incorrect..");
		}
	}
    /// <summary>
    /// Any result longer than two characters marks the game as rated, which stops ShowRating2016
    /// from opening the popup again.
    /// </summary>
    public void RateCallBack(string rateresult)        
    {
        if(rateresult.Length>2)
        {
            PlayerPrefs.SetString("rated", "true");
        }
    }

	/// <summary>
	/// Overwrites the unlock strings with runs of 1 joined by underscores: five for bikes and for
	/// characters, and sixteen with a trailing underscore for levels.
	/// </summary>
	public void PromoCodeSuccess()
	{
		PlayerPrefs.SetString("UnlockedBikes","1_1_1_1_1");
		PlayerPrefs.SetString("UnlockedCharacters","1_1_1_1_1");
		PlayerPrefs.SetString("UnlockedLevels","1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_");
	}
	
	
	void OnGUI () 
	{
     }

	
	
	
}
