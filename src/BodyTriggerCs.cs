using UnityEngine;

/// <summary>
/// On the test bike's body: says when the body has reached the finish.
/// </summary>
public class BodyTriggerCs : MonoBehaviour {

	public static bool EditorlevelComplete;
	public static bool Islevelcompleted;
}
