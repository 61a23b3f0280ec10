using UnityEngine;

/// <summary>
/// The tutorial's step state in TutorialScene; the scene holds its textures. Its first steps only
/// explain: a tap on the pop-up shows the next, up to step 9, where the editor's own buttons move it
/// on. The first test ride (step 13) ends the tutorial.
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

	void Start () {
		inTutorialMoode = true;
		HelpCount = 0;
		MainPopUp.texture = allTextures[HelpCount];
	}

	void Update () {
		if (Input.GetMouseButtonDown(0) && HelpCount < 9 && MainPopUp.HitTest(Input.mousePosition)) {
			HelpCount++;
			MainPopUp.texture = allTextures[HelpCount];
		}
		if (HelpCount > 12) {
			inTutorialMoode = false;
		}
	}

	void OnDestroy () {
		inTutorialMoode = false;
	}
}
