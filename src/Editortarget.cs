using UnityEngine;

/// <summary>
/// The editor's pause state: while paused, the editor's buttons are ignored.
/// </summary>
public class Editortarget : MonoBehaviour {

	public static bool ispaused;
}
