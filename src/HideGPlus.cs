/*
 * Calls HideGplus on the IntegerAdsManager Instance once, when this object starts.
 */
using UnityEngine;

public class HideGPlus : MonoBehaviour {

	// Use this for initialization
	public HideGPlus ()
    {
	}


    void Start()
    {
        IntegerAdsManager.Instance.HideGplus();
    }
    void Update()
    {
        
    }
}
