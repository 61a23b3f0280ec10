using System.Collections;
using UnityEngine;

/// <summary>
/// Reads the level server's list once the game starts: the daily challenge's level code ("" when
/// there is none).
/// </summary>
public class MironoJsonListParser : MonoBehaviour {

	public static string dailyChallengelevelName = string.Empty;

	IEnumerator Start () {
		WWW www = new WWW(PlayerPrefs.GetString(LevelParser.ServerKey) + "/list");
		yield return www;
		if (www.error != null) {
			print("Level list not read: " + www.error);
			yield break;
		}
		string key = "\"daily\":\"";
		int from = www.text.IndexOf(key) + key.Length;
		dailyChallengelevelName = www.text.Substring(from, www.text.IndexOf('"', from) - from);
		LevelParser.dialychallenge = dailyChallengelevelName.Length > 2;
	}
}
