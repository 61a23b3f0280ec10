using UnityEngine;

/// <summary>
/// On the menu's bike model: once isbikeclicked is set, the model takes the texture of bike
/// Menu.bikenumber and the flag clears.
/// </summary>
public class biketexturechange : MonoBehaviour {

	public static bool isbikeclicked;

	void Update () {
		if (isbikeclicked) {
			renderer.material.mainTexture = Resources.Load("Bikes/Bike" + Menu.bikenumber) as Texture2D;
			isbikeclicked = false;
		}
	}
}
