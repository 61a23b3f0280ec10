using UnityEngine;

/// <summary>
/// The scene the editor was left from ("createdlevel", "NormalLevelCompleted") and the creator
/// name the create screen took.
/// </summary>
public class NewLvlCompleteUsercreating : MonoBehaviour {

	public static string prevScene = string.Empty;
	public static string NameString = string.Empty;
}
