/*
 * Runs the main menu scene of a bike game. It slides GUITexture panels in and out with iTween,
 * sends each left-click through one hit-test method, eases the camera toward a per-page anchor and
 * sells unlockable items for saved cash. Start looks up buttons by name, rescales them, writes any
 * missing PlayerPrefs defaults and picks the opening page; Update then polls clicks and moves the
 * camera every frame. Most pages have an up and a down method, and the up methods record the page
 * in Storecheck so the coin store can hide it and later restore it. Unlock state is kept as
 * strings of '0'/'1' flags, one character per item, and static fields share selections and flags
 * with other classes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Must sit on an object that has a Camera and an AudioSource. Update moves and aims this object's
/// transform, Start calls audio.Play, and waitformaincam toggles GetComponent&lt;Camera&gt;().
/// </summary>
public class Menu_old : MonoBehaviour
{
	/// <summary>
	/// Parent transforms whose direct children Guicale resizes at Start. Every child of every group
	/// must carry a GUITexture, because Guicale reads and writes its pixelInset with no check.
	/// </summary>
	public Transform Menugroup;
	public Transform Userlvlgroup;
	public Transform Createlvlgroup;
	public Transform Createlvl2group;
	public Transform downloadlvlgroup;
	public Transform Levelsgroup;
	/// <summary>
	/// Guicale rescales this transform's children like the groups. The paging code in clickcontrol
	/// separately finds an object named Levelsdrag and moves it along x.
	/// </summary>
	public Transform Levelsdrag;
	public Transform Upgradegroup;
	public Transform bikeupgrade;
	public Transform helmetupgrade;
	public Transform jacketupgrade;
	public Transform packupgrade;
	public Transform paintsupgrade;
	
	public Transform Settingsgroup;
	public Transform Freecoinsgroup;
	public Transform Buycoinsgroup;
	public Transform newlvlgroup1;
	public Transform newlvlgroup2;
	public Transform newlvlgroup3;
	public Transform newlvlgroup4;
	 
	/// <summary>
	/// Read once in Start to open on the upgrade page and cleared at the end of Start, so it acts
	/// as a one-shot flag. Nothing in this class sets it true.
	/// </summary>
	public static bool islevelcomplete;
	
	/// <summary>
	/// Page index of whichever horizontal pager is showing. The level strip and the five upgrade
	/// strips share it, so each category tap, level pick and upgrade-home tap resets it to 0.
	/// </summary>
	int	listPage=0;
	/// <summary>
	/// Chooses the camera target in Update. 1 eases back to the start position facing Player, and 2
	/// to 6 fly to the Bike, Helmet, Jacket, Pack and Paint anchors. Any other value leaves the
	/// camera where it is.
	/// </summary>
	int	camview=0;
	/// <summary>
	/// One-based index of the last tapped locked item, kept for the Buy button. The Buy test needs
	/// it above 1, and a successful Checkstatus sets it back to 0.
	/// </summary>
	int	checkstatusnumber=0;
	
	/// <summary>
	/// Tell Next and Previous which strip to page. Each flag is set by the matching up method and
	/// cleared by its down method.
	/// </summary>
	bool islevels=false;
	bool isbike=false;
	bool ishelmet=false;
	bool ispack=false;
	bool isjersey=false;
	bool ispaint=false;
	
	bool inupgrade=false;
	/// <summary>
	/// Stops a second Buy for the same selection. Every item tap clears it, and a successful
	/// Checkstatus sets it.
	/// </summary>
	bool ispurchased=false;
	
	bool isfreecoins=false;
	bool isbuycoins=false;
	
	/// <summary>
	/// Camera position captured in Start. View 1 eases back to it.
	/// </summary>
	Vector3 initpos;
	
	
	/// <summary>
	/// The item being previewed in each category, one-based. Each tap sets it whether or not the
	/// item is unlocked, and Pack taps also copy their index into bikenumber.
	/// </summary>
	public static int bikenumber;
	public static int helmetcount;
	public static int jerseycount;
	public static int packcount;
	public static int paintcount;
	
	public static int Levelnumber;
	
	/// <summary>
	/// The owned item picked in each category. It changes only when a tapped item's flag is '1' or
	/// right after a purchase, and Start resets both these and the preview indices to 1.
	/// </summary>
	public static int countbike;
	public static int counthelmet;
	public static int countjersey;
	public static int countpack;
	public static int countpaint;
	/// <summary>
	/// Prices indexed by one-based item number, so cost[k] is the price of item k; index 0 is never
	/// read for a price. Jacket taps use jacketcost and Paint taps use trousercost. Example:
	/// tapping a locked Helmet5 shows helmetcost[5] = 1000.
	/// </summary>
	int[] helmetcost = { 0, 500, 200, 400, 600, 1000, 1200, 1500, 2200, 2800 };
	int[] trousercost = { 0, 500, 300, 500, 800, 1200, 1500, 1800, 3000, 4000 };
	int[] jacketcost = { 0, 500, 300, 500, 800, 1200, 1500, 1800, 3000, 4000 };
	int[] bikecost = { 0, 500, 15000, 25000, 40000, 50000, 100000, 120000, 180000, 200000 };
	int[] packcost = { 0, 1000, 15600, 26000, 41600, 53000, 104000, 124000, 186000, 208000 };
	
	/// <summary>
	/// Category of the last tapped item, passed to Checkstatus. Paint taps store Trouser, which is
	/// the branch that updates the Trouserunlocked key.
	/// </summary>
	string Upgradename;
	
	/// <summary>
	/// Price label. It holds empty text, a price, or NO CASH, and the Buy handler parses it as the
	/// price unless it reads NO CASH.
	/// </summary>
	GUIText Cost;
	GUIText Earnedcash;
	
	/// <summary>
	/// Texture of the Buy button, swapped between the Resources images Available and Buy. The Buy
	/// handler compares the texture's name before charging.
	/// </summary>
	GUITexture Buy;
	
	/// <summary>
	/// Distance chosen for a new level. 0 means none picked, and the three distance buttons set 1,
	/// 2 or 3.
	/// </summary>
	public static int lvldistance;
	/// <summary>
	/// Theme chosen for a new level: 0 to 4 from the five theme buttons. -1, set again in Start,
	/// means none picked and keeps the create start button from enabling.
	/// </summary>
	public static int skyboxnumber=-1;
	public static int skyboxfordownload;
	/// <summary>
	/// The Create tap wraps this back to 1 once it has reached 6 or more.
	/// </summary>
	public static int skyboxforcreatelvl;
	
	
	/// <summary>
	/// Filled by name in FindGuitextures. clickcontrol hit-tests each one's GUITexture screen rect,
	/// so every one must exist in the scene with a GUITexture.
	/// </summary>
	GameObject Playbtn;
	GameObject dailychallengebtn;
	GameObject userlevelsbtn;
	GameObject Achievementsbtn;
	GameObject Leaderboardbtn;
	GameObject Settingsbtn;
	GameObject Titlebtn;
	GameObject Coinsbtn;
	GameObject Footermenubtn;
	GameObject Footerdownbtn;
	GameObject Moregamesbtn;
	
	GameObject Bikebtn;
	GameObject Settingsbackbtn;
	
	GameObject Previousbtn;
	GameObject Nextbtn;
	
	GameObject Helmetbtn;
	GameObject Jacketbtn;
	GameObject Packbtn;
	GameObject Paintbtn;
	
	GameObject Levelshomebtn;
	
	GameObject Gotoplaybtn;
	
	GameObject Storehomebtn;
	GameObject Upgradehomebtn;
	GameObject Buycoinsbtn;
	GameObject Freecoinsbtn;
	GameObject Footermenbtn;
	
	GameObject Setmgbtn;
	GameObject Timuzbtn;
	GameObject Soundbtn;
	
	GameObject Upgradetitlebtn;
	
	GameObject userlvlbackbtn;
	GameObject createlvlbtn;
	GameObject downloadlvlbtn;
	
	GameObject creatlvlbackbtn;
	GameObject Theme1btn;
	GameObject Theme2btn;
	GameObject Theme3btn;
	GameObject Theme4btn;
	GameObject Theme5btn;
	GameObject Distance1btn;
	GameObject Distance2btn;
	GameObject Distance3btn;
	 
	 
	GameObject createstartbtn;
	
	GameObject creatlvl2backbtn;
	GameObject createbtn;
	
	
	GameObject downlvlback;
	GameObject downloadbtn;
	GameObject downloadplay1btn;
	GameObject downloadplay2btn;
	GameObject downloadplay3btn;
	GameObject downloadplay4btn;
	GameObject downloadplay5btn;
	
	/// <summary>
	/// Page that was showing when the coin store opened: Menu, Settings, Levels, Upgrade, Bike,
	/// Paint, Helmet, Pack or Jersey. Storecheckfunc hides that page and the store home button
	/// brings it back. An empty or unknown value matches no case, so nothing is hidden or restored.
	/// </summary>
	string Storecheck = string.Empty;
	
	/// <summary>
	/// True while the coin store is open. It blocks the coins button, and Storedown clears it.
	/// </summary>
	bool isstore;
	
	/// <summary>
	/// Static and only ever incremented, so it counts Start calls across scene loads for the life
	/// of the process.
	/// </summary>
	public static int showedtimes;
	
	/// <summary>
	/// Lets the theme and distance buttons respond. Createlvlup sets it, and a valid start tap
	/// clears it so the choices freeze while the confirm dialog shows.
	/// </summary>
	bool cratelvl=false;
	
	public static bool Isdialymode;
	
	/// <summary>
	/// True from entering the user levels page until Menuup runs. While it is true, the coins
	/// button does not open the store.
	/// </summary>
	public static bool enterusrlvlpage;
	public static bool Iscreatenew;
	/// <summary>
	/// Record which user-level sub-page was entered last. The create and download entry taps set
	/// them, and back, create and download taps clear them.
	/// </summary>
	public static bool InCrateLvl=false;
	public static bool InDownloadLvl=false;
	public static bool InUserLvl=false;
	
	float yval=0;
	/// <summary>
	/// Set true just before a level code is requested from LevelParser by the download button.
	/// </summary>
	public static bool leveldownloaded;
	public static bool levelcreated;
	
	public static int downloadCount=0;
	public static int createcount=0;
	
	/// <summary>
	/// Level code sent on download. Start sets it to the prompt text Enter Level Code, and the
	/// download tap sends whatever it holds.
	/// </summary>
	public string LevelNametext=string.Empty;
	/// <summary>
	/// Name for a new level. The start button needs it non-empty and different from the placeholder
	/// Enter Your Name.
	/// </summary>
	public string CreateLevelNametext=string.Empty;
	/// <summary>
	/// Set by downlvl and creatlvl about two seconds after their page opens, and put back when that
	/// page closes.
	/// </summary>
	float lvlnametext=-2.7f;
	float createlvlnametext=-2.7f;
	
	public GUIStyle username_style;
	/// <summary>
	/// Last parsed price. It is kept between taps, so when Cost reads NO CASH the Buy handler
	/// reuses it.
	/// </summary>
	int costupgrade=0;
	
	
	
	/// <summary>
	/// Caches buttons by name once per Start. GameObject.Find returns only active objects, so each
	/// named button must be active when Start runs; otherwise its field stays null and the first
	/// hit test on it throws.
	/// </summary>
	void FindGuitextures()
	{
		Playbtn = GameObject.Find("Play");
	    dailychallengebtn = GameObject.Find("dailychallenge");
		userlevelsbtn = GameObject.Find("userlevels");
		userlvlbackbtn = GameObject.Find("Userlvlback");
		createlvlbtn = GameObject.Find("Cratelvl");
		downloadlvlbtn = GameObject.Find("dwnloadlvl");
		creatlvlbackbtn = GameObject.Find("creatlvlback");
		creatlvl2backbtn = GameObject.Find("creatlvl2back");
		createbtn = GameObject.Find("Create");
		Theme1btn = GameObject.Find("Theme1");
		Theme2btn = GameObject.Find("Theme2");
		Theme3btn = GameObject.Find("Theme3");
		Theme4btn = GameObject.Find("Theme4");
		Theme5btn = GameObject.Find("Theme5");
	    
		Distance1btn = GameObject.Find("Distance1");
		Distance2btn = GameObject.Find("Distance2");
		Distance3btn = GameObject.Find("Distance3");
		 
		 
		createstartbtn =  GameObject.Find("CreateStarts");
		
		downlvlback = GameObject.Find("downlvlback");
		downloadbtn = GameObject.Find("downloadbtn");
		
	    downloadplay1btn = GameObject.Find("dwnplay1");
		downloadplay2btn = GameObject.Find("dwnplay2");
		downloadplay3btn = GameObject.Find("dwnplay3");
		downloadplay4btn = GameObject.Find("dwnplay4");
		downloadplay5btn = GameObject.Find("dwnplay5");
		 
		 
		Achievementsbtn = GameObject.Find("Achievements");
		Leaderboardbtn = GameObject.Find("Leaderboard");
		Settingsbtn = GameObject.Find("Settings");
		Titlebtn = GameObject.Find("Gametitle");
		Coinsbtn = GameObject.Find("Coins");
		Footermenbtn = GameObject.Find("Footermenu");
	    Footerdownbtn = GameObject.Find("Footerdown");
		Moregamesbtn = GameObject.Find("Moregames");
		
		//Upgrade_page
		Bikebtn = GameObject.Find("Bike");
		Settingsbackbtn = GameObject.Find("Settingsback");
		
		Previousbtn = GameObject.Find("Previous");
		Nextbtn = GameObject.Find("Next");
		
		Helmetbtn = GameObject.Find("Helmet");
		Jacketbtn = GameObject.Find("Jacket");
		Packbtn = GameObject.Find("Pack");
		Paintbtn = GameObject.Find("Paints");
		
		Levelshomebtn = GameObject.Find("Levelshome");
		
		Gotoplaybtn = GameObject.Find("Gotoplay");
		
		Storehomebtn = GameObject.Find("Storehome");
		Upgradehomebtn = GameObject.Find("Upgradehome");
		Freecoinsbtn = GameObject.Find("Freecoins");
		Buycoinsbtn = GameObject.Find("Buycoins");
		
		Setmgbtn = GameObject.Find("Setmoregames");
		Timuzbtn = GameObject.Find("Bribevia");
		Soundbtn = GameObject.Find("Sound");
		
		Upgradetitlebtn = GameObject.Find("Upgradetitle");
		 
	}

	/// <summary>
	/// Resets per-visit state, then builds the menu. The lookups come first because the tweens and
	/// clickcontrol use the cached buttons.
	/// </summary>
	void Start()
	{
		// Clearing the theme, distance and name here keeps the create start button disabled until
		// the player picks all three again.
		skyboxnumber=-1;
		
		LevelNametext="Enter Level Code";
		CreateLevelNametext=string.Empty;
		
		// Resets static flags of other classes (editor, level completion, test mode) and daily
		// mode, so each entry to the menu starts neutral.
		prevCreated.lvledit=false;
		BodyTriggerCs.EditorlevelComplete=false;
		BodyTriggerCs.Islevelcompleted=false;
		
		InCrateLvl=false;
		InDownloadLvl=false;
		
		MainView.nowinTestMode=false;
		
		Isdialymode=false;
		
		lvldistance=0;
		
		cratelvl=false;
		
		showedtimes+=1;
		
		FindGuitextures();
		
		// Needs an AudioSource on this object.
		audio.Play();
		Storecheck = string.Empty;
	    
		Levelnumber=1;
		
		listPage=0;
		
		// Preview and owned indices restart at item 1, the only item the default unlock strings
		// mark as '1'.
		bikenumber = 1;
		helmetcount = 1;
		jerseycount = 1;
		packcount=1;
		paintcount=1;
		
		countbike = 1;
		counthelmet = 1;
		countjersey = 1;
		countpack = 1;
		countpaint = 1;
		
		
		// Start camera view. initpos is taken from the scene position before any easing begins.
		camview=1;
		initpos=transform.position;
		
		// Sizes every grouped button before the tweens start. Origins are reset to 0,0, so only
		// size changes and placement stays with each transform.
		Guicale();
		
		// Fades the full-screen Alpha overlay out over 0.5 s after a 0.25 s delay. The next line
		// stretches it to the screen so it covers any resolution.
		iTween.FadeTo(GameObject.Find("Alpha"),iTween.Hash("alpha",0,"time",0.5,"delay",0.25,"easeType","easeOutQuad"));
		GameObject.Find("Alpha").guiTexture.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		print(" Iscreatenew "+Iscreatenew);
		
		// Set just before the check below, so the user levels page is the one slid in on entry.
		InUserLvl=true;


		if(InUserLvl)
		{
			Userlvlsup();
			
		}
		
		// Covers entry when neither a new level is requested nor the user levels flag is set. A
		// completed level opens the upgrade page; otherwise the main menu slides in.
		if(Iscreatenew==false && InUserLvl==false)
		{
			  // After a completed level the camera goes to view 2, Cam1 and Cam2 are turned off
			  // and Light1 moves to Point1.
			  if(islevelcomplete==true)
			  {
				camview=2;
				
				Upgradeup();
				
				GameObject.Find("Cam1").SetActive(false);
				GameObject.Find("Cam2").SetActive(false);
				GameObject.Find("Light1").transform.position=GameObject.Find("Point1").transform.position;
				iTween.FadeTo(GameObject.Find("Alpha"),iTween.Hash("alpha",0,"time",0.5,"delay",0.5,"easeType","easeOutExpo"));
				// Levelnumber follows LevelsUnlocked only up to 14. Example: 5 unlocked gives
				// level 5, while 20 leaves Levelnumber at the 1 set above.
				if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)<=14)
				Levelnumber=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
				
			  }
			   else
				{
				    // Main menu entry records Menu for the store, then slides the buttons in with
				    // delays of about 9.3 to 9.95 s.
				    Storecheck="Menu";
					
					
				    iTween.FadeTo(Coinsbtn.gameObject,iTween.Hash("alpha",0.5f,"time",1f,"delay",9.6,"easetype","easeOutExpo"));
					iTween.MoveTo(Playbtn,iTween.Hash("y",0.09088022f,"time",1f,"delay",9.6,"easetype","easeOutExpo"));
			 		iTween.MoveTo(userlevelsbtn,iTween.Hash("y",0.00365f,"time",1,"delay",9.5,"easetype","easeOutExpo"));
					iTween.MoveTo(dailychallengebtn,iTween.Hash("y",0.003650427f,"time",1,"delay",9.3,"easetype","easeOutExpo"));
					iTween.MoveTo(LevelParser.displaytimer.gameObject,iTween.Hash("y",0.04911889f,"time",1f,"delay",9.3,"easetype","easeOutExpo"));
			 		
			 		iTween.MoveTo(Achievementsbtn,iTween.Hash("y",0.925f,"time",1,"delay",9.75,"easetype","easeOutExpo"));
	         		iTween.MoveTo(Leaderboardbtn,iTween.Hash("y",0.925f,"time",1,"delay",9.75,"easetype","easeOutExpo"));
					iTween.MoveTo(Settingsbtn,iTween.Hash("y",0.925f,"time",1,"delay",9.75,"easetype","easeOutExpo"));
			 		iTween.MoveTo(Coinsbtn,iTween.Hash("y",0.925f,"time",1,"delay",9.75,"easetype","easeOutExpo"));
			 		iTween.MoveTo(Footermenbtn,iTween.Hash("y",0.925f,"time",1,"delay",9.75,"easetype","easeOutExpo"));
			 		iTween.MoveTo(Footerdownbtn,iTween.Hash("y",0,"time",1,"delay",9.55,"easetype","easeOutExpo"));
					iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985f,"time",1,"delay",9.95,"easetype","easeOutExpo"));
					
					iTween.MoveTo(Moregamesbtn,iTween.Hash("y",0,"time",1f,"delay",9.5,"easetype","easeOutExpo"));
				}
		  }
		 
 
      	// Checkgameenums must run before Checklocks and before Earnedcash is read. It writes the
      	// nine-character default flag strings that Checklocks indexes at positions 0 to 8.
      	Checkgameenums();
		Checklocks();
		
		// Font size follows screen width in whole pixels. At 1280 px wide it is 1280/30 = 42.
		Cost = GameObject.Find("Cost").guiText;
		Earnedcash = GameObject.Find("Earnedcash").guiText;
		Earnedcash.fontSize = Screen.width/30;
		Cost.fontSize = Screen.width/30;
		
		Cost.text = string.Empty;
		Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		
		Buy = GameObject.Find("Buy").guiTexture;
		// The Buy button starts on the Available image, so the Buy test fails until a locked item
		// is tapped.
		Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
		
		// Cleared only after the branch above has used it, so a later Start without a new
		// completion opens normally.
		islevelcomplete=false;
		
		//dailylvl
		iTween.MoveTo(GameObject.Find("sliderVertical").gameObject,iTween.Hash("x",100,"time",0,"delay",0,"easetype","easeInExpo"));
		// The daily button starts dim at alpha 0.2 and goes to full alpha only when a daily level
		// name longer than two characters is known. clickcontrol applies the same length test, so
		// a dim button also ignores taps.
		iTween.FadeTo(dailychallengebtn.gameObject,iTween.Hash("alpha",0.2f,"time",0,"dealy",0));
		 if(MironoJsonListParser.dailyChallengelevelName.Length>2)
		 {
		   iTween.FadeTo(dailychallengebtn.gameObject,iTween.Hash("alpha",1f,"time",0,"dealy",0));
		 }
		 else
		 print("no dialy challenge..");
		
		// When a new level is requested on entry, the create page opens directly. Createlvlup
		// clears Iscreatenew, so this happens once.
		if(Iscreatenew)
		{
			iTween.FadeTo(GameObject.Find("Alpha"),iTween.Hash("alpha",0,"time",0.5,"delay",0.25,"easeType","easeOutQuad"));
			Createlvlup();
			camview=2;
		}
	}
	
	/// <summary>
	/// Runs the create-readiness check, passes a left-button press to clickcontrol, then eases the
	/// camera toward the target chosen by camview.
	/// </summary>
	void Update()
	{
	  // All four creation inputs must be set. The same test appears in each theme and distance
	  // method and in the start tap. The non-short-circuit & evaluates every operand.
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
		 iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
			
		// GetMouseButtonDown is true only on the frame of the press, so one press makes one pass
		// through clickcontrol. Unity reports the first touch as mouse button 0 by default.
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
		
		if(camview==1)
		{
		// Lerp with factor Time.deltaTime covers a fraction of the remaining gap each frame. At 60
		// fps that is about 1/60 of it, so the camera slows as it nears the target.
		transform.position=Vector3.Lerp(transform.position,initpos,1*Time.deltaTime);
		transform.LookAt(GameObject.Find("Player").transform);
		}
		
		if(camview==2)
		{
		 // Views 2 to 6 look up, by name and every frame, a pos object to move toward and a point
		 // object to face. Those objects must exist, or Find returns null and the access throws.
		 transform.position=Vector3.Lerp(transform.position,GameObject.Find("Bikepos").transform.position,1*Time.deltaTime);
		 transform.LookAt(GameObject.Find("Bikepoint").transform);
		}
		
		if(camview==3)
		{
		 transform.position=Vector3.Lerp(transform.position,GameObject.Find("Helmetpos").transform.position,1*Time.deltaTime);
		 transform.LookAt(GameObject.Find("Helmetpoint").transform);
		}
		
		if(camview==4) 
		{
		 transform.position=Vector3.Lerp(transform.position,GameObject.Find("Jacketpos").transform.position,1*Time.deltaTime);
		 transform.LookAt(GameObject.Find("Jacketpoint").transform);
		} 
		
		if(camview==5)
		{
		 transform.position=Vector3.Lerp(transform.position,GameObject.Find("Packpos").transform.position,1*Time.deltaTime);
		 transform.LookAt(GameObject.Find("Packpoint").transform);
		} 
		
		if(camview==6) 
		{
		 transform.position=Vector3.Lerp(transform.position,GameObject.Find("Paintpos").transform.position,1*Time.deltaTime);
		 transform.LookAt(GameObject.Find("Paintpoint").transform);
		} 
	}
	
	void OnGUI()
	{
	}
	
	/// <summary>
	/// Returns the size of the gap between two ints. For 3 and 8 it is 5, and for 8 and 3 also 5.
	/// </summary>
	public int FindDifference(int nr1, int nr2) {
        return Mathf.Abs(nr1 - nr2);
    }
	/// <summary>
	/// Lets the daily challenge load at most once per calendar day. Two values are kept in
	/// PlayerPrefs: the day count (ToOADate, whole days since 1899) and the hour of the last play.
	/// </summary>
	void validateDailyChallange()
	{
	  // Missing keys start at 0. On first use the stored day cannot equal today and every hour is
	  // at least 0, so the first branch runs at once.
	  if(PlayerPrefs.HasKey("dailyTime")==false)
	  {
	  	PlayerPrefs.SetInt("dailyTime",0);
	  }
	  if(PlayerPrefs.HasKey("dailyDay")==false)
	  {
	  	PlayerPrefs.SetInt("dailyDay",0);
	  }
	  int tim = PlayerPrefs.GetInt("dailyTime");
	  int day = PlayerPrefs.GetInt("dailyDay");
	  print("dailyTimePRef"+tim+"dailyTime"+System.DateTime.Now.Hour);
	  print("dailyDayPRef"+day+"dailyDay"+(int)System.DateTime.Now.ToOADate());
	  // First branch: a new day, at or after the stored hour. Example: last play on day N at hour
	  // 18. On day N+1 at hour 10 this test fails, N+1 > N+1 fails too, and the timer shows
	  // Wait..; from hour 18 on day N+1 it passes.
	  if((int)System.DateTime.Now.ToOADate()!=day && System.DateTime.Now.Hour >= tim)
	  {
		PlayerPrefs.SetInt("dailyTime",System.DateTime.Now.Hour);
	  	print ("You Can play it");
		LevelParser.mee.getLevelDataAt(MironoJsonListParser.dailyChallengelevelName,false);
		PlayerPrefs.SetInt("dailyDay",(int)System.DateTime.Now.ToOADate());
	  }
	  else if((int)System.DateTime.Now.ToOADate()>day+1)
	  {
		PlayerPrefs.SetInt("dailyTime",System.DateTime.Now.Hour);
	  	print ("You Can play it day is more");
	  	LevelParser.mee.getLevelDataAt(MironoJsonListParser.dailyChallengelevelName,false);
		PlayerPrefs.SetInt("dailyDay",(int)System.DateTime.Now.ToOADate());
	  }
	  else
	  {
	  	// Same day, or the next day before the stored hour. Nothing is requested and both stored
	  	// values stay as they were.
	  	print ("No you cant");
		LevelParser.displaytimer.text="Wait..";
	  }
	  // Runs after whichever branch ran, and shows Wait.. whenever LevelParser.dialychallenge is
	  // false at this point.
	  if(LevelParser.dialychallenge==false)
	  {
	  LevelParser.displaytimer.text="Wait..";
	  }
	}
	/// <summary>
	/// Tests one screen point against every button in turn. The checks are separate ifs with no
	/// early return, so a point inside overlapping rects fires each handler, and later checks see
	/// state changed by earlier ones. The named lookups inside need their objects active in the
	/// scene.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		// Both daily entries need a known daily level name longer than two characters and
		// LevelParser.startime false. They set Isdialymode before validateDailyChallange decides
		// whether to load.
		if(dailychallengebtn.guiTexture.GetScreenRect().Contains(pos)&&(MironoJsonListParser.dailyChallengelevelName.Length>2)&&(LevelParser.startime==false))
		{
			print("DailyChallenge"+MironoJsonListParser.dailyChallengelevelName);
			Isdialymode=true;
			validateDailyChallange();
		}
		if(GameObject.Find("Dailylvl").guiTexture.GetScreenRect().Contains(pos)&&(MironoJsonListParser.dailyChallengelevelName.Length>2)&&(LevelParser.startime==false))
		{
			Isdialymode=true;
			validateDailyChallange();
			print("DailyChallenge"+MironoJsonListParser.dailyChallengelevelName);
		}
		// Leaves the user levels page for the level list.
		if(GameObject.Find("SelectLVL").guiTexture.GetScreenRect().Contains(pos))
		{
			Userlvlsdown();
			Levelsup();
		}
		if(Playbtn.guiTexture.GetScreenRect().Contains(pos))
		{
			Menudown();
			Levelsup();
		}
		
		// Marks the user levels page so the coins button stays inactive there, and clears
		// prevCreated.lvledit.
		if(userlevelsbtn.guiTexture.GetScreenRect().Contains(pos))
		{
			enterusrlvlpage = true;
		  Menudown();
		  Userlvlsup();
		  prevCreated.lvledit=false;
		}
		
		if(userlvlbackbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		  Menuup();
		  Userlvlsdown();
		}
		
		// Checks the same four inputs as Update. When they pass, it slides in the areyousure, yes
		// and no dialog and clears cratelvl so the theme and distance buttons stop responding.
		if(createstartbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
		  {
		  	cratelvl=false;
			
		   iTween.MoveTo(GameObject.Find("areyousure").gameObject,iTween.Hash("y",0.4382263,"time",1,"delay",0.5,"easetype","easeOutExpo"));	
		   iTween.MoveTo(GameObject.Find("yes").gameObject,iTween.Hash("y",0.4465271,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		   iTween.MoveTo(GameObject.Find("no").gameObject,iTween.Hash("y",0.4465271,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		   
		   iTween.FadeTo(GameObject.Find("createAlpha").gameObject,iTween.Hash("alpha",0.3,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		  }
		  else
		  print("pls select all");
		}
		
		// No and yes both go through the Loading scene with loading.levelname naming the target:
		// no opens LevelEditor and yes opens TutorialScene.
		if(GameObject.Find("no").guiTexture.GetScreenRect().Contains(pos))
		{
		 loading.levelname="LevelEditor";
		 Application.LoadLevel("Loading");
		}
		
		if(GameObject.Find("yes").guiTexture.GetScreenRect().Contains(pos))
		{
		 loading.levelname="TutorialScene";
		 Application.LoadLevel("Loading");	
		} 
		
		
		
		// Closes the created-levels list and opens the create page. skyboxforcreatelvl wraps back
		// to 1 at 6 or more, and createcount goes up by one per tap.
		if(createbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		  createlvl2down();Createlvlup();
		  
		  InCrateLvl=false;
		  InDownloadLvl=false;
			
		   if(skyboxforcreatelvl>=6)
		  {
		   skyboxforcreatelvl=1;
		  }
		   createcount+=1;
		}
		
		if(creatlvl2backbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 createlvl2down();
		 Userlvlsup();
		}
		
		// Opening the created-levels list first fills the slider, then parks it at y=-2 with a
		// zero-time tween, so createlvl2up can slide it in to y=-0.5.
		if(createlvlbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 
		 InCrateLvl=true;
		 InDownloadLvl=false;
		 
		 SlidercreatelvlControlHorizontal.mee.setCreatedItems();
		 iTween.MoveTo(GameObject.Find("sliderCreatelvlHorizontal").gameObject,iTween.Hash("y",-2,"time",0,"delay",0,"easetype","easeInExpo"));
		 
		 createlvl2up();Userlvlsdown();
		}
		
		// Back from the create page returns to the created-levels list.
		if(creatlvlbackbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 InCrateLvl=false;
		 InDownloadLvl=false;
		 createlvl2up();Createlvldown();
		}
		
		// Theme and distance taps count only while cratelvl is true. Createlvlup sets it, and a
		// valid start tap clears it.
		if(Theme1btn.guiTexture.GetScreenRect().Contains(pos)&&cratelvl)
		{
		 Theme1();
		}
		
		if(Theme2btn.guiTexture.GetScreenRect().Contains(pos)&&cratelvl)
		{
		 Theme2();
		}
		
		if(Theme3btn.guiTexture.GetScreenRect().Contains(pos)&&cratelvl)
		{
		 Theme3();
		}
		
		if(Theme4btn.guiTexture.GetScreenRect().Contains(pos)&&cratelvl)
		{
		 Theme4();
		}
		
		if(Theme5btn.guiTexture.GetScreenRect().Contains(pos)&&cratelvl)
		{
		 Theme5();
		}
		
		if(Distance1btn.guiTexture.GetScreenRect().Contains(pos)&&cratelvl)
		{
		  distence1();
		}
		
		if(Distance2btn.guiTexture.GetScreenRect().Contains(pos)&&cratelvl)
		{
		  distence2();
		}
		
		if(Distance3btn.guiTexture.GetScreenRect().Contains(pos)&&cratelvl)
		{
		  distence3();
		}
		
		// Downloads follow the same order: the slider is parked at y=-2.5, filled, and then
		// Downloadlvlup slides it to just below 0.
		if(downloadlvlbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		  
		  InCrateLvl=false;
		  InDownloadLvl=true;
		 
		  
		  iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject,iTween.Hash("y",-2.5,"time",0,"delay",0,"easetype","easeInExpo"));
		  
		  SliderControlHorizontal.mee.setDownloadedItems();
		  Userlvlsdown();Downloadlvlup();
		}
		
		if(downlvlback.guiTexture.GetScreenRect().Contains(pos))
		{
		  
		  InCrateLvl=false;
		  InDownloadLvl=false;
		  
		  Userlvlsup();Downloadlvldown();
		}
		
		// Sets leveldownloaded before asking LevelParser for the code held in LevelNametext. The
		// second argument is false, as in the daily request.
		if(downloadbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		  
		  InCrateLvl=false;
		  InDownloadLvl=false;
		  
		  leveldownloaded=true;
		  LevelParser.mee.getLevelDataAt(LevelNametext,false);
		  
		} 
		
		
		// Settings and its back button swap the main menu and the settings page in both
		// directions.
		if(Settingsbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Menudown();
		 Settingsup();
		}
		
		if(Settingsbackbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Menuup();
		 Settingsdown();
		}
		
		// Level k, for k from 1 to 13, responds only when LevelsUnlocked is at least k; with 4
		// unlocked, Level5 taps do nothing. A valid tap stores k, resets the pager, hides the list
		// and opens the upgrade page with the bike camera.
		for(int i=0;i<13;i++)
		{
	   	    if(GameObject.Find("Level"+(i+1)).guiTexture.GetScreenRect().Contains(pos)&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=(i+1))
			{
				Levelnumber=i+1;
				listPage=0;
				Levelsdown();Upgradeup();camview=2;
			}
		}
		
		if(GameObject.Find("Selectplay").guiTexture.GetScreenRect().Contains(pos))
		{
		}
		 // listPage is the page index of whichever pager is open: 0..4 for levels and 0..2 for
		 // upgrade rows. Page n places the strip at x = -n, and each tap moves one page.
		 if(Previousbtn.guiTexture.GetScreenRect().Contains(pos))
		{
			if((listPage>0)&(islevels==true))
			{
				
				
				// The tween is picked from the page before the step. On page 3 the strip moves to
				// x=-2, and listPage then becomes 2.
				if(listPage==4)
				{iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",-3,"time",0.5,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==3)
				{iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",-2,"time",0.5,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==2)
				{iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",-1,"time",0.5,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",0,"time",0.5,"delay",0.5,"easetype","easeOutExpo"));}
				listPage-=1;print("in level");
			
			}
			
			if((listPage>0)&(isbike==true))
			{
				// Upgrade strips step back with a 1 s tween, against 0.5 s for the level strip.
				if(listPage==2)
				{iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject,iTween.Hash("x",-1,"time",1,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject,iTween.Hash("x",0,"time",1,"delay",0.5,"easetype","easeOutExpo"));}
				listPage-=1;
			}
			
			if((listPage>0)&(ishelmet==true))
			{
				if(listPage==2)
				{iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject,iTween.Hash("x",-1,"time",1,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject,iTween.Hash("x",0,"time",1,"delay",0.5,"easetype","easeOutExpo"));}
				listPage-=1;
			}
			
			if((listPage>0)&(ispack==true))
			{
				if(listPage==2)
				{iTween.MoveTo(GameObject.Find("Packupgrade").gameObject,iTween.Hash("x",-1,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Packupgrade").gameObject,iTween.Hash("x",0,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
				listPage-=1;
			}
			
			if((listPage>0)&(ispaint==true))
			{
				if(listPage==2)
				{iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject,iTween.Hash("x",-1,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject,iTween.Hash("x",0,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
				listPage-=1;
			}
			
			if((listPage>0)&(isjersey==true))
			{
				if(listPage==2)
				{iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject,iTween.Hash("x",-1,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject,iTween.Hash("x",0,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
				listPage-=1;
			}
		}
		
		
		
		if(Nextbtn.guiTexture.GetScreenRect().Contains(pos))
		{
			// The levels strip has five pages (indexes 0..4). Next stops once listPage reaches
			// 4.
			if((listPage<4)&(islevels==true))
			{
				
				
				if(listPage==0)
				{iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",-1,"time",0.5,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",-2,"time",0.5,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==2)
				{iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",-3,"time",0.5,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==3)
				{iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",-4,"time",0.5,"delay",0.5,"easetype","easeOutExpo"));}
				listPage+=1;
			  
			}
			
			// Comparison binds tighter than '&', so this reads as isbike && listPage < 2, the
			// same as the parenthesised blocks below.
			if((isbike==true)&listPage<2)
			{
				if(listPage==0)
				{iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject,iTween.Hash("x",-1,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject,iTween.Hash("x",-2,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
				listPage+=1;
			}
			
			if((ishelmet==true)&(listPage<2))
			{
				if(listPage==0)
				{iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject,iTween.Hash("x",-1,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject,iTween.Hash("x",-2,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
				listPage+=1;
			}
			
			if((isjersey==true)&(listPage<2))
			{
				if(listPage==0)
				{iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject,iTween.Hash("x",-1,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject,iTween.Hash("x",-2,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
				listPage+=1;
			}
			
			if((ispack==true)&(listPage<2))
			{
				if(listPage==0)
				{iTween.MoveTo(GameObject.Find("Packupgrade").gameObject,iTween.Hash("x",-1,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Packupgrade").gameObject,iTween.Hash("x",-2,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
				listPage+=1;
			}
			
			if((ispaint==true)&(listPage<2))
			{
				if(listPage==0)
				{iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject,iTween.Hash("x",-1,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
		  		if(listPage==1)
				{iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject,iTween.Hash("x",-2,"time",1f,"delay",0.5,"easetype","easeOutExpo"));}
				listPage+=1;
			}
		}
		 
		
		// Switching category hides every other strip, shows the chosen one, points the camera (2
		// bike, 3 helmet, 4 jacket, 5 pack, 6 paint) and resets the pager. Resetbutton runs 1.5 s
		// later to clear the price and restore Available.
		if(Bikebtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Upgradedown();Bikesup();Helmetdown();Paintdown();Packdown();Jerseydown();camview=2;
		 listPage=0;
		 Invoke("Resetbutton",1.5f);
		}
		
		if(Helmetbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Upgradedown();Helmetup();Bikesdown();Jerseydown();Packdown();Paintdown();camview=3;
		 listPage=0;
		 Invoke("Resetbutton",1.5f);
		}
		
		if(Jacketbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Upgradedown();Jerseyup();Bikesdown();Helmetdown();Packdown();Paintdown();camview=4;
		 listPage=0;
		 Invoke("Resetbutton",1.5f); 
		}
		
		if(Packbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Upgradedown();Packup();Bikesdown();Helmetdown();Paintdown();Jerseydown();camview=5;
		 listPage=0;
		 Invoke("Resetbutton",1.5f);
		}
		
		if(Paintbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Upgradedown();Paintup();Bikesdown();Helmetdown();Packdown();Jerseydown();camview=6;
		 listPage=0;
		 Invoke("Resetbutton",1.5f);
		}
		
		// Returns from the level list to the main menu.
		if(Levelshomebtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Levelsdown();Menuup();
		}
		
		// Loads the chosen level through the Loading scene. Levelnumber 3 gives the name LEVEL3.
		if(Gotoplaybtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 loading.levelname = "LEVEL"+Levelnumber;
		 Application.LoadLevel("Loading");
		}
		
		// Leaving the upgrade page clears the price, Buy image and Storecheck, ends with camera
		// view 1, shows the level list, and slides the upgrade title, tabs, cash and store buttons
		// up out of view.
		if(Upgradehomebtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 camview=2;
		 listPage=0;
		 Cost.text=string.Empty;
		 Buy.guiTexture.texture=Resources.Load("Available") as Texture2D;
		 Storecheck = string.Empty;
		 camview=1;
		 Upgradedown();Levelsup();
		 iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 
		 iTween.MoveTo(Upgradetitlebtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 iTween.MoveTo(Upgradehomebtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 
		 iTween.MoveTo(Helmetbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 iTween.MoveTo(Jacketbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 iTween.MoveTo(Bikebtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 iTween.MoveTo(Packbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 iTween.MoveTo(Paintbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
		 
		 iTween.MoveTo(Freecoinsbtn.gameObject,iTween.Hash("y",1.5,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
		 iTween.MoveTo(Buycoinsbtn.gameObject,iTween.Hash("y",1.5,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
		}
		
		// Opens the store only while it is not already open and the user levels page is not
		// showing.
		if(Coinsbtn.guiTexture.GetScreenRect().Contains(pos)&!isstore&!enterusrlvlpage)
		{
		 Storecheckfunc();
		}
		
		// Closes the store and shows again the page recorded in Storecheck; upgrade categories
		// also bring back the upgrade tabs. After Upgradeup, Storecheck reads Bike, because
		// Bikesup runs last and overwrites Upgrade.
		if(Storehomebtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Buycoinsdown();
		 Freecoinsdown();
		 Upgradebuttonsdown();
		 Storedown();
			
		 switch(Storecheck)
		 {
		  case "Menu":
		  Menuup();break;
		  case "Settings":
			Settingsup();break;
		  case "Levels":
			Levelsup();break;
		  case "Upgrade":
			Upgradeup();break;
		  case "Bike":  
			Bikesup();Upgradeup();break;
		  case "Paint":
		  	Paintup();Upgradeup();break;
		  case "Helmet":
		  	Helmetup();Upgradeup();break;
		  case "Pack":
		  	Packup();Upgradeup();break;
		  case "Jersey":
			Jerseyup();Upgradeup();break;
		 }	
		}
		// Switches the store to the free-coins panel and hides the upgrade strip named in
		// Storecheck, so the two panels do not overlap.
		if(Freecoinsbtn.guiTexture.GetScreenRect().Contains(pos))
		{
		 Freecoinsup();
		 Buycoinsdown();
		 Upgradebuttonsdown();
		 switch(Storecheck)
		 {
		  case "Upgrade":
			Upgradedown();break;
		  case "Helmet":
			Helmetdown();break;
		  case "Bike":  
			Bikesdown();break;
		  case "Paint":
		  	Paintdown();break;
		  case "Pack":
		  	Packdown();break;
		  case "Jersey":
			Jerseydown();break;
		 }
		}
		// Switches the store to the buy-coins panel the same way. Only the Bike case also hides
		// the upgrade tabs.
		if(Buycoinsbtn.guiTexture.GetScreenRect().Contains(pos))
		{
			Buycoinsup();
		 	Freecoinsdown();
			switch(Storecheck)
		 	{
		  		case "Upgrade":
					Upgradedown();break;
		  		case "Helmet":
					Helmetdown();break;
		  		case "Bike":  
					Bikesdown();Upgradebuttonsdown();break;
		  		case "Paint":
		  			Paintdown();break;
		  		case "Pack":
		  			Packdown();break;
		  		case "Jersey":
					Jerseydown();break;
		 	}
		}
		
		// Nine items per category, each tested on every tap. An item's flag is character i of its
		// PlayerPrefs string, so each string needs at least nine characters; Checkgameenums writes
		// nine-character defaults for missing keys.
		for(int i=0;i<9;i++)
		{
		 if(GameObject.Find("Bike"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
		 {
		  Upgradename="Bike";
		  ispurchased=false;
		  string unlocked = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
		  
		  // Example: tapping Bike3 with the string 110000000 reads index 2, which is '0', so Cost
		  // shows bikecost[3] = 25000 and Buy shows the Buy image. A '1' there would make bike 3
		  // countbike instead.
		  char getstatus = unlocked[i];
		  
		  bikenumber=i+1;
		  biketexturechange.isbikeclicked=true;
		  GameObject.Find("Bikedetails").guiTexture.texture=Resources.Load("Bikes/Bike"+(i+1)+"details") as Texture2D;
		  // The HelixHealing effect spawns at Bikeparticlepos and is destroyed after 2 s.
		  GameObject go = (GameObject)Instantiate(Resources.Load("HelixHealing") as GameObject, GameObject.Find("Bikeparticlepos").transform.position, GameObject.Find("Bikeparticlepos").transform.rotation);
          Destroy(go, 2);
		  
		  
		   // BikeBody drops in 0.5 s. The second tween, delayed 0.75 s so it starts after the
		   // first has ended, brings it back with an elastic ease.
		   iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",-1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
		   iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
		   
		  if(getstatus=='1')
		  {
		   countbike=i+1;
		   Cost.text=string.Empty;
		   Buy.guiTexture.texture=Resources.Load("Available") as Texture2D;
		  } 
			
		  else
		  {
		   checkstatusnumber=i+1;
		   Cost.text=bikecost[i+1].ToString();
		   Buy.guiTexture.texture=Resources.Load("Buy") as Texture2D;
			
		  }
		 }
		 
		 // Helmet taps set the preview index before calling the Helmetchange view method and
		 // before the unlock check.
		 if(GameObject.Find("Helmet"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
		 {
		  helmetcount=i+1;
		  GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
		  Upgradename="Helmet";
		  ispurchased=false;
		  print("times"+(i+1));
		  string unlocked = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
		  
		  char nowunlocked = unlocked[i];
		  
			if(nowunlocked=='1')
		  {
		    counthelmet=i+1;
		   Cost.text=string.Empty;
		   Buy.guiTexture.texture=Resources.Load("Available") as Texture2D;
		  } 
			
		  else
		  {
		   checkstatusnumber=i+1;
		   Cost.text=helmetcost[i+1].ToString();
		   Buy.guiTexture.texture=Resources.Load("Buy") as Texture2D;
			
		  }
		 }
		 
		 // Jacket taps are stored under the Jersey category and read Jerseyunlocked flags and
		 // jacketcost prices.
		 if(GameObject.Find("Jacket"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
		 {
		  Upgradename="Jersey";
		  ispurchased=false;
		  string unlocked = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
		  
		  char nowunlocked = unlocked[i];
		  jerseycount=i+1;
		  GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
		  
		  if(nowunlocked=='1')
		  {
		   countjersey=i+1;
		   Cost.text=string.Empty;
		   Buy.guiTexture.texture=Resources.Load("Available") as Texture2D;
		  }
		  else
		  {
		   checkstatusnumber=i+1;
		   Cost.text=jacketcost[i+1].ToString();
		   Buy.guiTexture.texture=Resources.Load("Buy") as Texture2D;
		  }
		 }
		 // Pack taps also drive the bike. bikenumber takes the pack index and, when the pack is
		 // unlocked, countbike takes countpack; the drop-and-bounce animation matches the bike
		 // row.
		 if(GameObject.Find("Pack"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
		 {
		   print(string.Empty+PlayerPrefs.GetString(gameEnum.Packsunlocked));
		  Upgradename="Pack";
		  ispurchased=false;
		  string unlocked = PlayerPrefs.GetString(gameEnum.Packsunlocked);
		  
		  char nowunlocked = unlocked[i];
		   packcount=i+1;
		  bikenumber=packcount;
		  
		  biketexturechange.isbikeclicked=true;
		  GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
		  GameObject go = (GameObject)Instantiate(Resources.Load("HelixHealing") as GameObject, GameObject.Find("Bikeparticlepos").transform.position, GameObject.Find("Bikeparticlepos").transform.rotation);
          Destroy(go, 2);
		  
		  
		   iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",-1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
		   iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
		   
		  if(nowunlocked=='1')
		  {
		   countpack=i+1;
		   countbike=countpack;
		   
		   Cost.text=string.Empty;
		   Buy.guiTexture.texture=Resources.Load("Available") as Texture2D;
		  } 
			
		  else
		  {
		   checkstatusnumber=i+1;
		   Cost.text=packcost[i+1].ToString();
		   Buy.guiTexture.texture=Resources.Load("Buy") as Texture2D;
			
		  }
		 }
		 
		 // Paint items use the Trouserunlocked flags and trousercost prices and record Trouser as
		 // the category.
		 if(GameObject.Find("Paint"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
		 {
		  Upgradename="Trouser";
		  ispurchased=false;
		  string unlocked = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
		  
		  char nowunlocked = unlocked[i];
		  paintcount=i+1;
		  GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
		  
		  if(nowunlocked=='1')
		  {
		   countpaint=i+1;
		   Cost.text=string.Empty;
		   Buy.guiTexture.texture=Resources.Load("Available") as Texture2D;
		  }
		  else
		  {
		   checkstatusnumber=i+1;
		   Cost.text=trousercost[i+1].ToString();
		   Buy.guiTexture.texture=Resources.Load("Buy") as Texture2D;
		  }
		 }
		 
		 // Fires only for a locked selection above item 1 that has not just been bought, and while
		 // Buy shows the texture named BUY. It sits inside the nine-item loop, so it can be tested
		 // up to nine times per tap. A successful Checkstatus sets ispurchased and zeroes
		 // checkstatusnumber, which stops the later passes.
		 if(GameObject.Find("Buy").guiTexture.GetScreenRect().Contains(pos)&((checkstatusnumber)>1)&(ispurchased==false)&GameObject.Find("Buy").guiTexture.texture.name=="BUY")
		  {
		   // When Cost reads NO CASH the parse is skipped and costupgrade keeps the last price, so
		   // a repeat tap tries that price again.
		   if(Cost.text!="NO CASH")
		   costupgrade = int.Parse(Cost.text);
		   if(costupgrade>0)
		   {
		    Checkstatus(checkstatusnumber,costupgrade,Upgradename);
		   }
		  }
	   }
	}
	
	/// <summary>
	/// Camera sequence run as a coroutine. It turns off this camera and Cam2, waits 4 s, turns off
	/// Cam1 and shows Cam2 with its Loopmove and Light1 at Point2, waits 5 s more, then hands back
	/// to this camera with Light1 at Point3.
	/// </summary>
	IEnumerator waitformaincam()
	{
		GetComponent<Camera>().enabled=false;
	    GameObject.Find("Cam2").camera.enabled=false;
		GameObject.Find("Cam2").GetComponent<Loopmove>().enabled=false;
		yield return new WaitForSeconds(4f);
		GameObject.Find("Cam1").SetActive(false);
		GameObject.Find("Cam2").camera.enabled=true;
		GameObject.Find("Cam2").GetComponent<Loopmove>().enabled=true;
		GameObject.Find("Light1").transform.position=GameObject.Find("Point2").transform.position;
		yield return new WaitForSeconds(5f);
		GameObject.Find("Cam2").SetActive(false);
		GetComponent<Camera>().enabled=true;
		GameObject.Find("Light1").transform.position=GameObject.Find("Point3").transform.position;
	}
	
	/// <summary>
	/// Each theme method stores its index (0 to 4) in skyboxnumber and reruns the readiness check
	/// so the start button can enable at once. It then gives only its own Theme*Select image the
	/// select texture.
	/// </summary>
	void Theme1()
	{
	  skyboxnumber=0;
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
	   iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
	   GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
	   GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	
	
	}
	/// <summary>
	/// Same steps as Theme1, with skyboxnumber 1 and Theme2Select marked.
	/// </summary>
	void Theme2()
	{
	  skyboxnumber=1;
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
	   iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
	   GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
	   GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	
	
	}
	/// <summary>
	/// Same steps as Theme1, with skyboxnumber 2 and Theme3Select marked.
	/// </summary>
	void Theme3()
	{
	  skyboxnumber=2;
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
	   iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
	   GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
	   GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	
	
	}
	/// <summary>
	/// Same steps as Theme1, with skyboxnumber 3 and Theme4Select marked.
	/// </summary>
	void Theme4()
	{
	  skyboxnumber=3;
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
	   iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
	   GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
	   GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	
	
	}
	/// <summary>
	/// Same steps as Theme1, with skyboxnumber 4 and Theme5Select marked.
	/// </summary>
	void Theme5()
	{
	  skyboxnumber=4;
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
	   iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
	   GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
	   GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
	
	
	}
	
	/// <summary>
	/// Each distance method sets lvldistance to 1, 2 or 3, reruns the readiness check, and swaps
	/// the three distance textures so only the chosen one uses its -s image and the others their -u
	/// image.
	/// </summary>
	void distence1()
	{
	  lvldistance=1;
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
	   iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
	   Distance1btn.guiTexture.texture = Resources.Load("Leveleditortexture/1000mtr-s") as Texture2D;;
	   Distance2btn.guiTexture.texture = Resources.Load("Leveleditortexture/5000mtr-u") as Texture2D;;
	   Distance3btn.guiTexture.texture = Resources.Load("Leveleditortexture/10000mtr-u") as Texture2D;;
	
	
	}
	/// <summary>
	/// Same steps as distence1 with lvldistance 2; only the 5000mtr button shows its -s image.
	/// </summary>
	void distence2()
	{
	  lvldistance=2;
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
	   iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
	   Distance1btn.guiTexture.texture = Resources.Load("Leveleditortexture/1000mtr-u") as Texture2D;;
	   Distance2btn.guiTexture.texture = Resources.Load("Leveleditortexture/5000mtr-s") as Texture2D;;
	   Distance3btn.guiTexture.texture = Resources.Load("Leveleditortexture/10000mtr-u") as Texture2D;;
	
	
	}
	/// <summary>
	/// Same steps as distence1 with lvldistance 3; only the 10000mtr button shows its -s image.
	/// </summary>
	void distence3()
	{
	  lvldistance=3;
	  if((skyboxnumber>=0)&(lvldistance!=0)&(CreateLevelNametext!=string.Empty)&(CreateLevelNametext!="Enter Your Name"))
	  {
	   iTween.FadeTo(createstartbtn.gameObject,iTween.Hash("alpha",0.5,"time",1f,"delay",0,"easetype","easeOutExpo"));
	  }
	   Distance1btn.guiTexture.texture = Resources.Load("Leveleditortexture/1000mtr-u") as Texture2D;;
	   Distance2btn.guiTexture.texture = Resources.Load("Leveleditortexture/5000mtr-u") as Texture2D;;
	   Distance3btn.guiTexture.texture = Resources.Load("Leveleditortexture/10000mtr-s") as Texture2D;;
	
	
	}
	
	//Userslvlmakeup
	void Menuup()
	{
	    enterusrlvlpage = false;
		iTween.FadeTo(Coinsbtn.gameObject,iTween.Hash("alpha",0.5f,"time",1f,"delay",1.3,"easetype","easeOutExpo"));
		iTween.MoveTo(Playbtn,iTween.Hash("y",0.09088022f,"time",1f,"delay",1.5,"easetype","easeOutExpo"));
	 	iTween.MoveTo(userlevelsbtn,iTween.Hash("y",0.00365f,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(dailychallengebtn,iTween.Hash("y",0.003650427f,"time",1,"delay",1.3,"easetype","easeOutExpo"));
		iTween.MoveTo(LevelParser.displaytimer.gameObject,iTween.Hash("y",0.04911889f,"time",1f,"delay",1.3,"easetype","easeOutExpo"));
	 	
	 	iTween.MoveTo(Achievementsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.5,"easetype","easeOutExpo"));
	    iTween.MoveTo(Leaderboardbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(Settingsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.5,"easetype","easeOutExpo"));
	 	iTween.MoveTo(Footermenbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.5,"easetype","easeOutExpo"));
	 	iTween.MoveTo(Footerdownbtn.gameObject,iTween.Hash("y",0,"time",1,"delay",1.35,"easetype","easeOutExpo"));
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985f,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Moregamesbtn.gameObject,iTween.Hash("y",0,"time",1f,"delay",1.5,"easetype","easeOutExpo"));
		Storecheck="Menu";
		
		Storebuttonsdown();
	}
	/// <summary>
	/// Moves each main menu element outside the 0 to 1 GUI viewport (y of 1.5 above, -1 or -1.5
	/// below) after a 0.5 s delay.
	/// </summary>
	void Menudown()
	{
	  iTween.MoveTo(Playbtn.gameObject,iTween.Hash("y",-1.5,"time",1f,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(userlevelsbtn,iTween.Hash("y",-1,"time",1,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(dailychallengebtn,iTween.Hash("y",-1,"time",1,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(LevelParser.displaytimer.gameObject,iTween.Hash("y",-0.5,"time",1f,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(Achievementsbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Leaderboardbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
		 iTween.MoveTo(Settingsbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Footermenbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Footerdownbtn.gameObject,iTween.Hash("y",-1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
		
	 iTween.MoveTo(Moregamesbtn.gameObject,iTween.Hash("y",-1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
	}
	
	/// <summary>
	/// Up tweens wait 1.75 s, so a page leaving with delay 0.5 and time 1 has finished by 1.5 s
	/// before this one arrives. downlvl runs after 2 s, while the elements are still settling.
	/// </summary>
	void Downloadlvlup()
	{
		iTween.MoveTo(GameObject.Find("Userlvlfooter").gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(downlvlback.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.FadeTo(GameObject.Find("downloadlvlbg").gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("downscrollmaskleft").gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("downscrollmaskright").gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(downloadbtn.gameObject,iTween.Hash("y",0.6817999,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		
		
		iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject,iTween.Hash("y",-0.009646118f,"time",1,"delay",1.65f,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("sliderHorizontal").gameObject,iTween.Hash("alpha",0.5f,"time",1f,"delay",1.65f,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Lvlcodebox").gameObject,iTween.Hash("y",0.772062,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		Invoke("downlvl",2f); 
	}
	
	/// <summary>
	/// Runs once from the Invoke in Downloadlvlup.
	/// </summary>
	void downlvl()
	{
	 lvlnametext=2.42f;
	 CancelInvoke("downlvl");
	}
	/// <summary>
	/// Uses 0.05 s delays so this page is already leaving when the next page's 1.75 s arrival
	/// begins, and puts lvlnametext back to -2.7.
	/// </summary>
	void Downloadlvldown()
	{
		 lvlnametext=-2.7f;	
		iTween.MoveTo(GameObject.Find("Userlvlfooter").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(downlvlback.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.FadeTo(GameObject.Find("downloadlvlbg").gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.FadeTo(GameObject.Find("downscrollmaskleft").gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.FadeTo(GameObject.Find("downscrollmaskright").gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(downloadbtn.gameObject,iTween.Hash("y",-0.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject,iTween.Hash("y",-2.5f,"time",1f,"delay",0.05f,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find("Lvlcodebox").gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
	}
	/// <summary>
	/// Brings in the user levels page: footer, back button, cash, create and download entries,
	/// strip, vertical slider, backgrounds and the level-select and daily buttons. Delays of 1.75
	/// to 1.85 s let the page being left clear first.
	/// </summary>
	void Userlvlsup()
	{
		iTween.MoveTo(GameObject.Find("Userlvlfooter").gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(userlvlbackbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(createlvlbtn.gameObject,iTween.Hash("x",0,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(downloadlvlbtn.gameObject,iTween.Hash("x",0,"time",1,"delay",1.85,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("userstrip").gameObject,iTween.Hash("x",0.4944855,"time",1,"delay",1.85,"easetype","easeOutExpo"));
		
		 iTween.MoveTo(GameObject.Find("sliderVertical").gameObject,iTween.Hash("x",2.4,"y",-3.4,"time",1,"delay",1.85,"easetype","easeOutExpo"));
		  
		iTween.FadeTo(GameObject.Find("userlvlbg").gameObject,iTween.Hash("alpha",0.8f,"time",1,"delay",1.85,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("userlvlbigbg").gameObject,iTween.Hash("alpha",0.46f,"time",1,"delay",1.85,"easetype","easeOutExpo"));
		
		
		iTween.MoveTo(GameObject.Find("SelectLVL").gameObject,iTween.Hash("x",0.7961582,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		
		iTween.MoveTo(GameObject.Find("Dailylvl").gameObject,iTween.Hash("x",0.5017333,"time",1,"delay",1.75,"easetype","easeOutExpo"));
	}
	/// <summary>
	/// Reverses Userlvlsup. Elements go to x or y positions off the page after 0.05 to 0.5 s, and
	/// the backgrounds fade to alpha 0.
	/// </summary>
	void Userlvlsdown()
	{
		iTween.MoveTo(GameObject.Find("Userlvlfooter").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(userlvlbackbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.5,"easetype","easeInExpo"));
		
		iTween.MoveTo(createlvlbtn.gameObject,iTween.Hash("x",-0.5348951,"time",1,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(downloadlvlbtn.gameObject,iTween.Hash("x",-0.5348951,"time",1,"delay",0.5,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find("userstrip").gameObject,iTween.Hash("x",1.090313,"time",1,"delay",0.5,"easetype","easeInExpo"));
		
		 iTween.MoveTo(GameObject.Find("sliderVertical").gameObject,iTween.Hash("x",10.169,"time",1,"delay",0.5,"easetype","easeInExpo"));
		
		iTween.FadeTo(GameObject.Find("userlvlbg").gameObject,iTween.Hash("alpha",0f,"time",1,"delay",0.5,"easetype","easeInExpo"));
		iTween.FadeTo(GameObject.Find("userlvlbigbg").gameObject,iTween.Hash("alpha",0f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find("SelectLVL").gameObject,iTween.Hash("x",5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Dailylvl").gameObject,iTween.Hash("x",5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
	}
	/// <summary>
	/// Shows the theme, distance, name box and start controls, then sets cratelvl to enable theme
	/// and distance taps. It clears Iscreatenew so Start does not open this page again, and calls
	/// creatlvl after 2 s.
	/// </summary>
	void Createlvlup()
	{
		iTween.MoveTo(GameObject.Find("Createlvlfooter").gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(creatlvlbackbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.FadeTo(GameObject.Find("createlvlbg").gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Theme1btn.gameObject,iTween.Hash("y",0.4544107,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Theme2btn.gameObject,iTween.Hash("y",0.4544107,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Theme3btn.gameObject,iTween.Hash("y",0.4544107,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Theme4btn.gameObject,iTween.Hash("y",0.4544107,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Theme5btn.gameObject,iTween.Hash("y",0.4544107,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("Theme1Select").gameObject,iTween.Hash("y",0.7449144,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Theme2Select").gameObject,iTween.Hash("y",0.7449144,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Theme3Select").gameObject,iTween.Hash("y",0.7449144,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Theme4Select").gameObject,iTween.Hash("y",0.7449144,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Theme5Select").gameObject,iTween.Hash("y",0.7449144,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Distance1btn.gameObject,iTween.Hash("y",0.2733009,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Distance2btn.gameObject,iTween.Hash("y",0.2733009,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Distance3btn.gameObject,iTween.Hash("y",0.2733009,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		 
		iTween.MoveTo(GameObject.Find("LvlNamebox").gameObject,iTween.Hash("y",0.09354624,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(createstartbtn.gameObject,iTween.Hash("y",0.09493497,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		cratelvl=true;
		
		Iscreatenew=false;
		
		Invoke("creatlvl",2f);
	}
	
	/// <summary>
	/// Runs once from the Invoke in Createlvlup.
	/// </summary>
	void creatlvl()
	{
	  
	 createlvlnametext=2.3f;	
	 CancelInvoke("creatlvl");
	}
	/// <summary>
	/// Hides the create page with 0.05 s delays and sets createlvlnametext to -2.4. It leaves
	/// cratelvl and the chosen theme and distance as they are.
	/// </summary>
	void Createlvldown()
	{
		createlvlnametext=-2.4f;
		iTween.MoveTo(GameObject.Find("Createlvlfooter").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(creatlvlbackbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.FadeTo(GameObject.Find("createlvlbg").gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(Theme1btn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(Theme2btn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(Theme3btn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(Theme4btn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(Theme5btn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find("Theme1Select").gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Theme2Select").gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Theme3Select").gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Theme4Select").gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Theme5Select").gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(Distance1btn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(Distance2btn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(Distance3btn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		 
		iTween.MoveTo(GameObject.Find("LvlNamebox").gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(createstartbtn.gameObject,iTween.Hash("y",-0.5,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
	}
	
	/// <summary>
	/// Shows the created-levels list page, including newlvl1 and the slider that the entry tap
	/// filled and parked at y=-2.
	/// </summary>
	void createlvl2up()
	{
		iTween.MoveTo(GameObject.Find("Createlvl2footer").gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(creatlvl2backbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.FadeTo(GameObject.Find("createlvl2bg").gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("scrollmaskleft").gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("scrollmaskright").gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(createbtn.gameObject,iTween.Hash("y",0.2849711,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("newlvl1").gameObject,iTween.Hash("y",0.3695616,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("sliderCreatelvlHorizontal").gameObject,iTween.Hash("y",-0.5,"time",1,"delay",1.6,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("sliderCreatelvlHorizontal").gameObject,iTween.Hash("alpha",0.5,"time",1,"delay",1.6,"easetype","easeOutExpo"));
	}
	/// <summary>
	/// Hides the created-levels list page and moves its slider back to y=-2, the parked position
	/// used on the next entry.
	/// </summary>
	void createlvl2down()
	{
		iTween.MoveTo(GameObject.Find("Createlvl2footer").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(creatlvl2backbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.FadeTo(GameObject.Find("createlvl2bg").gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.FadeTo(GameObject.Find("scrollmaskleft").gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.05,"easetype","easeInExpo"));
		iTween.FadeTo(GameObject.Find("scrollmaskright").gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(createbtn.gameObject,iTween.Hash("y",-0.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find("newlvl1").gameObject,iTween.Hash("y",-0.5f,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find("sliderCreatelvlHorizontal").gameObject,iTween.Hash("y",-2,"time",1,"delay",0.05,"easetype","easeInExpo"));
		
	}
	
	/// <summary>
	/// Shows the settings controls and footer after 1.75 s, records Settings for the store and
	/// hides the store coin panels.
	/// </summary>
	void Settingsup()
	{
		
		iTween.MoveTo(Setmgbtn.gameObject,iTween.Hash("y",0,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.FadeTo(Timuzbtn.gameObject,iTween.Hash("alpha",1f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Soundbtn.gameObject,iTween.Hash("y",0,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
		
		
		iTween.MoveTo(GameObject.Find("Settingsfooter").gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Settingsbackbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
		Storecheck="Settings";
		Storebuttonsdown();
	}
	/// <summary>
	/// Hides the settings page with 0.75 s tweens after a 0.5 s delay, so it has gone by 1.25 s.
	/// </summary>
	void Settingsdown()
	{
		
		iTween.MoveTo(Setmgbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.75f,"delay",0.5,"easetype","easeInExpo"));
		
		iTween.FadeTo(Timuzbtn.gameObject,iTween.Hash("alpha",0f,"time",0.75f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(Soundbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.75f,"delay",0.5,"easetype","easeInExpo"));
		
		iTween.MoveTo(GameObject.Find("Settingsfooter").gameObject,iTween.Hash("y",1.5f,"time",0.75f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(Settingsbackbtn.gameObject,iTween.Hash("y",1.5f,"time",0.75f,"delay",0.5,"easetype","easeInExpo"));
		
		iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.75f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",0.75f,"delay",0.5,"easetype","easeInExpo"));
	}
	/// <summary>
	/// Clears islevels so the pager ignores the level strip, slides the level buttons and header
	/// out, and snaps Levelsdrag back to x=0 in 0.01 s after 0.5 s. listPage is not changed here.
	/// </summary>
	void Levelsdown()
	{
	 islevels=false;
	 iTween.MoveTo(GameObject.Find("Level1").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Level2").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Level3").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Level4").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Level5").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Level6").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Level7").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Level8").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
 	 iTween.MoveTo(GameObject.Find("Level9").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
 	 iTween.MoveTo(GameObject.Find("Level10").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
 	 iTween.MoveTo(GameObject.Find("Level11").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
 	 iTween.MoveTo(GameObject.Find("Level12").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Level13").gameObject,iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.2,"easetype","easeInExpo"));
		
	 iTween.MoveTo(GameObject.Find("Leveltitle").gameObject,iTween.Hash("y",1.5f,"time",0.1,"delay",0.1,"easetype","easeInExpo"));
		
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
		
	 iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.75f,"delay",0.5f,"easetype","easeInExpo"));
     iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",0.1,"delay",0.1,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Levelshome").gameObject,iTween.Hash("y",1.5f,"time",0.1,"delay",0.1,"easetype","easeInExpo"));
	
	 iTween.MoveTo(GameObject.Find("Selectplay").gameObject,iTween.Hash("y",-1.5f,"time",0.75f,"delay",0.5f,"easetype","easeInExpo"));
		
	iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject,iTween.Hash("x",0,"time",0.01f,"delay",0.5f,"easetype","easeInExpo"));
	}
	/// <summary>
	/// Sets islevels so Next and Previous page the level strip, brings in the thirteen level
	/// buttons and header after 1.75 s, hides the store tabs, and records Levels for the store.
	/// </summary>
	void Levelsup()
	{
	 islevels=true;
	 iTween.MoveTo(GameObject.Find("Level1").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Level2").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Level3").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Level4").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Level5").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Level6").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Level7").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Level8").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
 	 iTween.MoveTo(GameObject.Find("Level9").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
 	 iTween.MoveTo(GameObject.Find("Level10").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
 	 iTween.MoveTo(GameObject.Find("Level11").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
 	 iTween.MoveTo(GameObject.Find("Level12").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Level13").gameObject,iTween.Hash("y",0f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
		 
	 iTween.MoveTo(GameObject.Find("Leveltitle").gameObject,iTween.Hash("y",0.925,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",0,"time",1,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",0,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		
	 iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925f,"time",1f,"delay",1.75,"easetype","easeOutExpo"));
     iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
	 iTween.MoveTo(Levelshomebtn,iTween.Hash("y",0.925f,"time",1,"delay",1.75,"easetype","easeOutExpo"));
	
	 iTween.MoveTo(Freecoinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Buycoinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5,"easetype","easeInExpo"));
		
	 Storecheck="Levels";
	 Storebuttonsdown();
	}
	/// <summary>
	/// Records Upgrade for the store, brings in the five category tabs and the title after 1 to
	/// 1.25 s, and puts Light1 at Point1. It ends by calling Bikesup, so the bike strip opens by
	/// default and Storecheck finishes as Bike.
	/// </summary>
	void Upgradeup()
	{
	 Storecheck="Upgrade";
	 
	 inupgrade=true;
	 
	 iTween.MoveTo(Helmetbtn.gameObject,iTween.Hash("y",0.848f,"time",1f,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(Bikebtn.gameObject,iTween.Hash("y",0.848f,"time",1f,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(Jacketbtn.gameObject,iTween.Hash("y",0.848f,"time",1f,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(Packbtn.gameObject,iTween.Hash("y",0.848f,"time",1f,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(Paintbtn.gameObject,iTween.Hash("y",0.848f,"time",1f,"delay",1.25,"easetype","easeOutExpo"));
	 
	 iTween.MoveTo(GameObject.Find("Upgradetitle").gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925f,"time",1,"delay",1,"easetype","easeOutExpo"));
     iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985,"time",1,"delay",1,"easetype","easeOutExpo"));
 	 iTween.MoveTo(Upgradehomebtn.gameObject,iTween.Hash("y",0.925,"time",1,"delay",1,"easetype","easeOutExpo"));
		
	 GameObject.Find("Light1").transform.position=GameObject.Find("Point1").transform.position;
		
		
	 Bikesup();
	 Storebuttonsdown();
	}
	/// <summary>
	/// Hides all five upgrade strips. It clears their pager flags but leaves the category tabs,
	/// which Upgradebuttonsdown removes.
	/// </summary>
	void Upgradedown() 
	{
		inupgrade=false;
		 
	 Bikesdown();Helmetdown();Paintdown();Jerseydown();Packdown();
	}
	/// <summary>
	/// Slides the five category tabs above the screen after 0.5 s.
	/// </summary>
	void Upgradebuttonsdown()
	{
	 iTween.MoveTo(Helmetbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Jacketbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Bikebtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Packbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Paintbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.5,"easetype","easeInExpo"));
	}
	
	/// <summary>
	/// Only the bike panel brings in Bikedetails. The other category up methods bring in Buy, Cost
	/// and Gotoplay without it.
	/// </summary>
	void Bikesup()
	{
	 isbike=true;
	 Storecheck="Bike";
	 
	 iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",0.30,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",0.435,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Bikedetails").gameObject,iTween.Hash("y",0.55,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",0.30,"time",0.5,"delay",1,"easetype","easeOutExpo"));
	 Storebuttonsdown();
	}
	/// <summary>
	/// Two tweens on Bikeupgrade: y leaves after 0.2 s, and x returns to 0 at 0.5 s so the strip
	/// shows page 0 when it next opens.
	/// </summary>
	void Bikesdown()
	{
	 isbike=false;
	 iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject,iTween.Hash("x",0,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
		
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Bikedetails").gameObject,iTween.Hash("y",-1.5,"time",0.2f,"delay",0.5,"easetype","easeInExpo"));
		
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",1.5f,"time",0.2f,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",-1.25,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
	}
	/// <summary>
	/// Records Helmet for the store, sets ishelmet for the pager, and brings in the helmet strip
	/// with the Buy, Cost and Gotoplay controls.
	/// </summary>
	void Helmetup()
	{
	 Storecheck="Helmet";
		
	 ishelmet=true;
	 iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",0.30,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",0.435,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",0.30,"time",0.5,"delay",1,"easetype","easeOutExpo"));
	 Storebuttonsdown();
	}
	 
	/// <summary>
	/// Hides the helmet strip and returns it to x=0, with the same timing as Bikesdown.
	/// </summary>
	void Helmetdown()
	{
		ishelmet=false;
	 iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject,iTween.Hash("x",0,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",-1.25,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));
	}
	 
	/// <summary>
	/// Records Jersey for the store and shows the jacket strip; the pager acts on it through
	/// isjersey.
	/// </summary>
	void Jerseyup()
	{
	 Storecheck="Jersey";
	 isjersey=true;
		
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",0.30,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",0.435,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",0.30,"time",0.5,"delay",1,"easetype","easeOutExpo"));
	 Storebuttonsdown();
	}
	void Jerseydown()
	{
	 isjersey=false;
	 iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject,iTween.Hash("x",0,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",-1.25,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));

	}
	/// <summary>
	/// Records Pack for the store and shows the pack strip; the pager acts on it through ispack.
	/// </summary>
	void Packup()
	{
	 Storecheck="Pack";
	 
	 ispack=true;
		
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Packupgrade").gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",0.30,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",0.435,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",0.30,"time",0.5,"delay",1,"easetype","easeOutExpo"));
	 Storebuttonsdown();
	}
	void Packdown()
	{
	 ispack=false;
	 iTween.MoveTo(GameObject.Find("Packupgrade").gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Packupgrade").gameObject,iTween.Hash("x",0,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",-1.25,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));

	}
	/// <summary>
	/// Records Paint for the store and shows the paint strip; the pager acts on it through ispaint.
	/// </summary>
	void Paintup()
	{
	 Storecheck="Paint";
	  ispaint=true;
	 
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject,iTween.Hash("y",0f,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	 
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",0.30,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",0.435,"time",1,"delay",1,"easetype","easeOutExpo"));
	 iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",0.30,"time",0.5,"delay",1,"easetype","easeOutExpo"));
	 Storebuttonsdown();
	}
	void Paintdown()
	{
	 ispaint=false;
	 iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject,iTween.Hash("x",0,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Previousbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("y",-1.5f,"time",0.2,"delay",0.2,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Cost").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buy").gameObject,iTween.Hash("y",1.5f,"time",0.2,"delay",0.5,"easetype","easeInExpo"));
	iTween.MoveTo(Gotoplaybtn.gameObject,iTween.Hash("y",-1.25,"time",0.5f,"delay",0.5f,"easetype","easeInExpo"));

	}
	/// <summary>
	/// Brings in the three free-coin offers and dims the Buycoins tab to alpha 0.3 while they show.
	/// Freecoinsdown returns the tab to full alpha.
	/// </summary>
	void Freecoinsup()
	{
	 iTween.MoveTo(GameObject.Find("Buylike").gameObject,iTween.Hash("y",0.30,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Buyshare").gameObject,iTween.Hash("y",0.30,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Buydownload").gameObject,iTween.Hash("y",0.30,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 
		
	 iTween.MoveTo(GameObject.Find("Earnlike").gameObject,iTween.Hash("y",0.4,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Earnshare").gameObject,iTween.Hash("y",0.4,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Earndownload").gameObject,iTween.Hash("y",0.4,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		
	 iTween.FadeTo(GameObject.Find("Buycoins").gameObject,iTween.Hash("alpha",0.3,"time",1,"delay",0.5,"easetype","easeOutExpo"));
		
	}
	void Freecoinsdown()
	{
	 iTween.MoveTo(GameObject.Find("Buylike").gameObject,iTween.Hash("y",-1.5,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buyshare").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buydownload").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 
	 iTween.MoveTo(GameObject.Find("Earnlike").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earnshare").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earndownload").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 
	 iTween.FadeTo(GameObject.Find("Buycoins").gameObject,iTween.Hash("alpha",1f,"time",1,"delay",1,"easetype","easeOutExpo"));
	 
	}
	/// <summary>
	/// Brings in five paid offers in two rows and dims the Freecoins tab to alpha 0.3. Buycoinsdown
	/// returns the tab to full alpha.
	/// </summary>
	void Buycoinsup()
	{
	 iTween.MoveTo(GameObject.Find("BuyNoads").gameObject,iTween.Hash("y",0.48f,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Buybooster").gameObject,iTween.Hash("y",0.48,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Buypro").gameObject,iTween.Hash("y",0.48,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Buymega").gameObject,iTween.Hash("y",0.030,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Buysuper").gameObject,iTween.Hash("y",0.0300,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 
	 
	 
	 iTween.MoveTo(GameObject.Find("EarnNoads").gameObject,iTween.Hash("y",0.56,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Earnbooster").gameObject,iTween.Hash("y",0.56,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Earnpro").gameObject,iTween.Hash("y",0.56,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Earnmega").gameObject,iTween.Hash("y",0.11,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Earnsuper").gameObject,iTween.Hash("y",0.11,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		
	 iTween.FadeTo(Freecoinsbtn.gameObject,iTween.Hash("alpha",0.3,"time",1,"delay",0.5,"easetype","easeOutExpo"));
	}
	void Buycoinsdown()
	{
	 iTween.MoveTo(GameObject.Find("BuyNoads").gameObject,iTween.Hash("y",-1.5,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buybooster").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buypro").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buymega").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Buysuper").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 
	 
	 
	 iTween.MoveTo(GameObject.Find("EarnNoads").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earnbooster").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earnpro").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earnmega").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earnsuper").gameObject,iTween.Hash("y",-1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 
	 	
	 iTween.FadeTo(Freecoinsbtn.gameObject,iTween.Hash("alpha",1f,"time",1,"delay",1,"easetype","easeOutExpo"));
	}
	
	/// <summary>
	/// Darkens the screen by fading the Alpha overlay to 0.2, brings in the store tabs and header,
	/// and opens on the buy-coins panel.
	/// </summary>
	void Storeup()
	{
	 iTween.FadeTo(GameObject.Find("Alpha").gameObject,iTween.Hash("alpha",0.2,"delay",0.5,"time",0.5,"easetype","easeInExpo"));
		
	 iTween.MoveTo(Freecoinsbtn.gameObject,iTween.Hash("y",0.835,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(Buycoinsbtn.gameObject,iTween.Hash("y",0.835,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Upgradestore").gameObject,iTween.Hash("y",0.925,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		
	 iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",0.925,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",0.985,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 	
	 iTween.MoveTo(Storehomebtn.gameObject,iTween.Hash("y",0.925,"time",1,"delay",1.25,"easetype","easeOutExpo"));
	 
	 Buycoinsup();
	}
	/// <summary>
	/// Fades the overlay back to 0, hides the store header and tabs, and clears isstore last, which
	/// lets the coins button open the store again.
	/// </summary>
	void Storedown()
	{
	 iTween.FadeTo(GameObject.Find("Alpha").gameObject,iTween.Hash("alpha",0,"delay",0.5,"time",0.5,"easetype","easeInExpo"));
	
	 iTween.MoveTo(Freecoinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(Buycoinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Upgradestore").gameObject,iTween.Hash("y",1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
		
	 iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",0.5,"delay",0.5,"easetype","easeInExpo"));
	 	
	 iTween.MoveTo(Storehomebtn.gameObject,iTween.Hash("y",1.5,"time",0.5,"delay",0.5,"easetype","easeInExpo"));

	isstore=false;
	}
	
	/// <summary>
	/// Moves cash, title and upgrade-home button above the screen after 0.25 s, so the store header
	/// can take their place.
	/// </summary>
	void Upgradetitledown()
	{
	 iTween.MoveTo(Coinsbtn.gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.25,"easetype","easeInExpo"));
	 iTween.MoveTo(GameObject.Find("Earnedcash").gameObject,iTween.Hash("y",1.5f,"time",0.5f,"delay",0.25,"easetype","easeInExpo"));
		
	 iTween.MoveTo(Upgradetitlebtn.gameObject,iTween.Hash("y",1.5,"time",0.5,"delay",0.25,"easetype","easeInExpo"));
	 iTween.MoveTo(Upgradehomebtn.gameObject,iTween.Hash("y",1.5,"time",0.5,"delay",0.25,"easetype","easeInExpo"));
	}
	/// <summary>
	/// Sets isstore first, opens the store, hides the upgrade tabs and title, then hides the page
	/// named by Storecheck. Storecheck is left unchanged so the store home button can restore that
	/// page.
	/// </summary>
	void Storecheckfunc()
	{ 
	 isstore=true;
	 Storeup();
	 Upgradebuttonsdown();
	 Upgradetitledown();
	 
	 switch(Storecheck)
	 {
	  case "Menu":
	  Menudown();break;
	  case "Settings":
		Settingsdown();break;
	  case "Levels":
		Levelsdown();break;
	  case "Upgrade":
		Upgradedown();break;
	  case "Bike":  
		Bikesdown();break;
	  case "Paint":
	  	Paintdown();break;
	  case "Helmet":
	  	Helmetdown();break;
	  case "Pack":
	  	Packdown();break;
	  case "Jersey":
		Jerseydown();break;
	 }
	}
	
	/// <summary>
	/// Called by the menu, settings, level and upgrade up methods, so neither coin panel stays over
	/// a page that has just been shown.
	/// </summary>
	void Storebuttonsdown()
	{
	 Freecoinsdown();
	 Buycoinsdown();
	}
	
	/// <summary>
	/// Every child of each group is resized from its authored pixel size at a 1280x720 reference to
	/// the current screen. Each button's width and height are derived from the screen width through
	/// the ratios that Guitexscale.buttoncalculations leaves in widthDivisor and heightDivisor.
	/// </summary>
	void Guicale()
	{
		// buttoncalculations leaves its results in static fields, so each Rect must be built
		// straight after the call for the same child, before the next child's call overwrites
		// them.
		foreach (Transform but in Menugroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in Userlvlgroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in Createlvlgroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in Createlvl2group)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in downloadlvlgroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in newlvlgroup1)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in newlvlgroup2)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in newlvlgroup3)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in newlvlgroup4)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		 
		foreach (Transform but in Levelsgroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in Levelsdrag)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in Upgradegroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in bikeupgrade)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		 
		foreach (Transform but in helmetupgrade)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in packupgrade)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in paintsupgrade)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in jacketupgrade)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in Settingsgroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in Buycoinsgroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
		
		foreach (Transform but in Freecoinsgroup)
	    {
	        Guitexscale.buttoncalculations(but.guiTexture.pixelInset.width,but.guiTexture.pixelInset.height,1280,720);
			but.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.widthDivisor,Screen.width/Guitexscale.heightDivisor);
	    }
	}
	
	/// <summary>
	/// Runs 1.5 s after a category tap. It shows Available and clears the price, so the Buy test
	/// fails until a locked item is tapped again.
	/// </summary>
	void Resetbutton()
	{
	  Buy.guiTexture.texture=Resources.Load("Available") as Texture2D;
		Cost.text=string.Empty;
	}
	//UnlockStatus
	
	void Checkgameenums()
	{
		// Writes a default only when its key is missing, so saved progress is kept: score and cash
		// 0, one level unlocked, and flag strings of nine characters with only item 1 set to '1'.
		if(PlayerPrefs.HasKey(gameEnum.Score)==false)
		{
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}
		
		if(PlayerPrefs.HasKey(gameEnum.LevelsUnlocked)==false)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		
		for(int i=0;i<9;i++)
		{
		if(PlayerPrefs.HasKey(gameEnum.Bikesunlocked)==false)
		{
		 PlayerPrefs.SetString(gameEnum.Bikesunlocked,"100000000");
		}
		
		if(PlayerPrefs.HasKey(gameEnum.Helmetsunlocked)==false)
		{
		 PlayerPrefs.SetString(gameEnum.Helmetsunlocked,"100000000");
		}

		if(PlayerPrefs.HasKey(gameEnum.Packsunlocked)==false)
		{
		 PlayerPrefs.SetString(gameEnum.Packsunlocked,"100000000");
		}
		
		if(PlayerPrefs.HasKey(gameEnum.Jerseyunlocked)==false)
		{
		 PlayerPrefs.SetString(gameEnum.Jerseyunlocked,"100000000");
		}
		
		if(PlayerPrefs.HasKey(gameEnum.Trouserunlocked)==false)
		{
		 PlayerPrefs.SetString(gameEnum.Trouserunlocked,"100000000");
		}
		}
		
		if(PlayerPrefs.HasKey(gameEnum.Earnedcash)==false)
		{
			PlayerPrefs.SetInt(gameEnum.Earnedcash,0);
		}		                                           
		
		// Offer keys for like, share, download and the four paid items start as the text false.
		if(PlayerPrefs.HasKey(gameEnum.Likeus)==false)
		{
			PlayerPrefs.SetString(gameEnum.Likeus,"false");
		}		                                           
		
		if(PlayerPrefs.HasKey(gameEnum.Share)==false)
		{
			PlayerPrefs.SetString(gameEnum.Share,"false");
		}		
		                                           
		if(PlayerPrefs.HasKey(gameEnum.Download)==false)
		{
			PlayerPrefs.SetString(gameEnum.Download,"false");
		}		                                           
		
		if(PlayerPrefs.HasKey(gameEnum.Booster)==false)
		{
			PlayerPrefs.SetString(gameEnum.Booster,"false");
		}		                                           
		
		if(PlayerPrefs.HasKey(gameEnum.Pro)==false)
		{
			PlayerPrefs.SetString(gameEnum.Pro,"false");
		}		                                           
		
		if(PlayerPrefs.HasKey(gameEnum.Super)==false)
		{
			PlayerPrefs.SetString(gameEnum.Super,"false");
		}		                                           
		
		if(PlayerPrefs.HasKey(gameEnum.Mega)==false)
		{
			PlayerPrefs.SetString(gameEnum.Mega,"false");
		}		                                           
		
		
	} 
	
	static Dictionary<string,int> kz,la,lb,lc;
	/// <summary>
	/// Charges for one item and marks it unlocked. Example: cash 1200 and Helmet 4 at helmetcost[4]
	/// = 600 leave 600 cash, and the flag string 100000000 becomes 100100000.
	/// </summary>
	void Checkstatus(int Upgradenumber,int upgradecost,string nameofupgrade)
	{
	  // Buys only when the price fits within saved cash. Equal cash is enough and leaves 0.
	  if(upgradecost<=PlayerPrefs.GetInt(gameEnum.Earnedcash))
	  {
		ispurchased=true;
		
		print ("num and cost"+Upgradenumber+" "+upgradecost+"name "+Upgradename);
	   // Cash is read again and written back minus the price, then the label shows the new total.
	   PlayerPrefs.SetInt(gameEnum.Earnedcash,(PlayerPrefs.GetInt(gameEnum.Earnedcash) - upgradecost));
	   Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
			
		// Each category sets character Upgradenumber-1 of its flag string to '1' and stores the
		// string back. The string must have at least Upgradenumber characters.
		if(nameofupgrade=="Bike")
		{
	     string unlocked = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
		 char[] nowunlocked = unlocked.ToCharArray();
		 nowunlocked[Upgradenumber-1]='1';
		 unlocked = new string(nowunlocked);
		
		 PlayerPrefs.SetString(gameEnum.Bikesunlocked,unlocked);
		 // The bought bike becomes the owned choice, and biketexturechange.isbikeclicked is set as
		 // on a bike tap.
		 countbike=Upgradenumber;
		 biketexturechange.isbikeclicked=true;
			print ("In bike");
		}
		if(nameofupgrade=="Helmet")
		{
	     string unlocked = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
		 char[] nowunlocked = unlocked.ToCharArray();
		 nowunlocked[Upgradenumber-1]='1';
		 unlocked = new string(nowunlocked);
		
		 PlayerPrefs.SetString(gameEnum.Helmetsunlocked,unlocked);
		 counthelmet=Upgradenumber;
		 GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
		   print ("In Helmet");
		}
		
		
		
		if(nameofupgrade=="Jersey")
		{
	     string unlocked = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
		 char[] nowunlocked = unlocked.ToCharArray();
		 nowunlocked[Upgradenumber-1]='1';
		 unlocked = new string(nowunlocked);
		
		 PlayerPrefs.SetString(gameEnum.Jerseyunlocked,unlocked);
		 countjersey=Upgradenumber;
		 GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
		  print ("In Jersey");
		}
		
		if(nameofupgrade=="Pack")
		{
	     string unlocked = PlayerPrefs.GetString(gameEnum.Packsunlocked);
		 char[] nowunlocked = unlocked.ToCharArray();
		 nowunlocked[Upgradenumber-1]='1';
		 unlocked = new string(nowunlocked);
		
		 PlayerPrefs.SetString(gameEnum.Packsunlocked,unlocked);
		 countpack=Upgradenumber;
		 GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
		   print ("In Pack");
		}
		
		// Paint purchases arrive under the name Trouser, which Upgradename holds after a Paint
		// tap.
		if(nameofupgrade=="Trouser")
		{
	     string unlocked = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
		 char[] nowunlocked =unlocked.ToCharArray();
		 nowunlocked[Upgradenumber-1]='1';
		 unlocked = new string(nowunlocked);
		
		 PlayerPrefs.SetString(gameEnum.Trouserunlocked,unlocked);
		 countpaint=Upgradenumber;
		 GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
			
		     print (unlocked+" "+unlocked+"num "+Upgradenumber);
		   print ("In Trouser");
		}
		
		// Resets the price panel, refreshes every item's alpha through Checklocks, and zeroes
		// checkstatusnumber so Buy needs a new locked selection.
		Cost.text=string.Empty;
		Buy.guiTexture.texture=Resources.Load("Available") as Texture2D;
		  
		Checklocks();
		
		checkstatusnumber=0;
	  }
	  else
	  {
	   // Not enough cash: the label reads NO CASH and nothing is saved or unlocked.
	   Cost.text="NO CASH";
	  }
	}
	
	/// <summary>
	/// Fades each level button to alpha 1 when unlocked and 0.3 when locked, then does the same for
	/// every item from the five flag strings.
	/// </summary>
	void Checklocks()
	{
	  for(int i=0;i<13;i++)
	 {
	  // Level k counts as unlocked when LevelsUnlocked is at least k. With 4 unlocked, Level1 to
	  // Level4 are bright and Level5 to Level13 dim.
	  if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=(i+1))
	  {
	    iTween.FadeTo(GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
	  else
	  {
	    iTween.FadeTo(GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
	}
		
	for(int i=0;i<9;i++)
	{
		
		// The five strings are read again on each of the nine passes. Each must have at least nine
		// characters, or the indexing below throws.
		string allbikeunlocked = PlayerPrefs.GetString(gameEnum.Bikesunlocked).ToString();
		string allhelmeunlocked = PlayerPrefs.GetString(gameEnum.Helmetsunlocked).ToString();
		string allpackunlocked = PlayerPrefs.GetString(gameEnum.Packsunlocked).ToString();
		string allejerseunlockedy = PlayerPrefs.GetString(gameEnum.Jerseyunlocked).ToString();
		string allpaintunlocked =PlayerPrefs.GetString(gameEnum.Trouserunlocked).ToString();
		
		char unlockedbike = allbikeunlocked[i];
		char unlockedhelme = allhelmeunlocked[i];
		char unlockedpack= allpackunlocked[i];
		char unlockedjerse = allejerseunlockedy[i];
		char unlockedpaint = allpaintunlocked[i];
		
		// Only '0' dims an item; any other character shows it at full alpha.
		if(unlockedbike=='0')
	  {
		iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
	  else
	  {
	    iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
		if(unlockedhelme=='0')
	  { 
		iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
	  else
	  {
	    iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
		
		if(unlockedpack=='0')
	  {
		iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
	  else
	  {
	    iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
		
		// Jersey flags set the Jacket buttons' alpha, and the Trouserunlocked flags read above set
		// the Paint buttons' alpha.
		if(unlockedjerse=='0')
	  {
		iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
	  else
	  {
	    iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
		if(unlockedpaint=='0')
	  {
		iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha",0.3,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
	  else
	  {
	    iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
	  }
	}
	
  }
}
