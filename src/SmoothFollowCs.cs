using UnityEngine;

/// <summary>
/// The editor's test-ride camera: follows the test bike.
/// </summary>
public class SmoothFollowCs : MonoBehaviour {
}
