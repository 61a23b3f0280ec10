/*
 * Holds the game's ad, configuration and store settings as public static values, each beside a
 * constant string naming its setting. Most statics start with defaults, while Admob_ID and
 * AppodealKey start null. GetAllIDs hands off to IntegerReadXML.GetAdDetails;
 * IntegerAdsManager.Awake calls it before its Start reads Admob_ID and GameName.
 */
using UnityEngine;

public class AdIDs : MonoBehaviour {

	//  Admob IDs	
	public static string Admob_ID;
	public const string ADMOB = "AdmobID";

	// Appodeal ID
	public static string AppodealKey;
	public const string APPODEAL = "AppodealKey";
	
	//Xml URL	
	public static string XML_Url = "https://s3-us-west-2.amazonaws.com/xmlconfig/allcomman.xml";
	public const  string XML_LINK = "XmlUrl";	

	//Backup Xml URL
	public static string Backup_XML_Url  = "http://backup.example/mg/allcomman.xml";
	public const  string BACKUP_XML_LINK = "BackUpXmlUrl";	
		
	//Local XmL File Name
	public static string Resources_XML_FileName = "allcomman";
	public const string RESOURCES_XML = "LocalXmlFileName";
	
	//Xml ID
	public static int Xml_ID = 2;
	public const string XML_ID_PREF = "XmlID";

	//Game Portrait	
	public static bool IsPortraitGame = true;
	public const string IS_PORTRAIT = "IsPortraitGame";
	
	public const string NEXT_LEVEL = "NextLevel";
	public static string NextLevel = "Menu";
	
	public const string NEXT_LEVEL_LOADTIME = "LevelLoadTime";
	public static float NextLevelLoadTime = 0.5f;
	
	public const string AD_DELAY_TIME = "AdDelayTime";
	/// <summary>
	/// Seconds added to IntegerAdsManager.adshowenAt before ShowAd allows another ad. It is an int,
	/// so the delay is a whole number of seconds.
	/// </summary>
	public static int AdDelayTime = 60;
	
	public const string PLAYGAMESERVICES_ID= "ClientID";
    public const string LEADERBOARD_ID = "LeaderBoardID";
	public static string ClientID = "YOUR_PLAY_GAMES_CLIENT_ID";
    public static string LeaderBoardID = "YOUR_LEADERBOARD_ID";
	
	public const string GAME_URL = "MarketLink";
	public static string GameUrl =string.Empty;
	public const string GAME_NAME = "GameName";
	public static string GameName=string.Empty;
	public const string GAME_CAPTION = "GameCaption";
	public static string GameCaption=string.Empty;
	public const string GAME_ICON_URL = "GameIconURL";
	public static string IconURL=string.Empty;
	public const string GAME_DESCRIPTION = "GameDescription";
	public static string Description=string.Empty;
	public const string GAME_PACKAGE_NAME = "GamePackageName";
    /// <summary>
    /// Sent as the query value of the one-time install report in IntegerAdsManager.
    /// </summary>
    public static string GamePackageName = "com.timuzsolutions.archery3d";
    public const string INAPPBILLING_KEY = "GoogleIABKey";
    public static string GoogleIABKey = "YOUR_GOOGLE_IAB_PUBLIC_KEY";
		
	/// <summary>
	/// Queries for all IDs
	/// </summary>
	public static void GetAllIDs()
	{
		IntegerReadXML.GetAdDetails(); //Gets the details from the local PlayerPref.	
	}
}
