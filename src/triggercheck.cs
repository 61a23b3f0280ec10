using UnityEngine;

/// <summary>
/// Keeps the test ride's respawn point (zero when there is none).
/// </summary>
public class triggercheck : MonoBehaviour {

	public static Vector3 savepos;
}
