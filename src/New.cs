using UnityEngine;

/// <summary>
/// Empty component; attaching it to a GameObject adds no behaviour.
/// </summary>
public class New : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
