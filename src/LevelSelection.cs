/*
 * Drives the level selection screen. It shows or hides lock objects from
 * StaticVariables.unlockedLevels, slides six level images between two pages of three with iTween,
 * and decides when to show the unlock-all popups. SetLocks needs StaticVariables.LoadProgress to
 * have filled unlockedLevels first. NextLevels and PrevLevels each call SetLocks again before
 * hiding the lock textures of the page they move away.
 */
using UnityEngine;
using System;

public class LevelSelection: MonoBehaviour{
	
	public GameObject[]_locksNew;
	public GUITexture[]	_locks;
	public GUITexture[]	_levelNames;
	public GUITexture[]	_targetLevelsImages;
	public Texture[]	_T1Images;
	public Texture[]	_T2Images;
	public Texture[]	_T3Images;
	public GUITexture _prev;
	public GUITexture _next;
	public GUITexture unlockAllSidePopUp;
	
	public GUIText[] _text;
	
	public GameObject middlePopUp;
	
	/// <summary>
	/// Static, so it counts Start calls across scene loads. Values 0, 1 and 2 just increment; at 3
	/// it resets and the middle popup is shown, so the popup appears on every fourth visit while
	/// levels remain locked.
	/// </summary>
	static int loadedTimes=0;
	

	void Start ()
	{
		SetLocks();
		SetFontSize();
		middlePopUp.SetActive(false);
		
		iTween.ColorFrom(unlockAllSidePopUp.gameObject,iTween.Hash("a",0.2,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		
		// The side popup is hidden, and the counter left alone, only when the saved UnlockedLevels
		// string equals the all-ones form, with or without a trailing underscore.
		if(PlayerPrefs.GetString("UnlockedLevels")=="1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1" || PlayerPrefs.GetString("UnlockedLevels")=="1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_")
		{
			unlockAllSidePopUp.enabled=false;
			return;
		}
		else
		{
			if(loadedTimes<3)
			{	
				loadedTimes++;
			}
			else
			{
				loadedTimes=0;
				if(!(PlayerPrefs.GetString("UnlockedLevels")=="1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1" || PlayerPrefs.GetString("UnlockedLevels")=="1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_" ))
				{
					middlePopUp.SetActive(true);
				}
			}
		}
		print("workingggggggggggggggggggg");
	}
	
	void SetLevelImages()
	{
		for(int i=0;i<6;i++)
		{
			if(StaticVariables.currentTheme==(int)ThemeNumber.CITY_THEME)
			{
				_targetLevelsImages[i].texture=_T1Images[i];
			}
			if(StaticVariables.currentTheme==(int)ThemeNumber.DESERT_THEME)
			{
				_targetLevelsImages[i].texture=_T2Images[i];
			}
			if(StaticVariables.currentTheme==(int)ThemeNumber.FOREST_THEME)
			{
				_targetLevelsImages[i].texture=_T3Images[i];
			}
		}
	}
	
	public static int unlockedLevelCount=0;
	
	/// <summary>
	/// Walks unlockedLevels as 3 themes by 5 levels, so _locksNew needs 15 entries in that order,
	/// for example theme 1 level 2 is index 7. unlockedLevelCount is reset and counts the unlocked levels.
	/// </summary>
	public void SetLocks()
	{
		unlockedLevelCount=0;
		int u=0;
		for(int th=0 ;th<3; th++)
		{
			for(int lvl=0 ;lvl<5; lvl++)
			{
				if(StaticVariables.unlockedLevels[th,lvl]==1)
				{
					_locksNew[u].SetActive(false);
					unlockedLevelCount+=1;
					print("mm :"+unlockedLevelCount);
				}
				else
				{
					_locksNew[u].SetActive(true);
				}
				u++;
			}
		}
	}
	
	public static void CheckLevelUnlockStatus()
	{
		// If the level is locked, nothing happens. currentTheme must be 0 to 2 and levelNumber 0
		// to 4 to index the 3 by 5 array.
		if(StaticVariables.unlockedLevels[StaticVariables.currentTheme,StaticVariables.levelNumber]==1)
		{
			Application.LoadLevel("LoadingScene");
		}
	}
	
	void SetFontSize()
	{
		for(int i=0;i<_text.Length ;i++)
		{
			// Screen.width / 40 is integer division, so a screen 1280 pixels wide gives size 32.
			_text[i].fontSize=Convert.ToInt32(Screen.width/40);
		}
	}
	
	public  void NextLevels()
	{
		for(int i=0;i<3;i++)
		{
			_levelNames[i].enabled=false; ;
			iTween.MoveTo(_targetLevelsImages[i].gameObject,iTween.Hash("y",-0.3f,"time",0.5f,"easeType",iTween.EaseType.linear,"delay",i*0.1f));
		}
		
		SetLocks();
		for(int i=0;i<3;i++)
		{
			_locks[i].enabled=false; ;
		}
			
		// Image 3 starts disabled, so names 3 and 4 are turned on here only on the first switch to
		// the second page.
		if(_targetLevelsImages[3].enabled==false)
		{
			_levelNames[3].enabled=true;
			_levelNames[4].enabled=true;
		}
		
		for(int i=3;i<6;i++)
		{
			_targetLevelsImages[i].enabled=true;
			// A delay of 0.1*i-0.3 gives 0, 0.1 and 0.2 seconds for images 3 to 5, matching the
			// stagger of the first group.
			iTween.MoveTo(_targetLevelsImages[i].gameObject,iTween.Hash("y",0.3f,"delay",0.1f*i-0.3f));
		}
		
		_prev.enabled=true;
		_next.enabled=false;
	}
	
	public  void PrevLevels()
	{
		for(int i=0;i<3;i++)
		{
			_levelNames[i].enabled=true;
			_targetLevelsImages[i].enabled=true;
			iTween.MoveTo(_targetLevelsImages[i].gameObject,iTween.Hash("y",0.3f,"delay",i*0.1f));
		}
		
		for(int i=3;i<6;i++)
		{
			iTween.MoveTo(_targetLevelsImages[i].gameObject,iTween.Hash("y",1.3f,"time",0.5f,"easeType",iTween.EaseType.linear,"delay",i*0.1f-0.3f));
		}
		
		SetLocks();
		// SetLocks refreshes _locksNew, and then lock textures 3 and 4 of the second page are
		// hidden while it slides away.
		_locks[3].enabled=false;
		_locks[4].enabled=false;
		
		_prev.enabled=false;
		_next.enabled=true;
	}
	
	void OnClosePopUp()
	{
		middlePopUp.SetActive(false);
	}
}
