/*
 * Drives the level editor's play-area camera and the switch between editing and test riding. Start
 * resets shared flags and pauses the editor for 1.5 seconds while Update glides the camera into
 * place. Update then handles crash resets, the start/end point pan button and the held zoom
 * buttons through clickcontrol. OnGUI draws the Test or Edit button: Test spawns a playable bike
 * and places Crash under the level via LowestValue, and Edit calls EditMode to remove it and
 * restore the editor camera. State is shared with other scripts through static flags such as
 * nowinTestMode, Inventory.IsTestingModeEnabled and Editortarget.ispaused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainView : MonoBehaviour
{
	/// <summary>
	/// When isloaded is set, turns off the completion camera and its Loopmove, and moves
	/// LevelComplete_End onto the end point picked by Menu.lvldistance; for example, a distance of
	/// 2 uses the object named Endpoint2.
	/// </summary>
	private void Awake()
	{
		if (this.isloaded)
		{
			GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled = false;
			GameObject.Find("Completecamera").GetComponent<Camera>().enabled = false;
			GameObject.Find("LevelComplete_End").transform.position = GameObject.Find("Endpoint" + Menu.lvldistance).transform.position;
		}
	}

	private void Start()
	{
		// On return from a created or completed level, clears the completion and test-mode flags
		// so the editor opens in edit mode. Resetting prevScene keeps this from running again
		// until the next such return.
		if (NewLvlCompleteUsercreating.prevScene == "createdlevel" || NewLvlCompleteUsercreating.prevScene == "NormalLevelCompleted")
		{
			BodyTriggerCs.EditorlevelComplete = false;
			MainView.nowinTestMode = false;
			Inventory.IsTestingModeEnabled = false;
			NewLvlCompleteUsercreating.prevScene = "null";
		}
		// The editor stays paused, which blocks the point, zoom and Test/Edit buttons, until
		// stopcamera runs 1.5 seconds later; meanwhile Update glides the camera toward its home
		// view.
		Editortarget.ispaused = true;
		base.Invoke("stopcamera", 1.5f);
		// Riding controls start hidden; OnGUI shows them only when test mode begins.
		foreach (Transform child in GameObject.Find("Controls").transform)
		{
			child.guiTexture.enabled = false;
		}
		this.Startposition = GameObject.Find("Startpoint").transform.position;
		foreach (Transform child in GameObject.Find("Playarecontrols").transform)
		{
			// Each play-area button is measured against a 1280x720 reference layout, and both its
			// new width and height are then divided out of Screen.width.
			Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280f, 720f);
			child.guiTexture.pixelInset = new Rect(0f, 0f, (float)Screen.width / Guitexscale.widthDivisor, (float)Screen.width / Guitexscale.heightDivisor);
		}
		if (prevCreated.lvledit)
		{
			LevelParser.loadMyObjectsAfterSceneLoad();
		}
		RenderSettings.skybox = this.skybox[Menu.skyboxnumber];
		// Static handle through which other scripts reach this instance.
		MainView.mee = this;
		this.checkLevels();
		base.gameObject.GetComponent<SmoothFollowCs>().enabled = false;
		this.dummyBike = GameObject.Find("Playerpos");
		GameObject.Find("spublish").guiTexture.enabled = false;
		this.bikeControls = GameObject.Find("Controls");
		this.camStartPos = Camera.main.transform.position;
		MainView.windowobj = GameObject.Find("Window");
	}

	/// <summary>
	/// Puts the Crash object 30 units below the lowest Inventory-tagged object under y = -6. With
	/// objects at y -10 and -20, the minimum is -20 and Crash goes to y -50; with none below -6 it
	/// goes to -36.
	/// </summary>
	private void LowestValue()
	{
		GameObject[] array = UnityEngine.Object.FindObjectsOfType<GameObject>();
		this.Lowestvaluey = -6f;
		print(" coming after save??? ");
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i].gameObject.tag == "Inventory")
			{
				if (array[i].gameObject.transform.position.y < -6f)
				{
					if (array[i].gameObject.transform.position.y < 0f)
					{
						if (this.Lowestvaluey > array[i].gameObject.transform.position.y)
						{
							this.Lowestvaluey = array[i].gameObject.transform.position.y;
						}
					}
				}
			}
		}
		print("lowesvalue is :: " + this.Lowestvaluey);
		GameObject.Find("Crash").transform.position = new Vector3(GameObject.Find("Crash").transform.position.x, this.Lowestvaluey - 30f, GameObject.Find("Crash").transform.position.z);
	}

	/// <summary>
	/// Invoked 1.5 seconds after Start; it ends the intro glide and unpauses the editor.
	/// </summary>
	private void stopcamera()
	{
		this.makeCameMove = false;
		Editortarget.ispaused = false;
	}

	private void Update()
	{
		// iscrashed keeps the reset coroutine from starting again on later frames while the crash
		// flag is still set; resetBike clears both after one second.
		if (Motorcycle_Controller.crash && !this.iscrashed)
		{
			this.iscrashed = true;
			base.StartCoroutine("resetBike");
		}
		// Intro glide: each frame covers 2 × deltaTime of the remaining distance and angle toward
		// the tutorial or normal home view, so the motion slows as it closes in.
		if (this.makeCameMove)
		{
			if (TutorialCheck.inTutorialMoode)
			{
				base.transform.position = Vector3.Lerp(base.transform.position, new Vector3(-3.8f, -2.9f, -14.6f), Time.deltaTime * 2f);
			}
			else
			{
				base.transform.position = Vector3.Lerp(base.transform.position, new Vector3(15f, 5f, -30f), Time.deltaTime * 2f);
			}
			base.transform.eulerAngles = Vector3.Lerp(base.transform.eulerAngles, new Vector3(0f, 0f, 0f), Time.deltaTime * 2f);
		}
		// Holding the mouse button zooms continuously, one 0.5 step per frame, through
		// clickcontrol.
		if (Input.GetMouseButton(0))
		{
			this.clickcontrol(Input.mousePosition);
		}
		// The Pointend button alternates between panning to the finish and panning back to the
		// start; its current texture name decides which way the next click goes.
		if (Input.GetMouseButtonDown(0) && GameObject.Find("Pointend").guiTexture.GetScreenRect().Contains(Input.mousePosition) && !Editortarget.ispaused && !MainView.nowinTestMode)
		{
			print(" clicking point end  ?? " + this.isend);
			if (GameObject.Find("Pointend").guiTexture.texture.name == "Endpoint1" && !this.isend)
			{
				print(" clicking point end 2  ?? " + TutorialCheck.inTutorialMoode);
				// In the tutorial this click counts only at help step 10 (pan to end) and step 11
				// (pan back), and each advances the popup image.
				if (TutorialCheck.inTutorialMoode)
				{
					print("In lfirst " + TutorialCheck.HelpCount);
					if (TutorialCheck.HelpCount != 10)
					{
						return;
					}
					TutorialCheck.HelpCount++;
					TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
				}
				this.isend = true;
				this.isstart = false;
				GameObject.Find("Pointend").guiTexture.texture = GameObject.Find("Pointstart").guiTexture.texture;
			}
			else if (GameObject.Find("Pointend").guiTexture.texture.name == "Startpoint1" && !this.isstart && !Editortarget.ispaused)
			{
				if (TutorialCheck.inTutorialMoode)
				{
					print("In Second" + TutorialCheck.HelpCount);
					if (TutorialCheck.HelpCount != 11)
					{
						return;
					}
					TutorialCheck.HelpCount++;
					TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
					TutorialCheck.mee.helpArrow.enabled = true;
					TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.2f, 0f, 0f);
					TutorialCheck.mee.helpArrow.guiTexture.texture = TutorialCheck.mee.Arrowdirection[2];
					this.isend = false;
					this.isstart = true;
					GameObject.Find("Pointend").guiTexture.texture = GameObject.Find("Pointend2").guiTexture.texture;
				}
				else
				{
					this.isend = false;
					this.isstart = true;
					GameObject.Find("Pointend").guiTexture.texture = GameObject.Find("Pointend2").guiTexture.texture;
				}
			}
			// Panning stops half a second after the click. Makefalse also cancels every other
			// pending Invoke on this component.
			base.Invoke("Makefalse", 0.5f);
		}
		// Pans in x and y but keeps the current zoom depth; the 10 × deltaTime factor gives a fast
		// ease toward the target.
		if (this.isstart)
		{
			Vector3 position = new Vector3(this.Startposition.x, this.Startposition.y, base.transform.position.z);
			base.transform.position = Vector3.Lerp(base.transform.position, position, 10f * Time.deltaTime);
		}
		if (this.isend)
		{
			Vector3 position2 = new Vector3(GameObject.Find("Finishingpoint").transform.position.x, GameObject.Find("Finishingpoint").transform.position.y, base.transform.position.z);
			base.transform.position = Vector3.Lerp(base.transform.position, position2, 10f * Time.deltaTime);
		}
	}

	private void Makefalse()
	{
		this.isend = false;
		this.isstart = false;
		base.CancelInvoke();
	}

	/// <summary>
	/// Zoom in lowers z by 0.5 while it is above -60; zoom out raises it by 0.5 while it is below
	/// -30, or below -14.6 in the tutorial. Either button cancels a start/end pan. In the tutorial,
	/// both are ignored before help step 9, and the first zoom in at step 9 moves the help arrow
	/// and advances to step 10.
	/// </summary>
	private void clickcontrol(Vector2 pos)
	{
		if (GameObject.Find("Zoomin").guiTexture.HitTest(pos) && !Editortarget.ispaused)
		{
			if (TutorialCheck.inTutorialMoode)
			{
				if (TutorialCheck.HelpCount < 9)
				{
					return;
				}
				if (base.transform.position.z > -60f)
				{
					if (TutorialCheck.HelpCount == 9)
					{
						TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.71f, -0.01f, 0f);
						TutorialCheck.mee.helpArrow.guiTexture.texture = TutorialCheck.mee.Arrowdirection[1];
						TutorialCheck.mee.planess[2].SetActive(false);
						TutorialCheck.HelpCount++;
						TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
					}
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z - 0.5f);
				}
			}
			else if (base.transform.position.z > -60f)
			{
				base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z - 0.5f);
			}
			this.isstart = false;
			this.isend = false;
		}
		if (GameObject.Find("Zoomout").guiTexture.HitTest(pos) && !Editortarget.ispaused)
		{
			this.isstart = false;
			this.isend = false;
			if (TutorialCheck.inTutorialMoode)
			{
				if (TutorialCheck.HelpCount < 9)
				{
					return;
				}
				if ((double)base.transform.position.z < -14.6)
				{
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z + 0.5f);
				}
			}
			else if (base.transform.position.z < -30f)
			{
				base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z + 0.5f);
			}
		}
	}

	private void OnGUI()
	{
		// The Test button appears only in edit mode while nothing is paused. In the tutorial it
		// works only at help step 12, which also hides the popup, arrow and planes.
		if (!Inventory.IsTestingModeEnabled && !MainView.nowinTestMode && !Editortarget.ispaused)
		{
			this.testScene.normal.background = this.testTex;
			if (GUI.Button(new Rect((float)Screen.width - (float)Screen.width / 1f, (float)(Screen.height - Screen.height / 11), (float)(Screen.width / 6), (float)(Screen.width / 20)), string.Empty, this.testScene))
			{
				print("in this aa " + TutorialCheck.HelpCount);
				if (TutorialCheck.inTutorialMoode && TutorialCheck.HelpCount != 12)
				{
					return;
				}
				if (TutorialCheck.HelpCount == 12)
				{
					TutorialCheck.HelpCount++;
					TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
					TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.5f, -0.01f, 0f);
					TutorialCheck.mee.helpArrow.guiTexture.texture = TutorialCheck.mee.Arrowdirection[3];
					TutorialCheck.mee.helpArrow.enabled = false;
					TutorialCheck.mee.humabnChar.enabled = false;
					TutorialCheck.mee.MainPopUp.enabled = false;
					TutorialCheck.mee.planess[0].SetActive(false);
					TutorialCheck.mee.planess[1].SetActive(false);
					TutorialCheck.mee.planess[2].SetActive(false);
				}
				// Swaps the editor camera for the follow camera and spawns a fresh bike from
				// Resources at the placeholder bike's position. It then plays the second play-area
				// clip, resets the timer and clears the selection before swapping the on-screen
				// controls.
				base.gameObject.GetComponent<MainCamera>().enabled = false;
				base.gameObject.GetComponent<SmoothFollowCs>().enabled = true;
				Inventory.IsTestingModeEnabled = true;
				this.originalBike = (UnityEngine.Object.Instantiate(Resources.Load("modified_arj5_3_orgnew")) as GameObject);
				print("bike got Initialized when Test mode enabled");
				this.originalBike.transform.position = this.dummyBike.transform.position;
				print("TestMode");
				base.gameObject.GetComponent<AudioSource>().clip = this.playareaSound[1];
				base.gameObject.GetComponent<AudioSource>().Play();
				MainView.nowinTestMode = true;
				Leveltarget.ResetTimer();
				RTController.selectedObject = null;
				foreach (Transform child in GameObject.Find("Controls").transform)
				{
					child.guiTexture.enabled = true;
				}
				foreach (Transform child in GameObject.Find("Playarecontrols").transform)
				{
					child.guiTexture.enabled = false;
				}
				Finishblast.isfinished = false;
				base.audio.Play();
				// Runs on every test start, so Crash follows the current placement of objects.
				this.LowestValue();
			}
		}
		else if (!MainView.selctedoneobj && !BodyTriggerCs.EditorlevelComplete && !TutorialCheck.inTutorialMoode && !this.iscrashed && !Editortarget.ispaused && !Finishblast.isfinished)
		{
			this.testScene.normal.background = this.editTex;
			if (GUI.Button(new Rect((float)Screen.width - (float)Screen.width / 1.8f, (float)Screen.height - (float)Screen.height / 11.5f, (float)(Screen.width / 6), (float)(Screen.width / 20)), string.Empty, this.testScene))
			{
				// Outside the LevelEditor scene, the tutorial planes are shown again on return to
				// edit mode.
				if (Application.loadedLevelName != "LevelEditor")
				{
					TutorialCheck.mee.planess[0].SetActive(true);
					TutorialCheck.mee.planess[1].SetActive(true);
					TutorialCheck.mee.planess[2].SetActive(true);
				}
				this.EditMode();
				foreach (Transform child in GameObject.Find("Controls").transform)
				{
					child.guiTexture.enabled = false;
				}
				foreach (Transform child in GameObject.Find("Playarecontrols").transform)
				{
					child.guiTexture.enabled = true;
				}
				base.audio.Stop();
				// Records where the placeholder bike stands; after a crash, resetBike respawns
				// there when this value is non-zero.
				triggercheck.savepos = GameObject.Find("Playerpos").transform.position;
			}
		}
		// While an object is selected, IsTestingModeEnabled is forced true, which hides the Test
		// button. Once the object is deselected outside test mode, both flags are cleared again.
		if (RTController.selectedObject != null)
		{
			MainView.closeBtnBox = new Rect((float)Screen.width / 1.15f, (float)(Screen.width / 10), (float)(Screen.width / 20), (float)(Screen.width / 20));
			if (GUI.Button(MainView.closeBtnBox, string.Empty, this.deleteStyl))
			{
				print("Deleted");
			}
			MainView.selctedoneobj = true;
			Inventory.IsTestingModeEnabled = true;
		}
		else if (!MainView.nowinTestMode)
		{
			Inventory.IsTestingModeEnabled = false;
			MainView.selctedoneobj = false;
		}
	}

	/// <summary>
	/// Returns to editing: it restores the editor camera at (0, -2, -30) with no rotation, destroys
	/// the test bike and re-shows the placeholder. Unity applies Destroy at the end of the frame,
	/// so originalBike can still be read for the log just after.
	/// </summary>
	public void EditMode()
	{
		print(" aa hiding ??");
		Inventory.IsTestingModeEnabled = false;
		base.gameObject.GetComponent<MainCamera>().enabled = true;
		base.gameObject.GetComponent<SmoothFollowCs>().enabled = false;
		base.gameObject.transform.position = new Vector3(0f, -2f, -30f);
		base.gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		UnityEngine.Object.Destroy(this.originalBike);
		print(string.Concat(new object[]
		{
			"ObikePos",
			this.originalBike.transform.position,
			"DBikePos",
			this.dummyBike.transform.position
		}));
		this.dummyBike.SetActive(true);
		MainView.nowinTestMode = false;
		print("EditMode");
		Leveltarget.ResetTimer();
	}

	/// <summary>
	/// One second after a crash, clears the crash flags. While testing, it also replaces the bike
	/// with a new one at the saved position, or at Playerpos when the saved position is the zero
	/// vector.
	/// </summary>
	public IEnumerator resetBike()
	{
		yield return new WaitForSeconds(1f);
		Motorcycle_Controller.crash = false;
		this.iscrashed = false;
		if (Inventory.IsTestingModeEnabled)
		{
			UnityEngine.Object.Destroy(this.originalBike);
			print("bike got Initialized when Reset");
			if (triggercheck.savepos != Vector3.zero)
			{
				this.originalBike = (UnityEngine.Object.Instantiate(Resources.Load("modified_arj5_3_orgnew"), triggercheck.savepos, GameObject.Find("Playerpos").transform.rotation) as GameObject);
			}
			else
			{
				this.originalBike = (UnityEngine.Object.Instantiate(Resources.Load("modified_arj5_3_orgnew"), GameObject.Find("Playerpos").transform.position, GameObject.Find("Playerpos").transform.rotation) as GameObject);
			}
		}
		yield break;
	}

	/// <summary>
	/// Splits the stored lastlevel string on underscores and keeps up to four of the last segments:
	/// "a_b_c" gives lv1 = c, lv2 = b, lv3 = a and leaves lv4 unchanged.
	/// </summary>
	public void checkLevels()
	{
		string[] array = PlayerPrefs.GetString("lastlevel").Split(new char[]
		{
			'_'
		});
		if (array.Length > 0)
		{
			this.lv1 = array[array.Length - 1];
		}
		if (array.Length > 1)
		{
			this.lv2 = array[array.Length - 2];
		}
		if (array.Length > 2)
		{
			this.lv3 = array[array.Length - 3];
		}
		if (array.Length > 3)
		{
			this.lv4 = array[array.Length - 4];
		}
	}

	public static List<GameObject> allobjs = new List<GameObject>();

	public static MainView mee;

	private GameObject dummyBike;

	private GameObject originalBike;

	private GameObject bikeControls;

	public MainCamera camm;

	private Vector3 camStartPos;

	public Material[] skybox;

	private Vector3 Startposition;

	public GameObject camref;

	public bool isloaded;

	private string lv1 = string.Empty;

	private string lv2 = string.Empty;

	private string lv3 = string.Empty;

	private string lv4 = string.Empty;

	public GameObject NewlevelCompletesetup;

	private bool isstart;

	private bool isend;

	public Texture2D editTex;

	public Texture2D testTex;

	public GUIStyle pauseStyle;

	public GUIStyle deleteStyl;

	public GUISkin gs1;

	public GUIStyle testScene;

	public static GameObject windowobj;

	/// <summary>
	/// Stays true until stopcamera runs; while true, Update performs the intro glide.
	/// </summary>
	private bool makeCameMove = true;

	public static bool OjbDragging = false;

	public static bool selctedoneobj = false;

	public static bool nowinTestMode = false;

	public AudioClip[] playareaSound;

	private bool iscrashed;

	private float Lowestvaluey = -6f;

	/// <summary>
	/// Default delete-button rect, whose y term works out to 150; OnGUI replaces it whenever an
	/// object is selected.
	/// </summary>
	public static Rect closeBtnBox = new Rect((float)(Screen.width - 60), (float)(Screen.height - Screen.height + 150), 50f, 50f);
}
