using System.Collections;
using System.Xml;
using UnityEngine;

/// <summary>
/// Icons and links of the popup ad, as the ad config gives them.
/// </summary>
public class AdDetails {
	public Texture2D LeftIconTexture;
	public Texture2D RightIconTexture;
	public string LeftIconURL;
	public string RightIconURL;
}

/// <summary>
/// Reads the ad config: from AdIDs.XML_Url, else AdIDs.Backup_XML_Url, else the local text file
/// AdIDs.Resources_XML_FileName. Each child of the entry whose id is AdIDs.Xml_ID is stored in
/// PlayerPrefs under its own element name, which for AdIDs' values is AdIDs' key constant.
/// </summary>
public class IntegerReadXML : MonoBehaviour {

	[HideInInspector]
	public string GameObjName;
	/// <summary>
	/// Game states (as numbers) that show an AdMob, Appodeal or popup ad, e.g. "3,7".
	/// </summary>
	[HideInInspector]
	public string AdmobXmlData = string.Empty;
	[HideInInspector]
	public string AppodealData = string.Empty;
	[HideInInspector]
	public string PopupAdData = string.Empty;
	[HideInInspector]
	public bool IsMenuAdOn;
	[HideInInspector]
	public bool CanShowAd = true;
	[HideInInspector]
	public bool NeedMoreGames;
	[HideInInspector]
	public string PublisherName = string.Empty;
	[HideInInspector]
	public string MoreGamesPackageName = string.Empty;
	/// <summary>
	/// Only the ad config sets it; with none (or an empty one) configured it stays null.
	/// </summary>
	[HideInInspector]
	public string PromoCode;
	[HideInInspector]
	public AdDetails PopupAdDetails = new AdDetails();

	public static string RateTextDynamci = string.Empty;
	public static string levelCompAddDelay = "0";

	/// <summary>
	/// Fills AdIDs' statics from PlayerPrefs; a missing key keeps today's value.
	/// </summary>
	public static void GetAdDetails()
	{
		AdIDs.Admob_ID = PlayerPrefs.GetString(AdIDs.ADMOB, AdIDs.Admob_ID);
		AdIDs.AppodealKey = PlayerPrefs.GetString(AdIDs.APPODEAL, AdIDs.AppodealKey);
		AdIDs.XML_Url = PlayerPrefs.GetString(AdIDs.XML_LINK, AdIDs.XML_Url);
		AdIDs.Backup_XML_Url = PlayerPrefs.GetString(AdIDs.BACKUP_XML_LINK, AdIDs.Backup_XML_Url);
		AdIDs.Resources_XML_FileName = PlayerPrefs.GetString(AdIDs.RESOURCES_XML, AdIDs.Resources_XML_FileName);
		AdIDs.Xml_ID = int.Parse(PlayerPrefs.GetString(AdIDs.XML_ID_PREF, AdIDs.Xml_ID.ToString()));
		AdIDs.IsPortraitGame = bool.Parse(PlayerPrefs.GetString(AdIDs.IS_PORTRAIT, AdIDs.IsPortraitGame.ToString()));
		AdIDs.NextLevel = PlayerPrefs.GetString(AdIDs.NEXT_LEVEL, AdIDs.NextLevel);
		AdIDs.NextLevelLoadTime = float.Parse(PlayerPrefs.GetString(AdIDs.NEXT_LEVEL_LOADTIME, AdIDs.NextLevelLoadTime.ToString()));
		AdIDs.AdDelayTime = int.Parse(PlayerPrefs.GetString(AdIDs.AD_DELAY_TIME, AdIDs.AdDelayTime.ToString()));
		AdIDs.ClientID = PlayerPrefs.GetString(AdIDs.PLAYGAMESERVICES_ID, AdIDs.ClientID);
		AdIDs.LeaderBoardID = PlayerPrefs.GetString(AdIDs.LEADERBOARD_ID, AdIDs.LeaderBoardID);
		AdIDs.GameUrl = PlayerPrefs.GetString(AdIDs.GAME_URL, AdIDs.GameUrl);
		AdIDs.GameName = PlayerPrefs.GetString(AdIDs.GAME_NAME, AdIDs.GameName);
		AdIDs.GameCaption = PlayerPrefs.GetString(AdIDs.GAME_CAPTION, AdIDs.GameCaption);
		AdIDs.IconURL = PlayerPrefs.GetString(AdIDs.GAME_ICON_URL, AdIDs.IconURL);
		AdIDs.Description = PlayerPrefs.GetString(AdIDs.GAME_DESCRIPTION, AdIDs.Description);
		AdIDs.GamePackageName = PlayerPrefs.GetString(AdIDs.GAME_PACKAGE_NAME, AdIDs.GamePackageName);
		AdIDs.GoogleIABKey = PlayerPrefs.GetString(AdIDs.INAPPBILLING_KEY, AdIDs.GoogleIABKey);
	}

	/// <summary>
	/// Loads the config, keeps its values and, on a later session, goes on to the next level.
	/// </summary>
	public IEnumerator LoadXMLData()
	{
		string xmlText = null;
		foreach(string url in new string[]{AdIDs.XML_Url, AdIDs.Backup_XML_Url})
		{
			WWW www = new WWW(url);
			yield return www;
			if(www.error == null && www.text.Length > 0)
			{
				xmlText = www.text;
				break;
			}
			Debug.Log("Ad config not read from " + url + " : " + www.error);
		}
		if(xmlText == null)
		{
			TextAsset local = Resources.Load(AdIDs.Resources_XML_FileName, typeof(TextAsset)) as TextAsset;
			if(local != null)
			{
				xmlText = local.text;
			}
		}
		if(xmlText != null)
		{
			ReadConfig(xmlText);
		}
		if(PlayerPrefs.HasKey("firstsessionCount"))
		{
			StartCoroutine(LoadNextLevel(AdIDs.NextLevelLoadTime));
		}
		else
		{
			PlayerPrefs.SetInt("firstsessionCount", 1);
		}
	}

	void ReadConfig(string xmlText)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(xmlText);
		foreach(XmlElement entry in doc.DocumentElement.ChildNodes)
		{
			if(entry.GetAttribute("id") != AdIDs.Xml_ID.ToString())
			{
				continue;
			}
			foreach(XmlNode value in entry.ChildNodes)
			{
				if(value is XmlElement)
				{
					PlayerPrefs.SetString(value.Name, value.InnerText.Trim());
				}
			}
			Debug.Log("Ad config read for id " + AdIDs.Xml_ID);
		}
		GetAdDetails();
		AdmobXmlData = PlayerPrefs.GetString("AdmobStates");
		AppodealData = PlayerPrefs.GetString("AppodealStates");
		PopupAdData = PlayerPrefs.GetString("PopupAdStates");
		IsMenuAdOn = PlayerPrefs.GetString("MenuAd") == "true";
		NeedMoreGames = PlayerPrefs.GetString("NeedMoreGames") == "true";
		PublisherName = PlayerPrefs.GetString("PublisherName");
		MoreGamesPackageName = PlayerPrefs.GetString("MoreGamesPackageName");
		PromoCode = null;
		if(PlayerPrefs.GetString("PromoCode") != string.Empty)
		{
			PromoCode = PlayerPrefs.GetString("PromoCode");
		}
		RateTextDynamci = PlayerPrefs.GetString("RateText");
		levelCompAddDelay = PlayerPrefs.GetString("LevelCompleteAdDelay", levelCompAddDelay);
		PopupAdDetails.LeftIconURL = PlayerPrefs.GetString("LeftIconURL");
		PopupAdDetails.RightIconURL = PlayerPrefs.GetString("RightIconURL");
		IntegerMoreGames moreGames = GetComponent<IntegerMoreGames>();
		if(moreGames != null)
		{
			moreGames.GameObjName = GameObjName;
			moreGames.MoreGamesURL = PlayerPrefs.GetString("MoreGamesURL");
			moreGames.ExitPageURL = PlayerPrefs.GetString("ExitPageURL");
		}
	}

	/// <summary>
	/// Waits, then opens AdIDs.NextLevel.
	/// </summary>
	public IEnumerator LoadNextLevel(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(AdIDs.NextLevel);
	}

	public bool IsInternetAvailable()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public void ShowGplus()
	{
		GetComponent<IntegerMoreGames>().ShowGplus();
	}

	public void HideGplus()
	{
		GetComponent<IntegerMoreGames>().HideGplus();
	}

	public void ShowMoreGames()
	{
		GetComponent<IntegerMoreGames>().ShowMoreGames();
	}

	public void Share()
	{
		GetComponent<IntegerMoreGames>().Share();
	}

	public void ShowPromoPopup(string description)
	{
		GetComponent<IntegerMoreGames>().ShowPromoPopup(description);
	}

	public void ShowToast(string message)
	{
		GetComponent<IntegerMoreGames>().ShowToast(message);
	}
}
