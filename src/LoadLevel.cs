/*
 * Loading screen that waits two seconds, then picks the next scene each frame. It loads Menu if
 * the menu was never loaded, LevelSelection for a locked level, BikeSelection when Is_FromLC is
 * set, and otherwise the theme prefix plus levelNumber+1, so DESERT_THEME with levelNumber 2 gives
 * Theme2_Level3.
 */
using UnityEngine;

public class LoadLevel: MonoBehaviour
{
	string _themeName;
	string _loadLevelName;
	static bool load;
	public static bool Is_FromLC;
	
	void OnEnable ()
	{
		load=false;
	}
	void Start()
	{
		if(StaticVariables.currentTheme==(int)ThemeNumber.CITY_THEME)
			_themeName="Theme1_Level";
		if(StaticVariables.currentTheme==(int)ThemeNumber.DESERT_THEME)
			_themeName="Theme2_Level";
		if(StaticVariables.currentTheme==(int)ThemeNumber.FOREST_THEME)
			_themeName="Theme3_Level";

		load=false;
		
		Invoke("After",2);
		
	}

	void After()
	{
		Debug.Log("LevelName"+_loadLevelName);
		load=true;
	}
	
	void Update () 
	{
		if(load==true)
		{
			if(StaticVariables.menuLoaded==true)
			{
				if(StaticVariables.unlockedLevels[StaticVariables.currentTheme,StaticVariables.levelNumber]==1)
				{
					if(Is_FromLC)
					{
						RotateObjectByUser.fromLevelComp =true;
						_loadLevelName="BikeSelection";
					}
					else
						_loadLevelName=_themeName+(StaticVariables.levelNumber+1);
				}
				else
				{
					_loadLevelName="LevelSelection";
				}
			}
			else
			{
				Is_FromLC = false;
				_loadLevelName="Menu";
			}
				
			// The scene loads only once it is fully streamed; until then the choice is made again
			// on the next frame.
			if (Application.GetStreamProgressForLevel (_loadLevelName) == 1)
			{
				Is_FromLC = false;
				Application.LoadLevel(_loadLevelName);
			}
		}
		
	}
	
	void LoadLevelAfter()
	{
	}
}
