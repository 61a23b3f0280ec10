using UnityEngine;

/// <summary>
/// The finish of an editor level: set once the bike has gone through it.
/// </summary>
public class Finishblast : MonoBehaviour {

	public static bool isfinished;
}
