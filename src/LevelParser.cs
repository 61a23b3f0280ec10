using System.Collections;
using UnityEngine;

/// <summary>
/// The level store client, on a kept object that also shows the daily challenge's timer text.
/// The level server's address is the PlayerPrefs setting ServerKey. Its answers:
/// POST /levels (fields creator, theme, distance, objects) gives the new level's code;
/// GET /levels/CODE gives the level as four lines (theme, distance, creator, objects), where the
/// objects are "name|x|y|z|rx|ry|rz" joined by ';'; GET /list gives {"daily":"CODE","levels":[...]}.
/// </summary>
public class LevelParser : MonoBehaviour {

	public const string ServerKey = "LevelServer";
	public const string DownloadedKey = "Downloadedlevels";
	public const string CreatedKey = "Createdlevels";

	public static LevelParser mee;
	public static GUIText displaytimer;
	/// <summary>
	/// Set while a level is being fetched.
	/// </summary>
	public static bool startime;
	/// <summary>
	/// Set once the level server names a daily challenge.
	/// </summary>
	public static bool dialychallenge;
	private static string[] levelobjects = new string[0];

	void Awake () {
		mee = this;
		displaytimer = guiText;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Fetches the level saved under code and opens it in the editor; an unknown code only says so.
	/// The flag (false from every caller) changes nothing.
	/// </summary>
	public void getLevelDataAt (string code, bool flag) {
		StartCoroutine(getLevel(code));
	}

	IEnumerator getLevel (string code) {
		startime = true;
		WWW www = new WWW(PlayerPrefs.GetString(ServerKey) + "/levels/" + WWW.EscapeURL(code));
		yield return www;
		startime = false;
		if (www.error != null) {
			print("Level " + code + " not fetched: " + www.error);
			IntegerAdsManager.Instance.ShowToast("No level with the code " + code);
			yield break;
		}
		string[] lines = www.text.Split('\n');
		Menu.skyboxnumber = int.Parse(lines[0]);
		Menu.lvldistance = int.Parse(lines[1]);
		NewLvlCompleteUsercreating.NameString = lines[2];
		levelobjects = lines[3].Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
		Remember(DownloadedKey, code);
		prevCreated.lvledit = true;
		loading.levelname = "LevelEditor";
		Application.LoadLevel("Loading");
	}

	/// <summary>
	/// Places the fetched level's objects in the editor scene, in place of the new level's own parts.
	/// </summary>
	public static void loadMyObjectsAfterSceneLoad () {
		foreach (GameObject part in GameObject.FindGameObjectsWithTag("Inventory")) {
			Destroy(part);
		}
		foreach (string part in levelobjects) {
			string[] v = part.Split('|');
			GameObject obj = (GameObject)Instantiate(Resources.Load(v[0], typeof(GameObject)), new Vector3(float.Parse(v[1]), float.Parse(v[2]), float.Parse(v[3])), Quaternion.Euler(float.Parse(v[4]), float.Parse(v[5]), float.Parse(v[6])));
			obj.name = v[0];
		}
	}

	/// <summary>
	/// Sends the editor's level (its objects tagged "Inventory", theme, distance and creator) to the
	/// level server and shows the code it is saved under in "lvlcode" on the publish pop-up. The flag
	/// (false from every caller) changes nothing.
	/// </summary>
	public void saveToServer (bool flag) {
		StartCoroutine(saveLevel());
	}

	IEnumerator saveLevel () {
		string objects = string.Empty;
		foreach (GameObject part in GameObject.FindGameObjectsWithTag("Inventory")) {
			Vector3 p = part.transform.position;
			Vector3 r = part.transform.eulerAngles;
			objects += part.name.Replace("(Clone)", "") + "|" + p.x + "|" + p.y + "|" + p.z + "|" + r.x + "|" + r.y + "|" + r.z + ";";
		}
		WWWForm form = new WWWForm();
		form.AddField("creator", NewLvlCompleteUsercreating.NameString);
		form.AddField("theme", Menu.skyboxnumber);
		form.AddField("distance", Menu.lvldistance);
		form.AddField("objects", objects);
		WWW www = new WWW(PlayerPrefs.GetString(ServerKey) + "/levels", form);
		yield return www;
		if (www.error != null) {
			print("Level not saved: " + www.error);
			GameObject.Find("lvlcode").guiText.text = "Not saved";
			yield break;
		}
		GameObject.Find("lvlcode").guiText.text = www.text;
		GameObject.Find("spublish").guiTexture.enabled = true;
		iTween.MoveTo(GameObject.Find("publishsuccses"), iTween.Hash("y", 0.5f, "time", 0.5f, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("lvlcode"), iTween.Hash("y", 0.5f, "time", 0.5f, "easetype", "easeOutExpo"));
		Remember(CreatedKey, www.text);
	}

	/// <summary>
	/// Adds a code to the "_"-joined list kept under key, newest first.
	/// </summary>
	void Remember (string key, string code) {
		string list = PlayerPrefs.GetString(key);
		if (System.Array.IndexOf(list.Split('_'), code) < 0) {
			if (list == string.Empty) {
				PlayerPrefs.SetString(key, code);
			} else {
				PlayerPrefs.SetString(key, code + "_" + list);
			}
		}
	}

	public static void shareMyLevelCode (string code) {
		using (AndroidJavaClass share = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) {
			share.CallStatic("nativeshare", AdIDs.GameUrl, AdIDs.GameName + "\nPlay my level, code " + code);
		}
	}
}
