using UnityEngine;

/// <summary>
/// The editor test ride's clock and level targets.
/// </summary>
public class Leveltarget : MonoBehaviour {

	public static int roundedRestSeconds;
	public static int Scoretoassign;
	public static int Timetoassign;
	public static bool isreset;

	public static void ResetTimer () {
		roundedRestSeconds = 0;
	}
}
