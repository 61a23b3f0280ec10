/*
 * Shows the results after a finished level. It reads and updates progress kept in PlayerPrefs as
 * underscore-joined strings (the unlocked-level grid and best times, three themes by five levels),
 * adds the run's coins to the stored total and unlocks the next level. It slides the stat labels
 * in, counts the run time up, switches the shared music, schedules an ad and may show a rating
 * popup on set levels. The first completion ever shows an intro board instead and marks the game
 * as not new, which later runs check.
 */
using UnityEngine;
using System.Collections;
using System;


public class LevelComplete : MonoBehaviour {
	public GUIText _yourTime;
	public GUIText _bestTime;
	public GUIText _totalCoins;
	public GUIText _coinCount;
	public GUIText _totalLevelCoins;
	public GUIText _enemyCount;
	public GUIText rateDynamic;
	public GUITexture _nextLevel;
	public AudioClip _levelComplete;
	public GameObject ratePopUp;
	public GameObject ratePopUp1;
	public GameObject getCoinPopUp;
	public static bool canNotshowPopUp;
	string popUpShownAlready;
	
	public static bool Is_Rate;

	public static LevelComplete _instance;
	public GameObject introBoard;
	public GameObject allUielements;
	void Start () {

		_instance=this;
		int j=0;
		string[] _stUnlockedLevels=PlayerPrefs.GetString("UnlockedLevels").Split('_');

		// The three labels slide to fixed viewport heights after a one-second delay.
		iTween.MoveTo(_bestTime.gameObject,iTween.Hash("y",0.6,"time",0.5,"delay",1,"easetype","linear"));
		iTween.MoveTo(_coinCount.gameObject,iTween.Hash("y",0.496,"time",0.5,"delay",1,"easetype","linear"));
		iTween.MoveTo(_enemyCount.gameObject,iTween.Hash("y",0.421,"time",0.5,"delay",1,"easetype","linear"));
		rateDynamic.text=IntegerReadXML.RateTextDynamci;
		if(!PlayerPrefs.HasKey(MyGameprefs.Is_GameNew))
		{
			allUielements.SetActive(false);
			introBoard.SetActive(true);
		}
		else{
			allUielements.SetActive(true);
			introBoard.SetActive(false);
		// Each theme row takes the next five entries; an empty entry at a row start skips that
		// theme without advancing j, so an empty stored string skips all three rows.
		for(int i=0;i<3;i++)
		{
			if(_stUnlockedLevels[j]!=string.Empty)
			{
				for(int k=0;k<5;k++)
				{
					StaticVariables.unlockedLevels[i,k]= int.Parse(_stUnlockedLevels[j]);
					j=j+1;
				}
			}	
		}
		}
		popUpShownAlready=PlayerPrefs.GetString("PopUpShown");
		
		if(popUpShownAlready==string.Empty)
		{
			popUpShownAlready= "false";
			PlayerPrefs.SetString("PopUpShown",popUpShownAlready);
		}
		
		// The ad delay in seconds is parsed from the string IntegerReadXML holds.
		Invoke("levelCompleteAdd",float.Parse(IntegerReadXML.levelCompAddDelay));
		
		// Finishing clears checkpoint state so the next run starts at the level start with no
		// carried coins.
		StaticVariables.checkPointCrossed=false;
		StaticVariables.coinTempCount=0;
		SetBestTime();
		// A zero or absent total stores just this run's coins; otherwise they are added, e.g. 120
		// stored plus 15 gives 135.
		int _totalCoins=PlayerPrefs.GetInt("TotalCoins");
		if(_totalCoins==0)
		{
			PlayerPrefs.SetInt("TotalCoins",StaticVariables.coinCount);
			this._totalCoins.text=StaticVariables.coinCount.ToString();
		}
		else
		{
			_totalCoins+=StaticVariables.coinCount;
			PlayerPrefs.SetInt("TotalCoins",_totalCoins);
			this._totalCoins.text=_totalCoins.ToString();
		}
		// Level index 4 is the last of five in a theme, so the next-level button is hidden.
		if(StaticVariables.levelNumber==4)
		{
			_nextLevel.enabled=false;
		}
		// Unlocking is skipped when the stored string is all ones, with or without a trailing
		// underscore, and on a first completion.
		if(PlayerPrefs.GetString("UnlockedLevels")=="1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1" || PlayerPrefs.GetString("UnlockedLevels")=="1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_")
		{
			
		}
		else
		{
			if(PlayerPrefs.HasKey(MyGameprefs.Is_GameNew))
			UnlockNextLevel();
		}
		_levelComplete=Resources.Load("GhostRideParticle/levelComplete") as AudioClip; 
		GameObject.Find("AudioSource").SendMessage("ChangeSound",_levelComplete);
		
		// Padded to three digits, e.g. 7 shows as 007.
		_coinCount.text=string.Empty+string.Format("{0:000}",StaticVariables.coinCount);
		_enemyCount.text=string.Empty+string.Format("{0:000}",StaticVariables.zombieCount);
		StartCoroutine("SetTime");
		ratePopUp.SetActive(false);
		ratePopUp1.SetActive(false);
		getCoinPopUp.SetActive(false);
		// Until a ratingIsDone key exists, the rating popup appears on one level per theme:
		// zero-based level 2 for city and forest, level 1 for desert.
		if(!PlayerPrefs.HasKey("ratingIsDone"))
		{
		
		if(StaticVariables.currentTheme==(int)ThemeNumber.CITY_THEME && StaticVariables.levelNumber==2)
		{			
			ratePopUp.SetActive(true);
		}
		else if(StaticVariables.currentTheme==(int)ThemeNumber.DESERT_THEME && StaticVariables.levelNumber==1)
		{
			ratePopUp.SetActive(true);
		}
		else if(StaticVariables.currentTheme==(int)ThemeNumber.FOREST_THEME && StaticVariables.levelNumber==2)
		{
			ratePopUp.SetActive(true);
		}
		
		}
		
		SetFontSize();
		if(!PlayerPrefs.HasKey(MyGameprefs.Is_GameNew))
		{
			// Written last so every check earlier in this Start, SetBestTime included, still sees
			// the first run as new.
			PlayerPrefs.SetString(MyGameprefs.Is_GameNew,"false");
		}
	}
	void MakeTrue()
	{
		_bestTime.gameObject.SetActive(true);
		_coinCount.gameObject.SetActive(true);
		_enemyCount.gameObject.SetActive(true);
	}
	
	public void NativeUnlockAllLevels()
	{

	}
	
	
	public void NativeUnlockAllBikes()
	{
		
	}
	
	void levelCompleteAdd()
	{
		
		print ("add Showing in LC");
		IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}
	private void SetBestTime()
	{
		// A first completion keeps no best time.
		if(!PlayerPrefs.HasKey(MyGameprefs.Is_GameNew))
			return;
		else
		{
		int _tempBestTime=StaticVariables.bestTime[StaticVariables.currentTheme,StaticVariables.levelNumber];
		// A stored zero means unset. A stored 80 against a run of 95 shows 1:20; a run of 70 saves
		// 70 and rewrites the whole grid as fifteen values, each followed by "_".
		if(_tempBestTime<StaticVariables.gameTime && _tempBestTime!=0)
		{
			_bestTime.text=SetTimrFormat(_tempBestTime);
		}
		else
		{
			StaticVariables.bestTime[StaticVariables.currentTheme,StaticVariables.levelNumber]=Convert.ToInt32(StaticVariables.gameTime);
			_bestTime.text=SetTimrFormat(StaticVariables.gameTime);
			string _bestTiemeData=string.Empty;
			for(int i=0;i<3;i++)
			{
				for(int j=0;j<5;j++)
				{
					_bestTiemeData=_bestTiemeData+StaticVariables.bestTime[i,j]+"_";
				
				}
								
			}
			Debug.Log("BestimeData"+_bestTiemeData);
			PlayerPrefs.SetString("BestTime",_bestTiemeData);
		}
		}
	
	}
	private IEnumerator SetTime()
	{
		// Counts the shown time from 0 up to gameTime inclusive, waiting at least 0.01 s (and at
		// least a frame) per step.
		for(int i=0;i<=StaticVariables.gameTime;i++)
		{
			_yourTime.text=SetTimrFormat(i);
			yield return new WaitForSeconds(0.01f);
		}
	
	}
	private void SetFontSize()
	{
		// Sizes scale with screen width: at 1024 pixels they are 32, 20, 20, 16 and 16.
		_yourTime.fontSize=Convert.ToInt32(Screen.width/32);
		_bestTime.fontSize=Convert.ToInt32(Screen.width/51.2f);	
		_totalCoins.fontSize=Convert.ToInt32(Screen.width/51.2f);	
		_coinCount.fontSize=Convert.ToInt32(Screen.width/64);	
		_enemyCount.fontSize=Convert.ToInt32(Screen.width/64);	
	}
	private string SetTimrFormat(float _time)
	{
		float _mins=Mathf.Floor(_time/60);
		float _secs=Mathf.Floor(_time%60);
		return string.Format("{0:0}:{1:00}",_mins,_secs);
		
	}
	void UnlockNextLevel()
	{
		string _strUnlockedLevels=string.Empty;
		int lvlNo=0;
		// Inside a theme this unlocks the next level; after the fifth it unlocks the first level
		// of the next theme, except after forest, which has no successor. For example, city level
		// 4 sets [1,0].
		if(StaticVariables.levelNumber<4)
		{
		lvlNo=StaticVariables.levelNumber+1;	
		StaticVariables.unlockedLevels[StaticVariables.currentTheme,lvlNo]=1;
		}
		else if(StaticVariables.currentTheme!=(int)ThemeNumber.FOREST_THEME)
		{
		lvlNo=StaticVariables.currentTheme+1;	
		StaticVariables.unlockedLevels[lvlNo,0]=1;

		}
		for(int i=0;i<3;i++)
		{
			for(int j=0;j<5;j++)
			{
				_strUnlockedLevels=_strUnlockedLevels+StaticVariables.unlockedLevels[i,j]+"_";
				// Saved on every step, so the final write holds all fifteen entries.
				PlayerPrefs.SetString("UnlockedLevels",_strUnlockedLevels);
			}	
		}
		
	}
	
	
	
	public void OnRateClick()
	{
		// Marks the popup as shown, then opens the rating page.
		popUpShownAlready="true";
		Is_Rate=false;
		PlayerPrefs.SetString("PopUpShown",popUpShownAlready);
		ratePopUp.SetActive(false);

		Debug.Log("Rate Clicked");
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + "com.example.ghostride3d&hl=en");

	}
	public void OnCancelClick()
	{
		Is_Rate=false;
		ratePopUp.SetActive(false);
		// Cancel and Later both hide the popup and set canNotshowPopUp without touching
		// PopUpShown.
		canNotshowPopUp=true;
		Debug.Log("Cancel Clicked");

	}
	public void OnLaterClick()
	{
		Is_Rate=false;
		canNotshowPopUp=true;
		ratePopUp.SetActive(false);
		Debug.Log("Later Clicked");
	}
}
