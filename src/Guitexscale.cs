using UnityEngine;

/// <summary>
/// Scales a GUI texture laid out on a reference screen to this screen: Screen.width / widthDivisor
/// is its width and Screen.width / heightDivisor its height.
/// </summary>
public class Guitexscale {

	public static float widthDivisor;
	public static float heightDivisor;

	public static void buttoncalculations (float width, float height, float refwidth, float refheight) {
		widthDivisor = refwidth / width;
		heightDivisor = Screen.width * refheight / (Screen.height * height);
	}
}
