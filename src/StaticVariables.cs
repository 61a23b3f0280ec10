using UnityEngine;

/// <summary>
/// Global game state shared across scenes; LoadProgress reads the saved progress from PlayerPrefs.
/// </summary>
public class StaticVariables {

	public static int 	levelNumber;
	public static int 	currentTheme;
	/// <summary>
	/// Indexed [theme, level]; a value of 1 means unlocked.
	/// </summary>
	public static int[,]	unlockedLevels;
	public static bool	menuLoaded;
	public static int	coinCount;
	public static int	coinTempCount;
	public static int 	bikeNumber;
	public static int 	characterNumber;   
	public static float	gameTime;
	public static float	tempGameTime;
	public static int[] unlockedBikes;
	public static int[] unlockedCharacters;
	public static bool 	soundPlaying;
	

	/// <summary>
	/// Costs by bike index; index 0 costs nothing.
	/// </summary>
	public static int[] bikesCost=new int[]{0,2,2,6,10};
	public static int[] charCost=new int[]{0,2,2,6,10};
	public static int	zombieCount;
	
	public static bool 	checkPointCrossed;
	public static int[,] bestTime;

	public static int volume;

    /// <summary>
    /// PlayerPrefs key names for the rating flags, not the flag values.
    /// </summary>
    public static string Is_RateDone = "Is_RateDone1";

    public static string Is_RateRand = "Is_RateRand1";

   public static  string ThemeName =  string.Empty;

	/// <summary>
	/// Fills the unlock and best-time arrays from PlayerPrefs in the "_"-joined form LevelComplete
	/// writes (row by row); a first run unlocks the first level, bike and rider.
	/// </summary>
	public static void LoadProgress()
	{
		int[] levels=Load("UnlockedLevels","1",15);
		int[] times=Load("BestTime","0",15);
		unlockedLevels=new int[3,5];
		bestTime=new int[3,5];
		for(int i=0;i<15;i++)
		{
			unlockedLevels[i/5,i%5]=levels[i];
			bestTime[i/5,i%5]=times[i];
		}
		unlockedBikes=Load("UnlockedBikes","1",5);
		unlockedCharacters=Load("UnlockedCharacters","1",5);
	}

	static int[] Load(string key,string firstRun,int count)
	{
		string[] saved=PlayerPrefs.GetString(key,firstRun).Split('_');
		int[] values=new int[count];
		for(int i=0;i<count && i<saved.Length;i++)
			values[i]=int.Parse(saved[i]);
		return values;
	}

}
