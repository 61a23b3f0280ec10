using UnityEngine;

/// <summary>
/// On the test bike's body: reaching the finish completes the level. A level scene shows its
/// NewLvlComplete; the editor turns to its complete set and camera and opens Levelcomplete on
/// "Levelcompleteobj", as Levelcomplete's own retry undoes.
/// </summary>
public class BodyTriggerCs : MonoBehaviour {

	public static bool EditorlevelComplete;
	public static bool Islevelcompleted;

	void OnTriggerEnter (Collider other) {
		if (other.name != "LevelComplete_End" || Islevelcompleted) {
			return;
		}
		Islevelcompleted = true;
		NewLvlComplete newlevelcomplete = (NewLvlComplete)FindObjectOfType(typeof(NewLvlComplete));
		if (newlevelcomplete != null) {
			newlevelcomplete.enabled = true;
			return;
		}
		EditorlevelComplete = true;
		foreach (Transform child in GameObject.Find("Controls").transform) {
			child.guiTexture.enabled = false;
		}
		GameObject.Find("Camera").GetComponent<Camera>().enabled = false;
		GameObject.Find("Completecamera").GetComponent<Camera>().enabled = true;
		GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled = true;
		GameObject.Find("Levelcompletesetup").transform.position = GameObject.Find("Completecamera").transform.position + Vector3.forward * 10f;
		GameObject.Find("Levelcompleteobj").transform.position = Vector3.zero;
		GameObject.Find("Levelcompleteobj").AddComponent<Levelcomplete>();
	}
}
