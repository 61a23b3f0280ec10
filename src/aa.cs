using UnityEngine;

/// <summary>
/// Start and Update are both empty, so this component has no effect.
/// </summary>
public class aa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
