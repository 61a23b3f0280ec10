using UnityEngine;

/// <summary>
/// The download screen's list: the codes of the levels fetched from the level server, newest first.
/// </summary>
public class SliderControlHorizontal : MonoBehaviour {

	public static SliderControlHorizontal mee;
	public GUIText[] items;

	void Awake () {
		mee = this;
	}

	public void setDownloadedItems () {
		Fill(items, LevelParser.DownloadedKey);
	}

	/// <summary>
	/// Shows the "_"-joined codes kept under key in the list's texts.
	/// </summary>
	public static void Fill (GUIText[] items, string key) {
		string[] codes = PlayerPrefs.GetString(key).Split('_');
		for (int i = 0; i < items.Length; i++) {
			items[i].text = string.Empty;
			if (i < codes.Length) {
				items[i].text = codes[i];
			}
		}
	}
}
