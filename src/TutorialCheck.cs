using UnityEngine;

/// <summary>
/// The tutorial's step state in TutorialScene; the scene holds its textures.
/// </summary>
public class TutorialCheck : MonoBehaviour {

	public static int HelpCount;
	public static bool inTutorialMoode;
	public static TutorialCheck mee;

	public GUITexture helpArrow;
	public GUITexture MainPopUp;
	public GUITexture humabnChar;
	public GameObject[] planess;
	public Texture2D[] allTextures;
	public Texture2D[] Arrowdirection;

	void Awake () {
		mee = this;
	}
}
