using UnityEngine;

/// <summary>
/// The create screen's list: the codes of the levels this player published, newest first.
/// </summary>
public class SlidercreatelvlControlHorizontal : MonoBehaviour {

	public static SlidercreatelvlControlHorizontal mee;
	public GUIText[] items;

	void Awake () {
		mee = this;
	}

	public void setCreatedItems () {
		string[] codes = PlayerPrefs.GetString(LevelParser.CreatedKey).Split('_');
		for (int i = 0; i < items.Length; i++) {
			items[i].text = i < codes.Length ? codes[i] : string.Empty;
		}
	}
}
