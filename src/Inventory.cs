using UnityEngine;

/// <summary>
/// The editor's parts inventory; hidden while a test ride runs.
/// </summary>
public class Inventory : MonoBehaviour {

	public static bool IsTestingModeEnabled;
}
