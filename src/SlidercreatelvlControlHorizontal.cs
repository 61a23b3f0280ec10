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
		SliderControlHorizontal.Fill(items, LevelParser.CreatedKey);
	}
}
