using UnityEngine;

/// <summary>
/// The editor's edit-mode camera.
/// </summary>
public class MainCamera : MonoBehaviour {
}
