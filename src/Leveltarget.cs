using UnityEngine;

/// <summary>
/// The editor test ride's clock and level targets: the level's score and the seconds its time bonus
/// asks for, and the seconds the ride has taken, which stand while the level is completed.
/// </summary>
public class Leveltarget : MonoBehaviour {

	public static int roundedRestSeconds;
	public static int Scoretoassign;
	public static int Timetoassign;
	public static bool isreset;

	public int levelScore = 1000;
	public int levelTime = 60;
	static float seconds;

	void Start () {
		Scoretoassign = levelScore;
		Timetoassign = levelTime;
		// A level played again after its complete screen starts from the beginning.
		if (isreset) {
			isreset = false;
			BodyTriggerCs.Islevelcompleted = false;
		}
		ResetTimer();
	}

	void Update () {
		if (!BodyTriggerCs.Islevelcompleted) {
			seconds += Time.deltaTime;
			roundedRestSeconds = Mathf.RoundToInt(seconds);
		}
	}

	public static void ResetTimer () {
		seconds = 0;
		roundedRestSeconds = 0;
	}
}
