/*
 * Runs the level-complete screen for a test-played editor level. Start seeds the best time, picks
 * a time bonus from Menu.lvldistance, adds half the total score to the cash saved in PlayerPrefs,
 * and slides LTRect panels in from off screen with LeanTween. The same actions can be reached two
 * ways: by clicking GUITexture children through Update and clickcontrol, or through the
 * immediate-mode buttons in OnGUI, which draw at the tweened LTRect positions. Publishing moves
 * the panels away and calls LevelParser.mee.saveToServer at most once per instance. Edit and retry
 * go through Leveleditretry, which restores the editor and destroys this component, while Home and
 * Createnew reload the Menu scene and reset setupCount.
 */
using System;
using UnityEngine;

public class Levelcomplete : MonoBehaviour
{
	private bool nowclick;
	private Font Textfont;
	/// <summary>
	/// Bonus chosen in Start: 3000, 1000, or 0 when lvldistance matches no case. OnGUI shows it and
	/// adds it into the total label.
	/// </summary>
	private float timebonus;
	/// <summary>
	/// Saved cash plus half of the total score, held as a float and written back to PlayerPrefs
	/// through its string form.
	/// </summary>
	private float cashtoassign;
	/// <summary>
	/// Level code text of the publish popup, found again in each Start. Share passes its text to
	/// LevelParser.shareMyLevelCode, and Next and Replay slide it down to y -0.5.
	/// </summary>
	private static GUIText publishtext;
	private LTRect FbGui;
	/// <summary>
	/// These rects are animated by LeanTween and read by OnGUI every frame; Start places each one
	/// off screen and tweens it into view.
	/// </summary>
	private LTRect LevelboxGui;
	private LTRect LevelscoreGui;
	private LTRect FlipscoreGui;
	private LTRect TimebonusGui;
	private LTRect TotalscoreGui;
	private LTRect HomeGui;
	private LTRect FooterGui;
	private LTRect CoinsGui;
	private LTRect MoregamesGui;
	private LTRect EditlevelGui;
	private LTRect TotalcoinsGui;
	private LTRect PublishGui;
	private LTRect TermsGui;
	private LTRect ConditionlinkGui;
	/// <summary>
	/// Gates publishing in both click paths; Selectbutton toggles it and Start sets it true again.
	/// </summary>
	private bool TermsAccepted=true;
	private GameObject Confirmationpopup;
	private GameObject succespopup;
	private GameObject Confirmpopup;
	private float w;
	private float h;
	private Texture2D Quit;
	private Texture2D Publish;
	private Texture2D NewlevelscoreGui;
	private Texture2D Editlevel;
	/// <summary>
	/// Static counter that survives scene reloads; while it is nonzero the one-time rescaling and
	/// best-time seeding in Start are skipped. Menu and Createnew, which reload the scene, reset it
	/// to zero.
	/// </summary>
	private static int setupCount;
	/// <summary>
	/// Reset in Start and when the terms are accepted again, and counted up on each publish.
	/// </summary>
	private static int Publishcount;
	private static GameObject publishpopup=null;

	/// <summary>
	/// Best whole time shown in the level score label; being static, it carries over into later
	/// Start calls.
	/// </summary>
	private static float Finalminutes;
	private static float Finalseconds;
	/// <summary>
	/// Split of the current time, used only to seed the best time on first setup.
	/// </summary>
	private float Minutes;
	private float Seconds;
	private GameObject publishBtn;
	private GameObject pclosingBtn;
	private GameObject destination;
	/// <summary>
	/// Set once a publish starts and never cleared here, so each instance saves to the server at
	/// most once.
	/// </summary>
	private bool savedtoServer;
	private bool publishit=false;
	private bool hidebutton;

	void Start()
	{
		// The ad below is scheduled with Invoke, which runs on scaled time, so timeScale must be
		// nonzero for it to fire.
		Time.timeScale = 1;

		publishit=false;
		hidebutton=false;
		TermsAccepted=true;

		Publishcount=0;
		// Popups are looked up by name; Confirmpopup and Confirmationpopup must exist, or the
		// first-setup loops below throw.
		publishpopup = GameObject.Find("publishsuccses");
		Textfont = Resources.Load ("calibrib") as Font;
		Confirmationpopup=GameObject.Find("conformationPage");
		succespopup=GameObject.Find ("spublish");
		Confirmpopup=GameObject.Find ("Confirmpopup");
		// Turns every child GUITexture back on, since Leveleditretry disables them when leaving
		// this screen.
		foreach(Transform child in gameObject.transform) 
		{
			child.guiTexture.enabled=true;
		}
		if(setupCount==0)
		{
			setupCount++;
			foreach(Transform child in gameObject.transform) 
			{
		
				// Both inset width and height come from Screen.width, divided by divisors that
				// Guitexscale.buttoncalculations sets from this texture's current size against a
				// 1280x720 reference.
				Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width,child.guiTexture.pixelInset.height,1280,720);
				child.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
			}
			foreach(Transform child in Confirmpopup.transform) 
			{
				Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width,child.guiTexture.pixelInset.height,1280,720);
				child.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
				// Confirm popup children are scaled but stay hidden.
				child.guiTexture.enabled=false;
			}
			foreach(Transform child in Confirmationpopup.transform)
			{
				Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width,child.guiTexture.pixelInset.height,1280,720);
				child.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
			}
			// Minutes come from dividing by 60 and seconds from the remainder, with Abs making
			// both non-negative; for -125 held as an integer that gives 2 and 5.
			Minutes=Mathf.Abs(Leveltarget.roundedRestSeconds/60);
			Seconds=Mathf.Abs(Leveltarget.roundedRestSeconds%60);
			
			Finalminutes=Minutes;
			Finalseconds=Seconds;
		}
		// Font size scales with width, e.g. 1280 / 45 = 28 with integer division.
		publishtext=GameObject.Find("lvlcode").guiText;
		publishtext.fontSize=Screen.width/45;
		Quit=Resources.Load("Publish/Quit") as Texture2D;
		Publish=Resources.Load("Publish/Publish") as Texture2D;
		NewlevelscoreGui=Resources.Load("Publish/NewlevelscoreGui") as Texture2D;
		Editlevel=Resources.Load("Publish/Editlevel") as Texture2D;
		// Swaps in the publish-mode art for Fb, LevelscoreGui and Next; OnGUI draws these same
		// textures.
		GameObject.Find("Fb").guiTexture.texture=Publish;
		GameObject.Find("LevelscoreGui").guiTexture.texture=NewlevelscoreGui;
		GameObject.Find("Next").guiTexture.texture=Editlevel;
		w=Screen.width;
		h=Screen.height;
		Time.timeScale=1;
		nowclick=false;
		// At 1280 px wide, 1280 / 35 gives 36 with integer division.
		GameObject.Find("Scorelevel").guiText.fontSize= Screen.width/35;
		GameObject.Find("Totallevelscore").guiText.fontSize =Screen.width/35;
		GameObject.Find("Timebonus").guiText.fontSize=Screen.width/35;
		GameObject.Find("Flipsscore").guiText.fontSize=Screen.width/35;
		GameObject.Find("Cash").guiText.fontSize=Screen.width/35;

		// The whole times are compared, so the best keeps its minutes and seconds together.
		if(Finalminutes*60+Finalseconds<Mathf.Abs(Leveltarget.roundedRestSeconds))
		{
			Finalminutes=Finalminutes;
		}
		
		else
		{
			// Example: a best of 1:10 (70 s) against a new time of 65 s fails the test, so the
			// best becomes 1:05; a new time of 80 s keeps 1:10.
			Finalminutes=Mathf.Abs(Leveltarget.roundedRestSeconds/60);
			Finalseconds=Mathf.Abs(Leveltarget.roundedRestSeconds%60);
		}
		// Repeats the test with the minutes as they now stand; after a replacement both sides are
		// equal, so the seconds are also taken from the current time.
		if(Finalminutes*60+Finalseconds<Mathf.Abs(Leveltarget.roundedRestSeconds))
		{
			Finalseconds=Finalseconds;
		}
		else
		{
			Finalseconds=Mathf.Abs(Leveltarget.roundedRestSeconds%60);
		}
		// Bonus depends on level length: 3000 when the whole time is under that length's limit
		// (0:40, 1:50, 3:54), else 1000. Any other lvldistance leaves timebonus at 0 and the
		// Timebonus text unchanged, which the parse below then reads.
		switch(Menu.lvldistance)
		{
			// The tests are strict: 39 s earns 3000 and 40 s drops to 1000.
			case 1:
		if(Math.Abs(Leveltarget.roundedRestSeconds)<40)
		{
			GameObject.Find("Timebonus").guiText.text="3000";
			timebonus=3000;
		}
		else
		{
			GameObject.Find("Timebonus").guiText.text="1000";
				timebonus=1000;
		}
				break;
			case 2:
				if(Math.Abs(Leveltarget.roundedRestSeconds)<110)
			{
				GameObject.Find("Timebonus").guiText.text="3000";
					timebonus=3000;
			}
			else
			{
				GameObject.Find("Timebonus").guiText.text="1000";
					timebonus=1000;
			}
				break;
			case 3:
				if(Math.Abs(Leveltarget.roundedRestSeconds)<234)
			{
				GameObject.Find("Timebonus").guiText.text="3000";
					timebonus=3000;
			}
			else
			{
				GameObject.Find("Timebonus").guiText.text="1000";
					timebonus=1000;
			}
				break;
			}
		// Total is 1000 + score*10 + the bonus text; e.g. score 12 with a 3000 bonus gives 1000 +
		// 120 + 3000 = 4120.
		GameObject.Find("Totallevelscore").guiText.text=(1000+Motorcycle_Controller.score*10+int.Parse(GameObject.Find("Timebonus").guiText.text)).ToString();
		// Half the total is added with integer division: 4120 adds 2060 to the saved cash.
		cashtoassign=(PlayerPrefs.GetInt(gameEnum.Earnedcash))+(int.Parse(GameObject.Find("Totallevelscore").guiText.text)/2);
		// Both addends are ints, so the float holds a whole number and its string parses back to
		// an int.
		PlayerPrefs.SetInt(gameEnum.Earnedcash,int.Parse(cashtoassign.ToString()));
		// The cash label reads the value just saved, so it already includes this level's reward.
		GameObject.Find("Cash").guiText.text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		print("scr"+Screen.height/5);

		triggercheck.savepos=Vector3.zero;
		Leveltarget.isreset=true;
		// Start positions are off screen: score panels 1.5 w to the right, header items 1.5 w
		// above and footer buttons 1.5 w below; the tweens below bring each one in over 2 s.
		LevelboxGui=new LTRect(1.5f*w,w/8 ,w/3f,w/4);
		LevelscoreGui=new LTRect(1.5f*w ,w/5.65f,w/3f,w/2.75f);
		FlipscoreGui=new LTRect(1.5f*w,w/4.3f,w/3f,w/2.75f);
		TimebonusGui=new LTRect(1.5f*w,w/3.5f,w/3f,w/2.75f);
		TotalscoreGui=new LTRect(1.5f*w,w/2.9f,w/3f,w/2.75f);
		HomeGui=new LTRect(0*w,-w*1.5f,w/20 ,w/20);
		FooterGui=new LTRect(w*.05f,-w*1.5f ,w/1.36f,w/20);
		CoinsGui=new LTRect(.79f*w,-w*1.5f ,w/3.8f,w/20);
	                          
		MoregamesGui=new LTRect(w*.2f,w*1.5f,w/3.22f,w/19);
		EditlevelGui=new LTRect(w*.53f,w*1.5f ,w/3.22f,w/19);
		TotalcoinsGui=new LTRect(w*.84f,-w*1.5f ,w/4,w/20);
		PublishGui=new LTRect(w*.15f,w*1.5f,w/3.22f,w/19);
		TermsGui=new LTRect(w*.03f,w*1.5f,w/3.22f,w/19);
		ConditionlinkGui=new LTRect(w*.13f,w*1.5f,w/3.22f,w/19);

		// Header and footer targets use fractions of h; at 720 px high the bottom buttons land at
		// y 662.
		LeanTween.move(HomeGui,new Vector2(w*0,h*.045f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(FooterGui,new Vector2(w*.05f,h*.045f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(CoinsGui,new Vector2(w*.79f,h*.045f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(MoregamesGui,new Vector2(w*.2f,h*.92f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(EditlevelGui,new Vector2(w*.53f,h*.92f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TotalcoinsGui,new Vector2(w*.84f,h*.06f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(PublishGui,new Vector2(w*.15f,h*.8f),2f,new object[]{"ease",LeanTweenType.easeOutExpo});
		LeanTween.move(TermsGui,new Vector2(w*.03f,h*.7f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(ConditionlinkGui,new Vector2(w*.13f,h*.7f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		
		
		// Score panels keep their y and slide in x only; their y values are fractions of w,
		// matching the start rects.
		LeanTween.move(LevelboxGui,new Vector2(w/11,w/8) ,2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(LevelscoreGui,new Vector2(w/3.5f,w/5.65f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(FlipscoreGui,new Vector2(w/3.5f,w/4.3f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TimebonusGui,new Vector2(w/3.5f,w/3.5f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TotalscoreGui,new Vector2(w/3.5f,w/2.9f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		
		Invoke("ShowAds", 3f);//Adding 3 seconds delay for Ad Manager to load
	}
	/// <summary>
	/// Called by Invoke from Start; shows the level-complete popup ad, then the regular ad, through
	/// the shared IntegerAdsManager instance.
	/// </summary>
	void ShowAds(){                  
		IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}
	
	void Update()
	{
		
	
		// Only the frame the left button goes down counts, so a held click fires once.
		if (Input.GetMouseButtonDown(0)) {
			clickcontrol(Input.mousePosition);
			}
	}
	
	/// <summary>
	/// Hit-tests named GUITextures against the mouse in screen pixels. The checks are separate ifs
	/// rather than else-ifs, and each GameObject.Find must succeed or the call throws.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		// Opens the terms page in the system browser.
		if(GameObject.Find("Terms").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.OpenURL("http://www.game-studio.example/terms.html");
		}
		
		if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
		{
			
			// Slides the publish popup and its level code below the screen before returning to the
			// editor.
			iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y", -.5, "time", 0.5f,"delay",0, "easetype", "easeOutExpo"));
			iTween.MoveTo(publishtext.gameObject, iTween.Hash("y", -.5, "time", 0.5f,"delay",0, "easetype", "easeOutExpo"));
			Leveleditretry();
			hidebutton=false;
			BodyTriggerCs.Islevelcompleted=false;
		}
		
		
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
		{
			// Reloading Menu with setupCount at 0 makes the next Start redo the scaling and reseed
			// the best time.
			Application.LoadLevel("Menu");
			hidebutton=false;
			BodyTriggerCs.Islevelcompleted=false;
			BodyTriggerCs.EditorlevelComplete=false;
			setupCount=0;
		}
		if(GameObject.Find("Share").guiTexture.GetScreenRect().Contains(pos))
		{
			LevelParser.shareMyLevelCode(publishtext.text);		
		}
		if(GameObject.Find("Createnew").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			Menu.Iscreatenew=true;
			Menu.islevelcomplete=false;
			setupCount=0;
		}
		// Replay takes the same path as Next.
		if(GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(pos))
		{
			
			iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y", -.5, "time", 0.5f,"delay",0, "easetype", "easeOutExpo"));
			iTween.MoveTo(publishtext.gameObject, iTween.Hash("y", -.5, "time", 0.5f,"delay",0, "easetype", "easeOutExpo"));
			Leveleditretry();
			hidebutton=false;
			BodyTriggerCs.Islevelcompleted=false;
			
		}
		
		if(GameObject.Find("Selectbutton").guiTexture.GetScreenRect().Contains(pos))
		{
			// The texture name stands for the state: Select means accepted, so a click swaps to
			// Deselect, blocks publishing and dims Fb to alpha 0.2. The other way restores alpha
			// 0.5.
			if(GameObject.Find("Selectbutton").guiTexture.texture.name=="Select")
			{
				GameObject.Find("Selectbutton").guiTexture.texture=Resources.Load("Leveleditortexture/Deselect") as Texture2D;
				TermsAccepted=false;
				iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha", .2, "time", 0.25f,"delay",0.3f, "easetype", "easeOutExpo"));
			}
			else{
				GameObject.Find("Selectbutton").guiTexture.texture=Resources.Load("Leveleditortexture/Select") as Texture2D;
				Publishcount=0;
				TermsAccepted=true;
				iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha", .5, "time", .25f,"delay",0.3f, "easetype", "easeInExpo"));
			}
		}
		   
		
		
		// Publishing runs only with the terms accepted and before any save from this instance.
		if(GameObject.Find("Fb").guiTexture.GetScreenRect().Contains(pos) && TermsAccepted && !savedtoServer)
		{			
			print("aaaa");

			publishit=true;
			hidebutton=true;
			Publishcount++;
			// Score panels slide off to x = -w in half a second; the buttons follow after their
			// iTween delays.
			LeanTween.move(LevelscoreGui,new Vector2(-w ,w/5.65f),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(FlipscoreGui,new Vector2(-w,w/4.3f),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(TimebonusGui,new Vector2(-w,w/3.5f),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(TotalscoreGui,new Vector2(-w,w/2.9f),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(LevelboxGui,new Vector2(-w,w/8 ),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});

			iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x", -1.5, "time", 1,"delay",1.25f, "easetype", "easeOutExpo"));	
			iTween.MoveTo(GameObject.Find("Moregames"), iTween.Hash("y",- 1.5, "time", 1,"delay",1.25f, "easetype", "easeInExpo"));
			iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("y", -1.5, "time", 1,"delay",1.25f, "easetype", "easeInExpo"));					
			iTween.MoveTo(GameObject.Find("Terms"), iTween.Hash("x", -1.5, "time", 0.2f,"delay",0.3f, "easetype", "easeInExpo"));					
			iTween.MoveTo(GameObject.Find("Selectbutton"), iTween.Hash("x", -1.5, "time", 0.2f,"delay",0.3f, "easetype", "easeInExpo"));					
			iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x", -1.5, "time", 0.2f,"delay",0.3f, "easetype", "easeInExpo"));					
			// Createnew is brought into view at y 0.01 once the other buttons have left.
			iTween.MoveTo(GameObject.Find("Createnew"), iTween.Hash("y", 0.01f, "time", 1,"delay",1.25f, "easetype", "easeOutExpo"));

			// Set before the save call and whatever its result, so this instance never publishes
			// again.
			savedtoServer=true;
			LevelParser.mee.saveToServer(false);
	
		}
		
	}
	/// <summary>
	/// Immediate-mode drawing at the tweened LTRect positions. Textures are taken from the named
	/// GUITextures every frame, so swapping a GUITexture's texture also changes what is drawn here.
	/// </summary>
	void OnGUI()
	{
		
			// Styles are rebuilt on each call; font size tracks Screen.width like the GUIText
			// sizes set in Start.
			GUIStyle button = new GUIStyle();
			button.padding = new RectOffset(0,0,0,0);
			button.font=Textfont;
			button.fontSize=Screen.width/35;
			button.normal.textColor=Color.white;
		
		GUIStyle label = new GUIStyle();
		label.fontSize=Screen.width/35;
		label.normal.textColor=Color.blue;
		label.fontStyle=FontStyle.Bold;
			GUI.DrawTexture(LevelboxGui.rect, GameObject.Find("LevelscoreGui").guiTexture.texture ,ScaleMode.StretchToFill);
			GUI.DrawTexture(FooterGui.rect, GameObject.Find("Footerup").guiTexture.texture ,ScaleMode.StretchToFill);
			GUI.DrawTexture(CoinsGui.rect, GameObject.Find("Coins").guiTexture.texture ,ScaleMode.StretchToFill);
			// Same effects as the Home branch of clickcontrol.
			if(GUI.Button(HomeGui.rect, GameObject.Find("Home").guiTexture.texture ,button))
			{
				Application.LoadLevel("Menu");
				hidebutton=false;
			BodyTriggerCs.Islevelcompleted=false;
			BodyTriggerCs.EditorlevelComplete=false;
			setupCount=0;
			}
			if(GUI.Button(MoregamesGui.rect, GameObject.Find("Moregames").guiTexture.texture ,button))
			{	
				IntegerAdsManager.Instance.ShowMoreGames();
			}
			if(GUI.Button(EditlevelGui.rect, GameObject.Find("Next").guiTexture.texture ,button))
			{
			
				iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y", -.5, "time", 0.5f,"delay",0, "easetype", "easeOutExpo"));
			iTween.MoveTo(publishtext.gameObject, iTween.Hash("y", -.5, "time", 0.5f,"delay",0, "easetype", "easeOutExpo"));
			Leveleditretry();
				hidebutton=false;
			BodyTriggerCs.Islevelcompleted=false;

			}
		
		// GUI.Button is evaluated before the terms and saved checks, so the button still draws
		// while publishing is blocked.
		if(GUI.Button(PublishGui.rect, GameObject.Find("Fb").guiTexture.texture ,button) &&TermsAccepted && !savedtoServer)
		{		
			print("aaaa");
			
			publishit=true;
			hidebutton=true;
			Publishcount++;
			LeanTween.move(LevelscoreGui,new Vector2(-w ,w/5.65f),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(FlipscoreGui,new Vector2(-w,w/4.3f),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(TimebonusGui,new Vector2(-w,w/3.5f),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(TotalscoreGui,new Vector2(-w,w/2.9f),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(LevelboxGui,new Vector2(-w,w/8 ),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			// This path also slides away the publish, terms and footer button rects. The footer
			// buttons drop to y = w, which is below the screen whenever it is wider than tall.
			LeanTween.move(PublishGui,new Vector2(-w,w/3.5f ),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(TermsGui,new Vector2(-w,w/2.9f ),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(ConditionlinkGui,new Vector2(-w,w/8),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(MoregamesGui,new Vector2(w*.2f ,w),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});
			LeanTween.move(EditlevelGui,new Vector2(w*.53f ,w),.5f,new object[]{"ease",LeanTweenType.easeOutQuad});


		
			
			
			iTween.MoveTo(GameObject.Find("Terms"), iTween.Hash("x", -1.5, "time", 0.2f,"delay",0.3f, "easetype", "easeInExpo"));					
			iTween.MoveTo(GameObject.Find("Selectbutton"), iTween.Hash("x", -1.5, "time", 0.2f,"delay",0.3f, "easetype", "easeInExpo"));					
			iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x", -1.5, "time", 0.2f,"delay",0.3f, "easetype", "easeInExpo"));					
			iTween.MoveTo(GameObject.Find("Createnew"), iTween.Hash("y", 0.01f, "time", 1,"delay",1.25f, "easetype", "easeOutExpo"));
			
			savedtoServer=true;
			LevelParser.mee.saveToServer(false);
			
		 }
			// Toggles on TermsAccepted itself, not on the texture name as clickcontrol does.
			if(GUI.Button(TermsGui.rect, GameObject.Find("Selectbutton").guiTexture.texture ,button))
			{	
			if(TermsAccepted){
			GameObject.Find("Selectbutton").guiTexture.texture=Resources.Load("Leveleditortexture/Deselect") as Texture2D;
				TermsAccepted=false;
				iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha", .2, "time", 0.25f,"delay",0.3f, "easetype", "easeOutExpo"));
			}
			else{
			GameObject.Find("Selectbutton").guiTexture.texture=Resources.Load("Leveleditortexture/Select") as Texture2D;
				Publishcount=0;
				TermsAccepted=true;
				iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha", .5, "time", .25f,"delay",0.3f, "easetype", "easeInExpo"));
			}
			}
		
		
			if(GUI.Button(ConditionlinkGui.rect, GameObject.Find("Terms").guiTexture.texture ,button))
			{	
				Application.OpenURL("http://www.game-studio.example/terms.html");
			}
		
			// Total coins are read from PlayerPrefs on every frame.
			GUI.Label(TotalcoinsGui.rect,PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString(),label);
			// Times print as raw numbers with no zero padding, so five seconds reads as 5.
			GUI.Label(LevelscoreGui.rect, (Finalminutes+" : "+Finalseconds).ToString(),button);
			GUI.Label(FlipscoreGui.rect, (Mathf.Abs(Leveltarget.roundedRestSeconds/60)+" : "+Mathf.Abs(Leveltarget.roundedRestSeconds%60)).ToString(),button);
			GUI.Label(TimebonusGui.rect, timebonus.ToString(),button);
			// Recomputed every frame from Leveltarget.Scoretoassign plus score*10 plus timebonus,
			// whereas the GUIText total set in Start uses a fixed 1000 as its base.
			GUI.Label(TotalscoreGui.rect, (Leveltarget.Scoretoassign+Motorcycle_Controller.score*10+timebonus).ToString(),button);

		}
	/// <summary>
	/// Returns from this screen to the level editor. It switches back to the main camera with a new
	/// RTCameraController, turns off the completion camera and its Loopmove, and parks the
	/// completion setup at x -1000. It then calls MainView.EditMode and shows the player controls.
	/// Destroy takes effect at the end of the frame, so the loops after it still run.
	/// </summary>
	void Leveleditretry()
	{
		BodyTriggerCs.EditorlevelComplete=false;
		MainView.nowinTestMode=false;
		GameObject.Find("Camera").GetComponent<Camera>().enabled=true;
		// AddComponent adds a fresh controller every time this runs.
		GameObject.Find("Camera").AddComponent<RTCameraController>();
		GameObject.Find("Completecamera").GetComponent<Camera>().enabled=false;
		GameObject.Find("Levelcompletesetup").transform.position=new Vector3(-1000f,0,0);
		GameObject.Find("Levelcompleteobj").transform.position=new Vector3(-1.5f,0,0);
		GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled=false;
		Destroy(GameObject.Find("Levelcompleteobj").GetComponent<Levelcomplete>());
		GameObject.Find("Camera").GetComponent<MainView>().EditMode();
		
		foreach(Transform child in GameObject.Find("Playarecontrols").transform) 
		{
			child.guiTexture.enabled=true;
		}
		// Hides this screen's own GUITextures; Start turns them back on.
		foreach(Transform child in gameObject.transform) 
		{
			child.guiTexture.enabled=false;
		}
	}
	/// <summary>
	/// Same return path as Leveleditretry, but it leaves test mode on, skips EditMode and leaves
	/// this screen's GUITextures as they are.
	/// </summary>
	void Leveleditreplay()
	{
		BodyTriggerCs.EditorlevelComplete=false;
		MainView.nowinTestMode=true;
		GameObject.Find("Camera").GetComponent<Camera>().enabled=true;
		GameObject.Find("Camera").AddComponent<RTCameraController>();
		GameObject.Find("Completecamera").GetComponent<Camera>().enabled=false;
		GameObject.Find("Levelcompletesetup").transform.position=new Vector3(-1000f,0,0);
		GameObject.Find("Levelcompleteobj").transform.position=new Vector3(-1.5f,0,0);
		GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled=false;
		Destroy(GameObject.Find("Levelcompleteobj").GetComponent<Levelcomplete>());
		foreach(Transform child in GameObject.Find("Playarecontrols").transform) 
		{
			child.guiTexture.enabled=true;
		}
	}
}
