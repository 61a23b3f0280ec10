using UnityEngine;

/// <summary>
/// Scales a GUI texture laid out on a reference screen to this screen: Screen.width / ydashval is
/// its width and Screen.width / zval its height.
/// </summary>
public class Guitexscale {

	public static float ydashval;
	public static float zval;

	public static void buttoncalculations (float width, float height, float refwidth, float refheight) {
		ydashval = refwidth / width;
		zval = Screen.width * refheight / (Screen.height * height);
	}
}
