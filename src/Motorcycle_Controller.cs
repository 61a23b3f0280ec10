using UnityEngine;

/// <summary>
/// Drives the editor's test bike; score counts its flips, crash is set when it falls.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {

	public static int score;
	public static bool crash;
}
