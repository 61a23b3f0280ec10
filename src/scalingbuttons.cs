using UnityEngine;

/// <summary>
/// Unity creates MonoBehaviours itself, so this constructor should stay empty.
/// </summary>
public class Scalingbuttons : MonoBehaviour {

	// Use this for initialization
	public Scalingbuttons()
    {
    
    }
}
