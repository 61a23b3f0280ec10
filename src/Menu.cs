/*
 * Runs the whole main menu from one camera component. Start resets shared static state, scales the
 * GUI, seeds first-run saved data and picks the opening screen. Update moves the camera toward the
 * view chosen in camview and passes each fresh left click to clickcontrol, which tests the point
 * against every button's screen rect and calls paired up and down methods that only start iTween
 * slides and fades. In the shop, a slot click leaves a price in Cost, an item number in
 * checkstatusnumber and a tag in Upgradename. The Buy button hands these to Checkstatus, which
 * spends coins and flips one char of a saved unlock string. Storecheck remembers which screen the
 * coin store was opened from, so that screen can be hidden and later restored.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Sits on the object whose transform Update moves. That object also needs the Camera that
/// waitformaincam switches and the AudioSource that Start plays.
/// </summary>
public class Menu : MonoBehaviour {

    /// <summary>
    /// Inspector-set parents whose direct children Guicale rescales. Each must be assigned and each
    /// child must carry a GUITexture, or Guicale throws.
    /// </summary>
    public Transform Menugroup;
    public Transform Userlvlgroup;
    public Transform Createlvlgroup;
    public Transform Createlvl2group;
    public Transform downloadlvlgroup;
    public Transform Levelsgroup;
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
    /// Price tables are indexed by item number (slot i + 1), so entry 0 is never read by the shop
    /// clicks. With 9 slots, entries 1 to 9 are used. Item 1 ships unlocked, so its price is only
    /// shown if its unlock flag is cleared.
    /// </summary>
    private int[] helmetcost = new int[]
        {
            0,
            500,
            200,
            400,
            600,
            1000,
            1200,
            1500,
            2200,
            2800,
        };

    /// <summary>
    /// Prices for the "Paint" slots. Their purchases are stored under the Trouserunlocked key and
    /// tagged "Trouser" in Checkstatus.
    /// </summary>
    private int[] trousercost = new int[]
        {
            0,
            500,
            300,
            500,
            800,
            1200,
            1500,
            1800,
            3000,
            4000,
        };

    /// <summary>
    /// Jacket prices by item number, read by the Jacket slots whose purchases are tagged "Jersey".
    /// The values match trousercost entry for entry, so jacket 8 and paint 8 both cost 3000.
    /// </summary>
    private int[] jacketcost = new int[]
        {
            0,
            500,
            300,
            500,
            800,
            1200,
            1500,
            1800,
            3000,
            4000,
        };

    /// <summary>
    /// Bike prices by bike number. For example, clicking slot Bike3 (i = 2) shows bikecost[3] =
    /// 25000.
    /// </summary>
    private int[] bikecost = new int[]
        {
            0,
            500,
            15000,
            25000,
            40000,
            50000,
            100000,
            120000,
            180000,
            200000,
        };

    /// <summary>
    /// Pack prices by pack number. A pack click also sets bikenumber and countbike, so buying or
    /// selecting a pack changes the shown bike too.
    /// </summary>
    private int[] packcost = new int[]
        {
            0,
            1000,
            15600,
            26000,
            41600,
            53000,
            104000,
            124000,
            186000,
            208000,
        };

    /// <summary>
    /// Set by another scene before this menu loads. Start clears it after reading, so it applies to
    /// a single menu entry only.
    /// </summary>
    public static bool islevelcomplete;

    /// <summary>
    /// Page of whichever list is open. One counter is shared by the level list and all five upgrade
    /// lists. A level pick, each category button and the upgrade home button set it back to 0.
    /// </summary>
    private int listPage;
    /// <summary>
    /// Camera target chosen in Update: 1 is the start position, 2 bike, 3 helmet, 4 jacket, 5 pack,
    /// 6 paint. Any other value leaves the camera where it is.
    /// </summary>
    private int camview;
    /// <summary>
    /// Item number waiting to be bought. Set only when a locked item is clicked, and reset to 0
    /// after a successful purchase. Values of 1 or less block the Buy button.
    /// </summary>
    private int checkstatusnumber;
    /// <summary>
    /// True from Levelsup to Levelsdown. While it is true, Previous and Next page the level list.
    /// </summary>
    private bool islevels;
    /// <summary>
    /// Each category flag is set by its up method and cleared by its down method. The flags decide
    /// which upgrade list Previous and Next move.
    /// </summary>
    private bool isbike;
    private bool ishelmet;
    private bool ispack;
    private bool isjersey;
    private bool ispaint;
    private bool inupgrade;
    /// <summary>
    /// Blocks a second charge for the same item until another item is clicked. Every item click
    /// sets it back to false.
    /// </summary>
    private bool ispurchased;
    private bool isfreecoins;
    private bool isbuycoins;

    private Vector3 initpos;

    /// <summary>
    /// The *number fields hold the item being previewed. The count* fields hold the last item that
    /// is unlocked and selected. Both start at 1 in Start.
    /// </summary>
    public static int bikenumber;
    public static int helmetcount;
    public static int jerseycount;
    public static int packcount;
    public static int paintcount;

    /// <summary>
    /// Level that Gotoplay loads as "LEVEL" + Levelnumber. Start sets 1, a level button sets 1 to
    /// 13, and the level-complete path copies the saved unlock count.
    /// </summary>
    public static int Levelnumber;

    /// <summary>
    /// Written by clicks on owned slots and by Checkstatus after a purchase. Helmetchange's Change*
    /// methods read counthelmet, countjersey, countpack and countpaint.
    /// </summary>
    public static int countbike;
    public static int counthelmet;
    public static int countjersey;
    public static int countpack;
    public static int countpaint;

    /// <summary>
    /// Category tag passed to Checkstatus: "Bike", "Helmet", "Jersey", "Pack" or "Trouser". Paint
    /// slots use "Trouser".
    /// </summary>
    private string Upgradename;

    /// <summary>
    /// The price label's text also works as state: empty for an owned item, a number for a locked
    /// one, or "NO CASH". The Buy branch of clickcontrol parses it back into a price.
    /// </summary>
    private GUIText Cost;
    /// <summary>
    /// Coin balance label. It is rewritten from the saved Earnedcash value after each purchase.
    /// </summary>
    private GUIText Earnedcash;

    /// <summary>
    /// Its texture is swapped between the "Available" and "Buy" assets by slot clicks, Resetbutton,
    /// Checkstatus and the upgrade home button.
    /// </summary>
    private GUITexture Buy;

    /// <summary>
    /// -1 means no theme has been picked. Theme1 to Theme5 set 0 to 4, and the create-start check
    /// needs a value of 0 or more.
    /// </summary>
    public static int skyboxnumber = -1;

    /// <summary>
    /// 0 means no distance has been picked. distence1 to distence3 set 1 to 3.
    /// </summary>
    public static int lvldistance = 0;
    /// <summary>
    /// Text of the level-code field drawn in OnGUI. Start resets it to the prompt "Enter Level
    /// Code", and the download button sends whatever it holds to LevelParser.
    /// </summary>
    public string LevelNametext = string.Empty;
    public static int skyboxfordownload = 0;
    /// <summary>
    /// The Create button wraps values of 6 or more back to 1.
    /// </summary>
    public static int skyboxforcreatelvl = 0;
    /// <summary>
    /// Filled by FindGuitextures in Start. clickcontrol reads each one's GUITexture screen rect, so
    /// each object must carry a GUITexture.
    /// </summary>
    private GameObject Playbtn;
    private GameObject dailychallengebtn;
    private GameObject userlevelsbtn;
    private GameObject Achievementsbtn;
    private GameObject Leaderboardbtn;
    private GameObject Settingsbtn;
    private GameObject Titlebtn;
    private GameObject Coinsbtn;
    private GameObject Footermenubtn;
    private GameObject Footerdownbtn;
    private GameObject Moregamesbtn;
    private GameObject Bikebtn;
    private GameObject Settingsbackbtn;
    private GameObject Previousbtn;
    private GameObject Nextbtn;
    private GameObject Helmetbtn;
    private GameObject Jacketbtn;
    private GameObject Packbtn;
    private GameObject Paintbtn;
    private GameObject Levelshomebtn;
    private GameObject Gotoplaybtn;
    private GameObject Storehomebtn;
    private GameObject Upgradehomebtn;
    private GameObject Buycoinsbtn;
    private GameObject Freecoinsbtn;
    private GameObject Footermenbtn;
    private GameObject Setmgbtn;
    private GameObject Timuzbtn;
    private GameObject Soundbtn;
    private GameObject Upgradetitlebtn;
    private GameObject userlvlbackbtn;
    private GameObject createlvlbtn;
    private GameObject downloadlvlbtn;
    private GameObject creatlvlbackbtn;
    private GameObject Theme1btn;
    private GameObject Theme2btn;
    private GameObject Theme3btn;
    private GameObject Theme4btn;
    private GameObject Theme5btn;
    private GameObject Distance1btn;
    private GameObject Distance2btn;
    private GameObject Distance3btn;
    private GameObject createstartbtn;
    private GameObject creatlvl2backbtn;
    private GameObject createbtn;
    private GameObject downlvlback;
    private GameObject downloadbtn;
    private GameObject downloadplay1btn;
    private GameObject downloadplay2btn;
    private GameObject downloadplay3btn;
    private GameObject downloadplay4btn;
    private GameObject downloadplay5btn;
    /// <summary>
    /// Name of the screen the store was opened from. The store's home button uses it to bring that
    /// screen back, and the coin tabs use it to hide that screen's panel.
    /// </summary>
    private string Storecheck = string.Empty;
    /// <summary>
    /// Set by Storecheckfunc and cleared by Storedown. While it is set, the coins button does not
    /// open the store again.
    /// </summary>
    private bool isstore;
    public static int showedtimes;
    /// <summary>
    /// Theme and distance buttons react only while this is true. Createlvlup sets it, and pressing
    /// create-start clears it so choices can't change behind the confirmation dialog.
    /// </summary>
    private bool cratelvl = false;
    public static bool enterusrlvlpage;
    /// <summary>
    /// Creator name from the create-level field. Start fills it from the "myuname" key when that
    /// exists. The start checks reject it when empty or when it is the "Enter Your Name" prompt.
    /// </summary>
    public string CreateLevelNametext = string.Empty;
    /// <summary>
    /// Static request to open the create-level screen on the next Start. Createlvlup clears it, and
    /// Start also clears it when NewLvlCompleteUsercreating.prevScene names a finished level.
    /// </summary>
    public static bool Iscreatenew;
    /// <summary>
    /// Level-source flags. The created-level list button sets InCrateLvl, and the download-level
    /// button sets InDownloadLvl. Create, back and download clicks clear both.
    /// </summary>
    public static bool InCrateLvl;
    public static bool InDownloadLvl;
    public static bool InUserLvl;
    public static bool Isdialymode = true;
    private float yval;
    public static bool leveldownloaded;
    public static bool levelcreated;
    public static int downloadCount;
    /// <summary>
    /// Counts Create presses. It is static, so the count carries across menu loads within one run.
    /// </summary>
    public static int createcount;
    /// <summary>
    /// Style shared by both OnGUI text fields. OnGUI resets its font size on every pass.
    /// </summary>
    public GUIStyle username_style;
    /// <summary>
    /// Last price parsed from Cost.text. It is kept between clicks, so a Buy press while the label
    /// reads "NO CASH" still has a price to try.
    /// </summary>
    private int costupgrade;

    /// <summary>
    /// Caches scene objects by name. GameObject.Find returns null for a missing or inactive object,
    /// so every button named here must exist and be active when Start runs.
    /// </summary>
    private void FindGuitextures(){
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
        createstartbtn = GameObject.Find("CreateStarts");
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
    /// Order matters here. Statics are reset first, and FindGuitextures must fill the button fields
    /// before any tween or click uses them. Guicale sizes the textures before the layout tweens.
    /// Checkgameenums must seed the unlock strings before Checklocks indexes them. The Iscreatenew
    /// branch runs last.
    /// </summary>
    void Start()
    {
        // A saved creator name fills the create-level field. Otherwise the field keeps its empty
        // default.
        if (PlayerPrefs.HasKey("myuname")) {
            CreateLevelNametext = PlayerPrefs.GetString("myuname");
        }
        // Clears static flags held by MainView, prevCreated and BodyTriggerCs, so they never carry
        // over into a new menu visit.
        MainView.nowinTestMode = false;
        LevelNametext = "Enter Level Code";
        prevCreated.lvledit = false;
        BodyTriggerCs.EditorlevelComplete = false;
        BodyTriggerCs.Islevelcompleted = false;
	
        // Both level-source flags start false. The created-level list and download buttons set one
        // of them again.
        InCrateLvl = false;
        InDownloadLvl = false;
        // Daily mode is set again only when a daily-challenge button is clicked.
        Isdialymode = false;
        // Theme, distance and the theme-button lock go back to their "nothing picked" values. The
        // start button's conditions then fail until the user picks again.
        skyboxnumber = -1;
        lvldistance = 0;
        cratelvl = false;
        // Static field, so it keeps counting across every load of this scene within one app run.
        showedtimes++;
        FindGuitextures();
        // Plays the AudioSource on this object. The component must be present, since the audio
        // shortcut is used without a check.
        audio.Play();
        // Storecheck starts empty. The screen methods fill it as their panels open.
        Storecheck = string.Empty;
        // Every menu entry restarts the level and both item sets at item 1, the preview numbers
        // and the selections alike, whatever the saved unlock strings hold.
        Levelnumber = 1;
        listPage = 0;
        bikenumber = 1;
        helmetcount = 1;
        jerseycount = 1;
        packcount = 1;
        paintcount = 1;
        countbike = 1;
        counthelmet = 1;
        countjersey = 1;
        countpack = 1;
        countpaint = 1;
        // camview 1 makes Update glide the camera back toward initpos.
        camview = 1;
        // Home position that camview 1 glides back to.
        initpos = transform.position;
        // Scale the GUI textures before any tweens move them, so the sizes match the screen.
        Guicale();
        // The full-screen overlay fades to transparent over 0.5 s, after a 0.25 s delay.
        iTween.FadeTo(GameObject.Find("Alpha"), iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.25, "easeType", "easeOutQuad"));
        // Stretches the fade overlay over the whole screen in pixels, so the fade covers any
        // resolution.
        GameObject.Find("Alpha").guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

        // Coming back from a created level or a finished normal level cancels a pending "create
        // new" request, so the menu does not reopen the create screen.
        if (((NewLvlCompleteUsercreating.prevScene == "createdlevel" || NewLvlCompleteUsercreating.prevScene == "NormalLevelCompleted"))) {
            Iscreatenew = false;

        }
        print(" Iscreatenew "+Iscreatenew);

        // Set to true unconditionally, so the user-levels screen is raised on every Start, and the
        // block after it that checks !InUserLvl does not run here.
        InUserLvl = true;
		if(InUserLvl){
			            Userlvlsup();
		}
	
        if (!Iscreatenew && !InUserLvl) {
            // Returning from a completed level: the camera heads to the bike view, both intro
            // cameras are deactivated, and the light jumps to Point1.
            if (islevelcomplete) {
                camview = 2;
                Upgradeup();
                GameObject.Find("Cam1").SetActive(false);
                GameObject.Find("Cam2").SetActive(false);
                GameObject.Find("Light1").transform.position = GameObject.Find("Point1").transform.position;
                iTween.FadeTo(GameObject.Find("Alpha"), iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "easeType", "easeOutExpo"));
                // Only copies the unlocked level into Levelnumber while it is 14 or less.
                if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= 14) {
                    Menu.Levelnumber = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
                }
            } else {
                // Fresh menu entry. The store will return to the main menu, and the main buttons
                // slide in between 9.3 s and 9.95 s, with the daily button and its timer first.
                Storecheck = "Menu";
                iTween.FadeTo(Coinsbtn.gameObject, iTween.Hash("alpha", 0.5f, "time", 1, "delay", 9.60, "easetype", "easeOutExpo"));
                iTween.MoveTo(Playbtn, iTween.Hash("y", 0.09088022f, "time", 1, "delay", 9.60, "easetype", "easeOutExpo"));
                iTween.MoveTo(userlevelsbtn, iTween.Hash("y", 0.00365, "time", 1, "delay", 9.50, "easetype", "easeOutExpo"));
                iTween.MoveTo (dailychallengebtn, iTween.Hash("y", 0.003650427, "time", 1, "delay", 9.30, "easetype", "easeOutExpo"));
                iTween.MoveTo(LevelParser.displaytimer.gameObject, iTween.Hash("y", 0.04911889, "time", 1, "delay", 9.30, "easetype", "easeOutExpo"));
                iTween.MoveTo(Achievementsbtn, iTween.Hash("y", 0.925, "time", 1, "delay", 9.75, "easetype", "easeOutExpo"));
                iTween.MoveTo(Leaderboardbtn, iTween.Hash("y", 0.925, "time", 1, "delay", 9.75, "easetype", "easeOutExpo"));
                iTween.MoveTo(Settingsbtn, iTween.Hash("y", 0.925, "time", 1, "delay", 9.75, "easetype", "easeOutExpo"));
                iTween.MoveTo(Coinsbtn, iTween.Hash("y", 0.925, "time", 1, "delay", 9.75, "easetype", "easeOutExpo"));
                iTween.MoveTo(Footermenbtn, iTween.Hash("y", 0.925, "time", 1, "delay", 9.75, "easetype", "easeOutExpo"));
                iTween.MoveTo(Footerdownbtn, iTween.Hash("y", 0, "time", 1, "delay", 9.55, "easetype", "easeOutExpo"));
                iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 9.95, "easetype", "easeOutExpo"));
                iTween.MoveTo(Moregamesbtn, iTween.Hash("y", 0, "time", 1, "delay", 9.5, "easetype", "easeOutExpo"));
            }
        }

        Checkgameenums();
        // Fades level and item buttons according to the saved unlock data that Checkgameenums has
        // just made sure exists.
        Checklocks();
        // Both labels are looked up by name here. The slot clicks and Checkstatus write to them
        // later.
        Cost = GameObject.Find("Cost").guiText;
        Earnedcash = GameObject.Find("Earnedcash").guiText;
        // Text scales with screen width. At 1280 px wide the font size is 42.
        Earnedcash.fontSize = Screen.width / 30;
        Cost.fontSize = Screen.width / 30;
        Cost.text = string.Empty;
        // Shows the saved balance, which is 0 on a first run because Checkgameenums seeds it.
        Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
        // The Buy texture is cached here, and every later face change goes through this reference.
        Buy = GameObject.Find("Buy").guiTexture;
        // "Available" is the default Buy face. A buy click only goes through when the texture's
        // name is "BUY", so this starts the button disabled.
        Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
        // Cleared after Start has read it, so the next menu entry doesn't jump to the upgrade
        // screen again.
        islevelcomplete = false;
        // A zero-time tween puts the vertical slider off to the side at once. Userlvlsup slides it
        // back in later.
        iTween.MoveTo(GameObject.Find("sliderVertical"), iTween.Hash("x", 100, "time", 0, "delay", 0, "easetype", "easeInExpo"));
        // The daily button is dimmed unless a daily level name longer than 2 characters has been
        // loaded.
        iTween.FadeTo(dailychallengebtn.gameObject,iTween.Hash("alpha",0.2,"time",0,"dealy",0));
        if (MironoJsonListParser.dailyChallengelevelName.Length > 2) {
            iTween.FadeTo(dailychallengebtn.gameObject,iTween.Hash("alpha",1,"time",0,"dealy",0));
        }else{
            print("no dialy challenge..");
        }
        // Runs after everything else in Start, so the create-level screen opens on top of the
        // default menu setup.
        if (Iscreatenew) {
            iTween.FadeTo(GameObject.Find("Alpha"), iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.25, "easeType", "easeOutQuad"));


            // camview 2 turns the camera to the bike view while the create-level screen is shown.
            Createlvlup();
            camview = 2;
        }
    }

    /// <summary>
    /// Each frame runs three steps in order: the start-button check, one click dispatch on a fresh
    /// press, and one camera step.
    /// </summary>
    void Update()
    {
        // Checked every frame, so the start button brightens as soon as the last of theme,
        // distance and name is filled in. This also covers a name typed in OnGUI.
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            // While the conditions hold, a new FadeTo toward alpha 0.5 is issued on every frame.
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        // One check per press. clickcontrol tests every button's screen rect against the same
        // point, so buttons that overlap both fire.
        if (Input.GetMouseButtonDown(0)){
			// Input.mousePosition and GetScreenRect both use screen pixels from the bottom-left
			// corner, so the point is tested as it is.
			clickcontrol(Input.mousePosition);

        }
        if (camview == 1) {
            // The lerp factor is Time.deltaTime, so the camera covers about 1/60 of the remaining
            // distance per frame at 60 fps. It eases in and never quite reaches the target.
            transform.position = Vector3.Lerp(transform.position, initpos, 1 * Time.deltaTime);
            // LookAt runs every frame, so the camera stays aimed at "Player" while it glides.
            transform.LookAt(GameObject.Find("Player").transform);
        }

        if (camview == 2) {
            // Views 2 to 6 each pair a position object with an aim object. Both are looked up by
            // name every frame, so each must exist and be active while its view is chosen.
            transform.position = Vector3.Lerp(transform.position, GameObject.Find("Bikepos").transform.position, 1 * Time.deltaTime);
            transform.LookAt(GameObject.Find("Bikepoint").transform);
        }

        if (camview == 3) {
            transform.position = Vector3.Lerp(transform.position, GameObject.Find("Helmetpos").transform.position, 1 * Time.deltaTime);
            transform.LookAt(GameObject.Find("Helmetpoint").transform);
        }

        if (camview == 4) {
            transform.position = Vector3.Lerp(transform.position, GameObject.Find("Jacketpos").transform.position, 1 * Time.deltaTime);
            transform.LookAt(GameObject.Find("Jacketpoint").transform);
        }
        if (camview == 5) {
            transform.position = Vector3.Lerp(transform.position, GameObject.Find("Packpos").transform.position, 1 * Time.deltaTime);
            transform.LookAt(GameObject.Find("Packpoint").transform);
        }
        if (camview == 6) {
            transform.position = Vector3.Lerp(transform.position, GameObject.Find("Paintpos").transform.position, 1 * Time.deltaTime);
            transform.LookAt(GameObject.Find("Paintpoint").transform);
        }
    }

    /// <summary>
    /// A negative divisor gives a negative x, which puts the text field off screen. At 1280 px
    /// wide, 1280 / -2.7 is about -474. The download screen changes this to 2.42 (x about 529) to
    /// show the field.
    /// </summary>
    private float lvlnametext = -2.7f;
    /// <summary>
    /// Same off-screen trick for the create-level name field. creatlvl sets 2.3 to show it.
    /// </summary>
    private float createlvlnametext = -2.7f;

    /// <summary>
    /// Both fields are drawn every GUI pass even when they are off screen. Their text is copied
    /// back into the fields each call, so typing is stored right away.
    /// </summary>
    void OnGUI() {

        // The level-code field accepts at most 50 characters.
        LevelNametext = GUI.TextField(new Rect(Screen.width / lvlnametext, Screen.height / 5.9f, Screen.width / 5.9f, Screen.width / 23), LevelNametext, 50, username_style);

        // The creator name field accepts at most 40 characters.
        CreateLevelNametext = GUI.TextField(new Rect(Screen.width / createlvlnametext, Screen.height / 1.17f, Screen.width / 5.5f, Screen.width / 35), CreateLevelNametext, 40, username_style);
        // The font size is set after both fields are drawn, so a width change takes effect on the
        // next pass. At 1280 px wide the size is 32.
        username_style.fontSize = Screen.width / 40;
    }

    /// <summary>
    /// Absolute gap between two ints. For example, FindDifference(3, 10) is 7.
    /// </summary>
    public int FindDifference(int nr1, int nr2)
    {

        return Mathf.Abs(nr1 - nr2);
    }

    /// <summary>
    /// Allows the daily challenge once per calendar day. The saved day and hour are written only
    /// when the level request is made.
    /// </summary>
    private void validateDailyChallange()
    {
        // When run for the first time, day 0 and hour 0 are stored. The day is a day count
        // (ToOADate, whole days since 1899), never 0 today, so the first attempt passes.
        if (!PlayerPrefs.HasKey("dailyTime")) {
            PlayerPrefs.SetInt("dailyTime",0);
        }
        if (!PlayerPrefs.HasKey("dailyDay")) {
            PlayerPrefs.SetInt("dailyDay",0);
        }
        // Read after the seeding above, so both values are 0 on the first run.
        int timeSaved = PlayerPrefs.GetInt("dailyTime");
        int daySaved = PlayerPrefs.GetInt("dailyDay");
        print("dailyTimePRef"+timeSaved+"dailyTime"+System.DateTime.Now.Hour);
        print("dailyDayPRef"+daySaved+"dailyDay"+(int)System.DateTime.Now.ToOADate());
        // This compares the day count and the hour. For example, if the saved values are the 5th
        // and hour 18, then the 6th at 20:00 passes, but the 6th at 10:00 falls through to the
        // next check, which passes from the 7th on, also across a month's end.
        if ((int)System.DateTime.Now.ToOADate() != daySaved && System.DateTime.Now.Hour >= timeSaved) {
            // The current hour is saved before the request and the day count after it. Both are
            // taken from the clock at this moment.
            PlayerPrefs.SetInt("dailyTime",System.DateTime.Now.Hour);
            print("You Can play it");
            // Requests the daily level by the name MironoJsonListParser holds, with the same false
            // argument the download button passes.
            LevelParser.mee.getLevelDataAt(MironoJsonListParser.dailyChallengelevelName,false);
            PlayerPrefs.SetInt("dailyDay",(int)System.DateTime.Now.ToOADate());
        }else if ((int)System.DateTime.Now.ToOADate() > daySaved+1) {
            PlayerPrefs.SetInt("dailyTime",System.DateTime.Now.Hour);
            print("You Can play it day is more");
            LevelParser.mee.getLevelDataAt(MironoJsonListParser.dailyChallengelevelName,false);
            PlayerPrefs.SetInt("dailyDay",(int)System.DateTime.Now.ToOADate());
        }else{
            // Too soon: no request is made, and the timer label reads "Wait..".
            print("No you cant");
            LevelParser.displaytimer.text = "Wait..";
        }
        // The timer text falls back to "Wait.." whenever LevelParser has not flagged a daily
        // challenge, even when the request above was made.
        if (LevelParser.dialychallenge) {
            
        }else{
            LevelParser.displaytimer.text = "Wait..";
        }

    }

    /// <summary>
    /// Every test is a separate if, so one click runs every branch whose rect holds the point, in
    /// this order. A branch can change state that a later branch in the same call reads, such as
    /// cratelvl, listPage or checkstatusnumber. Many buttons are found by name on each click, so
    /// each must exist and be active, or .guiTexture is read on null.
    /// </summary>
    private void clickcontrol(Vector2 pos)
    {
        // Blocked while LevelParser.startime is set, so the challenge can't start again while that
        // flag is on.
        if (dailychallengebtn.guiTexture.GetScreenRect().Contains(pos) && MironoJsonListParser.dailyChallengelevelName.Length > 2 && !LevelParser.startime) {
            print("DailyChallenge"+MironoJsonListParser.dailyChallengelevelName);
            Isdialymode = true;
            validateDailyChallange();
        }
        // Second entry point to the daily challenge, on the user-levels screen, with the same
        // conditions as the main-menu button.
        if (GameObject.Find("Dailylvl").guiTexture.GetScreenRect().Contains(pos) && MironoJsonListParser.dailyChallengelevelName.Length > 2 && !LevelParser.startime) {
            Isdialymode = true;
            validateDailyChallange();
            print("DailyChallenge"+MironoJsonListParser.dailyChallengelevelName);
        }

        // Opens the standard level list from the user-levels screen.
        if (GameObject.Find("SelectLVL").guiTexture.GetScreenRect().Contains(pos)) {
                Userlvlsdown();
                Levelsup();
        }
        // Play swaps the main menu for the level list. Levelsup also makes "Levels" the store's
        // return screen.
        if (Playbtn.guiTexture.GetScreenRect().Contains(pos)) {
            Menudown();
            Levelsup();
        }
        if (userlevelsbtn.guiTexture.GetScreenRect().Contains(pos)) {
            // Flag that blocks the coins/store button while the user-levels page is open. Menuup
            // clears it.
            enterusrlvlpage = true;
            Menudown();
            Userlvlsup();
            // Clears prevCreated.lvledit, as Start also does.
            prevCreated.lvledit = false;
        }
        // Back from user levels brings the main menu in. Menuup also clears enterusrlvlpage.
        if (userlvlbackbtn.guiTexture.GetScreenRect().Contains(pos)) {
            Menuup();
            Userlvlsdown();
        }

        // The same four conditions as in Update. If any is missing, the confirmation dialog does
        // not appear.
        if (createstartbtn.guiTexture.GetScreenRect().Contains(pos)) {
            if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
                // Locks the theme and distance buttons while the dialog is showing.
                cratelvl = false;
                // The dialog slides in after 0.5 s while createAlpha dims the screen to alpha 0.3.
                iTween.MoveTo(GameObject.Find("areyousure").gameObject, iTween.Hash("y", 0.4382263, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
                iTween.MoveTo(GameObject.Find("yes").gameObject, iTween.Hash("y", 0.4465271, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
                iTween.MoveTo(GameObject.Find("no").gameObject, iTween.Hash("y", 0.4465271, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
                iTween.FadeTo(GameObject.Find("createAlpha").gameObject, iTween.Hash("alpha", 0.3, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
                // The creator name goes to NewLvlCompleteUsercreating before either dialog button
                // loads a scene.
                NewLvlCompleteUsercreating.NameString = CreateLevelNametext;
                // The creator name is stored so it survives restarts.
                PlayerPrefs.SetString("myuname", CreateLevelNametext);
            } else {
                print("pls select all");
            }
        }
        // "no" goes straight to the level editor, and "yes" goes through the tutorial scene first.
        // Both load through the Loading scene, which reads loading.levelname.
        if (GameObject.Find("no").guiTexture.GetScreenRect().Contains(pos)) {
            loading.levelname = "LevelEditor";
            Application.LoadLevel("Loading");
        }
        if (GameObject.Find("yes").guiTexture.GetScreenRect().Contains(pos)) {
            loading.levelname = "TutorialScene";
            Application.LoadLevel("Loading");
        }

        // Create closes the created-level list and opens the setup screen. Both level-source flags
        // go false.
        if (createbtn.guiTexture.GetScreenRect().Contains(pos)) {
            createlvl2down();
            Createlvlup();
            InCrateLvl = false;
            InDownloadLvl = false;
            // Wraps the create-level skybox index back to 1 once it reaches 6.
            if (skyboxforcreatelvl >= 6) {
                skyboxforcreatelvl = 1;
            }
            // Counts each Create press.
            createcount++;

        }
        // Back from the created-level list returns to the user-levels screen.
        if (creatlvl2backbtn.guiTexture.GetScreenRect().Contains(pos)) {
            createlvl2down();
            Userlvlsup();
        }

        // The creation list is refilled before it slides in. The zero-time move first snaps it to
        // y -2, so the slide always starts from below.
        if (createlvlbtn.guiTexture.GetScreenRect().Contains(pos)) {

            InCrateLvl = true;
            InDownloadLvl = false;
            // SlidercreatelvlControlHorizontal.mee is reached through the type, so an instance
            // must be present and set before this click.
            SlidercreatelvlControlHorizontal.mee.setCreatedItems();
            iTween.MoveTo(GameObject.Find("sliderCreatelvlHorizontal").gameObject, iTween.Hash("y", -2, "time", 0, "delay", 0, "easetype", "easeInExpo"));
            createlvl2up();
            Userlvlsdown();
        }

        // Back from the setup screen reopens the created-level list, not the user-levels screen.
        if (creatlvlbackbtn.guiTexture.GetScreenRect().Contains(pos)) {
            InCrateLvl = false;
            InDownloadLvl = false;
            createlvl2up();
            Createlvldown();
        }

        //create level
        if (Theme1btn.guiTexture.GetScreenRect().Contains(pos) && cratelvl) {
            Theme1();
        }
        if (Theme2btn.guiTexture.GetScreenRect().Contains(pos) && cratelvl) {
            Theme2();
        }
        if (Theme3btn.guiTexture.GetScreenRect().Contains(pos) && cratelvl) {
            Theme3();
        }
        if (Theme4btn.guiTexture.GetScreenRect().Contains(pos) && cratelvl) {
            Theme4();
        }
        if (Theme5btn.guiTexture.GetScreenRect().Contains(pos) && cratelvl) {
            Theme5();
        }
        if (Distance1btn.guiTexture.GetScreenRect().Contains(pos) && cratelvl) {
            distence1();
        }
        if (Distance2btn.guiTexture.GetScreenRect().Contains(pos) && cratelvl) {
            distence2();
        }
        if (Distance3btn.guiTexture.GetScreenRect().Contains(pos) && cratelvl) {
            distence3();
        }

        ////Level download
        if (downloadlvlbtn.guiTexture.GetScreenRect().Contains(pos)) {
            InCrateLvl = false;
            InDownloadLvl = true;
            // Snaps the download slider below the screen before setDownloadedItems fills it, so
            // the later tween always slides it up from the same place.
            iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject, iTween.Hash("y", -2.5, "time", 0, "delay", 0, "easetype", "easeInExpo"));
            SliderControlHorizontal.mee.setDownloadedItems();
            Userlvlsdown();
            Downloadlvlup();

        }
        // Back from download hides the code field at once, through Downloadlvldown, and slides the
        // user-levels screen back in.
        if (downlvlback.guiTexture.GetScreenRect().Contains(pos)) {
            InCrateLvl = false;
            InDownloadLvl = false;
            Userlvlsup();
            Downloadlvldown();
        }
        // Asks LevelParser for the level named by the typed code. leveldownloaded is a static flag
        // that other scenes read.
        if (downloadbtn.guiTexture.GetScreenRect().Contains(pos)) {
            InCrateLvl = false;
            InDownloadLvl = false;
            // leveldownloaded is set before the request is made, whatever code was typed.
            leveldownloaded = true;
            LevelParser.mee.getLevelDataAt(LevelNametext, false);
        }
        // Settings hides the main menu. Settingsup makes "Settings" the store's return screen.
        if (Settingsbtn.guiTexture.GetScreenRect().Contains(pos)) {
            Menudown();
            Settingsup();
        }
        // Back from settings: Menuup resets Storecheck to "Menu".
        if (Settingsbackbtn.guiTexture.GetScreenRect().Contains(pos)) {
            Menuup();
            Settingsdown();
        }
        // Level buttons Level1 to Level13. A level can only be picked once LevelsUnlocked is at
        // least its number.
        for (int i = 0; i < 13; i++) {
            // Buttons faded to 0.3 by Checklocks still pass the rect test. The saved
            // LevelsUnlocked check is what rejects them. Example: with 5 unlocked, Level6 is
            // ignored.
            if (GameObject.Find("Level" + (i + 1)).guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= (i + 1)) {
                Menu.Levelnumber = i + 1;
                listPage = 0;
                Levelsdown();
                Upgradeup();
                // Picking a level opens the bike upgrade view, with the camera moving to the bike.
                camview = 2;
            }
        }
        if (GameObject.Find("Selectplay").guiTexture.GetScreenRect().Contains(pos)) {
        }

        // listPage is the current page of whichever list is open. The level list has pages 0 to
        // 4, and each upgrade list has pages 0 to 2. Each page moves the list's x by one unit
        // (page n is at x = -n).
        if (Previousbtn.guiTexture.GetScreenRect().Contains(pos)) {
            // Level list: pages 1 to 4 step back one page, and page 0 does nothing.
            if (listPage > 0 && islevels) {
                if (listPage == 4) {
                    iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", -3, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 3) {
                    iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", -2, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 2) {
                    iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", -1, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", 0, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                // Decrement after the tween. The tween reads the page number before the change, so
                // page 3 moves to x -2.
                listPage--;
                print("in level");

            }

            // The separate ifs share one counter. Only one of the is* flags is meant to be true at
            // a time, otherwise a single click would step two lists.
            if (listPage > 0 && isbike) {
                // Upgrade lists move over 1 s, against 0.5 s for the level list. Both start after
                // 0.5 s.
                if (listPage == 2) {
                    iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject, iTween.Hash("x", -1, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                listPage--;
            }
            if (listPage > 0 && ishelmet) {
                if (listPage == 2) {
                    iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject, iTween.Hash("x", -1, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                listPage--;
            }
            if (listPage > 0 && ispack) {
                if (listPage == 2) {
                    iTween.MoveTo(GameObject.Find("Packupgrade").gameObject, iTween.Hash("x", -1, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Packupgrade").gameObject, iTween.Hash("x", 0, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));

                }
                listPage--;
            }
            if (listPage > 0 && ispaint) {
                if (listPage == 2) {
                    iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject, iTween.Hash("x", -1, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject, iTween.Hash("x", 0, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                listPage--;

            }
            if (listPage > 0 && isjersey) {
                if (listPage == 2) {
                    iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject, iTween.Hash("x", -1, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject, iTween.Hash("x", 0, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));

                }
                listPage--;

            }
        }
        if (Nextbtn.guiTexture.GetScreenRect().Contains(pos)) {
            // The level list stops at page 4 (x -4). The upgrade lists stop at page 2 (x -2).
            if (listPage < 4 && islevels) {
                if (listPage == 0) {
                    iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", -1, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", -2, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 2) {
                    iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", -3, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 3) {
                    iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", -4, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                listPage++;
            }
            // Upgrade lists step with the same rule as the level list, from page 0 to 1 (x -1) and
            // 1 to 2 (x -2).
            if (isbike && listPage < 2) {
                if (listPage == 0) {
                    iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject, iTween.Hash("x", -1, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject, iTween.Hash("x", -2, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                listPage++;
            }
            if (ishelmet && listPage < 2) {
                if (listPage == 0) {
                    iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject, iTween.Hash("x", -1, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject, iTween.Hash("x", -2, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                listPage++;
            }
            if (isjersey && listPage < 2) {
                if (listPage == 0) {
                    iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject, iTween.Hash("x", -1, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject, iTween.Hash("x", -2, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                listPage++;

            }
            if (ispack && listPage < 2) {
                if (listPage == 0) {
                    iTween.MoveTo(GameObject.Find("Packupgrade").gameObject, iTween.Hash("x", -1, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Packupgrade").gameObject, iTween.Hash("x", -2, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));

                }
                listPage++;

            }
            if (ispaint && listPage < 2) {
                if (listPage == 0) {
                    iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject, iTween.Hash("x", -1, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));
                }
                if (listPage == 1) {
                    iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject, iTween.Hash("x", -2, "time", 1f, "delay", 0.5, "easetype", "easeOutExpo"));

                }
                listPage++;

            }
        }
        // Each category button hides the other four categories' panels and points the camera at
        // its item. Resetbutton runs 1.5 s later to clear the price left over from the previous
        // category.
        if (Bikebtn.guiTexture.GetScreenRect().Contains(pos)) {
            // Upgradedown first clears every category flag and hides every list, then Bikesup
            // brings the bike list back. The four down calls after it repeat the hide for the
            // other categories.
            Upgradedown();
            Bikesup();

            Helmetdown();
            Paintdown();
            Packdown();
            Jerseydown();
            camview = 2;
            listPage = 0;
            Invoke("Resetbutton", 1.5f);
        }
        if (Helmetbtn.guiTexture.GetScreenRect().Contains(pos)) {
            // Helmet view: the helmet list comes back, the others are hidden, and the camera turns
            // to view 3.
            Upgradedown();
            Helmetup();


            Bikesdown();
            Jerseydown();
            Packdown();
            Paintdown();
            camview = 3;
            listPage = 0;
            Invoke("Resetbutton", 1.5f);
        }
        if (Jacketbtn.guiTexture.GetScreenRect().Contains(pos)) {
            // Jacket view: the jacket list comes back, the others are hidden, and the camera turns
            // to view 4.
            Upgradedown();
            Jerseyup();


            Bikesdown();
            Helmetdown();
            Packdown();
            Paintdown();
            camview = 4;
            listPage = 0;
            Invoke("Resetbutton", 1.5f);
        }
        if (Packbtn.guiTexture.GetScreenRect().Contains(pos)) {
            // Pack view: the pack list comes back, the others are hidden, and the camera turns to
            // view 5.
            Upgradedown();
            Packup();


            Bikesdown();
            Helmetdown();
            Paintdown();
            Jerseydown();
            camview = 5;
            listPage = 0;
            Invoke("Resetbutton", 1.5f);
        }
        if (Paintbtn.guiTexture.GetScreenRect().Contains(pos)) {
            // Paint view: the paint list comes back, the others are hidden, and the camera turns
            // to view 6.
            Upgradedown();
            Paintup();


            Bikesdown();
            Helmetdown();
            Packdown();
            Jerseydown();
            camview = 6;
            listPage = 0;
            Invoke("Resetbutton", 1.5f);
        }
        // Home from the level list slides the main menu back in. Menuup sets Storecheck to "Menu".
        if (Levelshomebtn.guiTexture.GetScreenRect().Contains(pos)) {
            Levelsdown();
            Menuup();
        }
        // Loads through the Loading scene. Example: after picking Level3 the name is "LEVEL3".
        if (Gotoplaybtn.guiTexture.GetScreenRect().Contains(pos)) {
            loading.levelname = "LEVEL" + Menu.Levelnumber;
            Application.LoadLevel("Loading");
        }
        if (Upgradehomebtn.guiTexture.GetScreenRect().Contains(pos)) {
            // The camera target is set to 2 and then to 1 a few lines below. The camera ends up
            // going back to its start position.
            camview = 2;
            listPage = 0;
            // The price label and Buy face go back to idle. Storecheck is cleared here, then
            // Levelsup sets it to "Levels".
            Cost.text = string.Empty;
            Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
            Storecheck = string.Empty;
            camview = 1;
            Upgradedown();
            Levelsup();
            // The header and category buttons rise to y 1.5, above the top edge, over 0.5 s.
            iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Upgradetitlebtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Upgradehomebtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Helmetbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Jacketbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Bikebtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Packbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Paintbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Freecoinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
            iTween.MoveTo(Buycoinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        }
        // The store can't open while it is already open or while the user-levels page is showing.
        if (Coinsbtn.guiTexture.GetScreenRect().Contains(pos) && !isstore && !enterusrlvlpage) {
            Storecheckfunc();
        }
        // Closes the store, then brings back the screen recorded in Storecheck. For upgrade
        // categories it also brings back the category bar.
        if (Storehomebtn.guiTexture.GetScreenRect().Contains(pos)) {
            // All store panels and the category bar leave first, then the switch brings back only
            // the remembered screen. An empty Storecheck matches no case, so nothing comes back.
            Buycoinsdown();
            Freecoinsdown();
            Upgradebuttonsdown();
            Storedown();
            switch (Storecheck) {
                case "Menu":
                    Menuup();
                    break;
                case "Settings":
                    Settingsup();
                    break;
                case "Levels":
                    Levelsup();
                    break;
                case "Upgrade":
                    Upgradeup();
                    break;
                // For categories, the category's panel returns first and Upgradeup then shows the
                // bar. Upgradeup ends in Bikesup, so Storecheck reads "Bike" afterwards.
                case "Bike":
                    Bikesup();
                    Upgradeup();
                    break;
                case "Paint":
                    Paintup();
                    Upgradeup();
                    break;
                case "Helmet":
                    Helmetup();
                    Upgradeup();
                    break;
                case "Pack":
                    Packup();
                    Upgradeup();
                    break;
                case "Jersey":
                    Jerseyup();
                    Upgradeup();
                    break;
            }
        }
        // The free-coins tab hides the paid-coins panel and whatever upgrade panel Storecheck
        // names.
        if (Freecoinsbtn.guiTexture.GetScreenRect().Contains(pos)) {
            // The free panel comes in and the paid panel leaves. Freecoinsup dims the paid tab to
            // alpha 0.3.
            Freecoinsup();
            Buycoinsdown();
            Upgradebuttonsdown();
            // Storecheckfunc already hid the source screen when the store opened. This switch
            // repeats the hide only for upgrade screens, and the other values match no case.
            switch (Storecheck) {
                case "Upgrade":
                    Upgradedown();
                    break;
                case "Helmet":
                    Helmetdown();
                    break;
                case "Bike":
                    Bikesdown();
                    break;
                case "Paint":
                    Paintdown();
                    break;
                case "Pack":
                    Packdown();
                    break;
                case "Jersey":
                    Jerseydown();
                    break;
            }
        }
        // Paid-coins tab, the mirror of the free tab. Buycoinsup dims the free tab instead.
        if (Buycoinsbtn.guiTexture.GetScreenRect().Contains(pos)) {
            Buycoinsup();
            Freecoinsdown();
            switch (Storecheck) {
                case "Upgrade":
                    Upgradedown();
                    break;
                case "Helmet":
                    Helmetdown();
                    break;
                case "Bike":
                    Bikesdown();
                    // Only the "Bike" case also hides the category buttons here.
                    Upgradebuttonsdown();
                    break;
                case "Paint":
                    Paintdown();
                    break;
                case "Pack":
                    Packdown();
                    break;
                case "Jersey":
                    Jerseydown();
                    break;
            }
        }
        // Nine slots per category. For each slot the click is tested against bike, helmet, jacket,
        // pack, paint and the Buy button.
        for (int i = 0; i < 9; i++) {
            // Each pass looks up five slot objects by name, 45 per click, so Bike1 to Bike9 and
            // the other four sets must all exist and be active.
            if (GameObject.Find("Bike" + (i + 1)).guiTexture.GetScreenRect().Contains(pos)) {
                Upgradename = "Bike";
                ispurchased = false;
                string unlockcheck = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
                // Each category's unlock string has one char per slot. '1' means owned. A string
                // shorter than 9 characters throws here.
                char check = unlockcheck[i];
                // The preview number changes for locked bikes too. The static flag
                // biketexturechange.isbikeclicked is raised with it.
                bikenumber = (i + 1);
                biketexturechange.isbikeclicked = true;
                // Detail texture path is "Bikes/Bike<n>details", with n from 1 to 9.
                GameObject.Find("Bikedetails").guiTexture.texture = Resources.Load("Bikes/Bike" + (i + 1) + "details") as Texture2D;

                // Spawns the HelixHealing resource at Bikeparticlepos with that object's rotation.
                // Resources.Load needs the prefab inside a Resources folder.
                GameObject hel = (GameObject)Instantiate(Resources.Load("HelixHealing"), GameObject.Find("Bikeparticlepos").transform.position, GameObject.Find("Bikeparticlepos").transform.rotation);
                // The particle effect is destroyed after 2 seconds.
                Destroy(hel, 2);
                // Two tweens on the bike body: a drop over 0.5 s, then a bounce back after a 0.75
                // s delay, which starts once the drop has finished.
                iTween.MoveTo(GameObject.Find("BikeBody"), iTween.Hash("y", -1.16f, "time", 0.5, "delay", 0, "easeType", "easeInExpo"));
                iTween.MoveTo(GameObject.Find("BikeBody"), iTween.Hash("y", 0.0636, "time", 0.5, "delay", 0.75f, "easeType", "easeOutElastic"));

                // Owned items become the selection (count*). Locked items only store their number
                // and show their price, and the Buy button needs that number.
                if (check == '1') {
                    countbike = (i + 1);
                    Cost.text = string.Empty;
                    Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;

                } else {
                    // Holds the last locked item clicked in any category. Together with
                    // Upgradename it decides what Buy charges. Example: locked Bike3 gives
                    // checkstatusnumber 3, Cost "25000" and Upgradename "Bike".
                    checkstatusnumber = (i + 1);
                    Cost.text = bikecost[i + 1].ToString();
                    Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D;
                }
            }
            if (GameObject.Find("Helmet" + (i + 1)).guiTexture.GetScreenRect().Contains(pos)) {
                // The number is stored before Viewhelmettexture runs, because that method reads
                // Menu.helmetcount.
                helmetcount = i + 1;
                // The preview texture changes before the ownership check, so locked helmets can be
                // previewed too.
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
                Upgradename = "Helmet";
                ispurchased = false;
                print("times" + (i + 1));

                string unlockcheck = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
                char check = unlockcheck[i];

                if (check == '1') {
                    // An owned helmet becomes the selection, and the price label clears.
                    counthelmet = i + 1;
                    Cost.text = string.Empty;
                    Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
                } else {
                    checkstatusnumber = (i + 1);
                    // Example: a locked Helmet5 shows helmetcost[5] = 1000.
                    Cost.text = helmetcost[i + 1].ToString();
                    Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D;
                }
            }
            // Jacket slots are tagged "Jersey" and read the Jerseyunlocked string. The view call
            // reads jerseycount, so it comes after that assignment.
            if (GameObject.Find("Jacket" + (i + 1)).guiTexture.GetScreenRect().Contains(pos)) {
                Upgradename = "Jersey";
                ispurchased = false;

                string unlockcheck = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
                char check = unlockcheck[i];
                jerseycount = (i + 1);
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
                if (check == '1') {
                    countjersey = i + 1;
                    Cost.text = string.Empty;
                    Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
                }
                else {
                    checkstatusnumber = (i + 1);
                    // Example: a locked Jacket8 shows jacketcost[8] = 3000.
                    Cost.text = jacketcost[i + 1].ToString();
                    Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D;
                }
            }

            if (GameObject.Find("Pack" + (i + 1)).guiTexture.GetScreenRect().Contains(pos)) {
                print("pack selected" + PlayerPrefs.GetString(gameEnum.Packsunlocked));
                Upgradename = "Pack";
                ispurchased = false;
                string unlockcheck = PlayerPrefs.GetString(gameEnum.Packsunlocked);
                char check = unlockcheck[i];
                packcount = (i + 1);
                // Selecting a pack also switches the previewed bike to the same number.
                bikenumber = packcount;
                biketexturechange.isbikeclicked = true;

                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
                GameObject hel = (GameObject)Instantiate(Resources.Load("HelixHealing"), GameObject.Find("Bikeparticlepos").transform.position, GameObject.Find("Bikeparticlepos").transform.rotation);
                Destroy(hel, 2);
                iTween.MoveTo(GameObject.Find("BikeBody"), iTween.Hash("y", -1.16f, "time", 0.5, "delay", 0, "easeType", "easeInExpo"));
                iTween.MoveTo(GameObject.Find("BikeBody"), iTween.Hash("y", 0.0636, "time", 0.5, "delay", 0.75f, "easeType", "easeOutElastic"));

                if (check == '1') {
                    countpack = (i + 1);
                    // Owning a pack also selects the bike with the same number.
                    countbike = countpack;
                    Cost.text = string.Empty;
                    Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
                }
                else {
                    checkstatusnumber = (i + 1);
                    // Example: a locked Pack2 shows packcost[2] = 15600.
                    Cost.text = packcost[i + 1].ToString();
                    Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D;
                }
            }
            if (GameObject.Find("Paint" + (i + 1)).guiTexture.GetScreenRect().Contains(pos)) {
                Upgradename = "Trouser";
                ispurchased = false;
                string unlockcheck = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
                char check = unlockcheck[i];
                // Set before Viewpainttexture, which reads Menu.paintcount.
                paintcount = (i + 1);
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
                if (check == '1') {
                    countpaint = i + 1;
                    Cost.text = string.Empty;
                    Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
                } else {
                    checkstatusnumber = (i + 1);
                    // Example: a locked Paint9 shows trousercost[9] = 4000.
                    Cost.text = trousercost[i + 1].ToString();
                    Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D;
                }
            }
            // This sits inside the slot loop, so it is checked 9 times per click. ispurchased is
            // set after the first success, which stops repeat charges within the same click.
            if (GameObject.Find("Buy").guiTexture.GetScreenRect().Contains(pos) && checkstatusnumber > 1
                && !ispurchased  && ((GameObject.Find("Buy").guiTexture.texture).name == "BUY")) {
                // When the label reads "NO CASH", the parse is skipped and costupgrade keeps the
                // price from the last parse. int.Parse throws on any other non-numeric label, such
                // as the empty text of an owned item.
                if (Cost.text != "NO CASH") {
                    costupgrade = int.Parse(Cost.text);
                }
                // A price of 0 never reaches Checkstatus.
                if (costupgrade > 0) {
                    // Example: with 1000 coins and a locked Helmet5 at 1000, the first pass calls
                    // Checkstatus, which sets ispurchased. The other eight passes then skip the
                    // charge.
                    Checkstatus(checkstatusnumber, costupgrade, Upgradename);
                }
            }
        }
        ////Achievements
        if (Achievementsbtn.guiTexture.GetScreenRect().Contains(pos)) {

        }
        //Leaderboard
        if (Leaderboardbtn.guiTexture.GetScreenRect().Contains(pos)) {

        }

    }

    /// <summary>
    /// Intro camera sequence: 4 s on Cam1, then 5 s on Cam2 with Loopmove running, then back to
    /// this camera. The light moves to Point2 and then Point3 to match.
    /// </summary>
    private IEnumerator waitformaincam()
    {
        // This camera and Cam2 are switched off for the first 4 s, and Cam1 is left as it is.
        GetComponent<Camera>().enabled = false;
        GameObject.Find("Cam2").camera.enabled = false;
        GameObject.Find("Cam2").GetComponent<Loopmove>().enabled = false;
        yield return new WaitForSeconds(4);
        // Cam1 is deactivated, not just disabled, so GameObject.Find can no longer return it.
        GameObject.Find("Cam1").SetActive(false);
        GameObject.Find("Cam2").camera.enabled = true;
        GameObject.Find("Cam2").GetComponent<Loopmove>().enabled = true;
        GameObject.Find("Light1").transform.position = GameObject.Find("Point2").transform.position;
        yield return new WaitForSeconds(5);
        // Cam2 is deactivated the same way before this camera is switched back on.
        GameObject.Find("Cam2").SetActive(false);
        GetComponent<Camera>().enabled = true;
        GameObject.Find("Light1").transform.position = GameObject.Find("Point3").transform.position;
    }

    /// <summary>
    /// Each theme stores its skybox index (Theme1 is 0, up to Theme5 at 4), marks only its own
    /// selector and rechecks whether the start button can be enabled.
    /// </summary>
    void Theme1()
    {
        skyboxnumber = 0;

        // Same four checks as Update, so the start button fades in on the click that completes
        // them.
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        // Selector textures are loaded from Resources on each call. Exactly one of the five shows
        // "select".
        GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
        GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
    }

    void Theme2()
    {

        // Theme2 stores 1 and marks Theme2Select. The rest matches Theme1.
        skyboxnumber = 1;
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
        GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
    }

    void Theme3()
    {
        // Theme3 stores 2 and marks Theme3Select.
        skyboxnumber = 2;
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
        GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
    }

    void Theme4()
    {
        // Theme4 stores 3 and marks Theme4Select.
        skyboxnumber = 3;
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
        GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
    }

    void Theme5()
    {
        // Theme5 stores 4 and marks Theme5Select.
        skyboxnumber = 4;
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        GameObject.Find("Theme1Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme2Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme3Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme4Select").guiTexture.texture = Resources.Load("Leveleditortexture/deselect") as Texture2D;
        GameObject.Find("Theme5Select").guiTexture.texture = Resources.Load("Leveleditortexture/select") as Texture2D;
    }

    /// <summary>
    /// Each distence method stores its distance code (1 to 3) and shows the matching "-s"
    /// (selected) texture. The other two get "-u" textures.
    /// </summary>
    void distence1()
    {
        lvldistance = 1;
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        // Distance textures are set on the distance buttons themselves, unlike themes, which mark
        // separate Select objects.
        Distance1btn.guiTexture.texture = Resources.Load("Leveleditortexture/1000mtr-s") as Texture2D;
        Distance2btn.guiTexture.texture = Resources.Load("Leveleditortexture/5000mtr-u") as Texture2D;
        Distance3btn.guiTexture.texture = Resources.Load("Leveleditortexture/10000mtr-u") as Texture2D;
    }

    void distence2()
    {
        // Distance code 2, with "5000mtr-s" on Distance2.
        lvldistance = 2;
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        Distance1btn.guiTexture.texture = Resources.Load("Leveleditortexture/1000mtr-u") as Texture2D;
        Distance2btn.guiTexture.texture = Resources.Load("Leveleditortexture/5000mtr-s") as Texture2D;
        Distance3btn.guiTexture.texture = Resources.Load("Leveleditortexture/10000mtr-u") as Texture2D;
    }

    void distence3()
    {
        // Distance code 3, with "10000mtr-s" on Distance3.
        lvldistance = 3;
        if (skyboxnumber >= 0 && lvldistance != 0 && CreateLevelNametext != string.Empty && CreateLevelNametext != "Enter Your Name") {
            iTween.FadeTo(createstartbtn.gameObject, iTween.Hash("alpha", 0.5, "time", 1f, "delay", 0, "easetype", "easeOutExpo"));
        }
        Distance1btn.guiTexture.texture = Resources.Load("Leveleditortexture/1000mtr-u") as Texture2D;
        Distance2btn.guiTexture.texture = Resources.Load("Leveleditortexture/5000mtr-u") as Texture2D;
        Distance3btn.guiTexture.texture = Resources.Load("Leveleditortexture/10000mtr-s") as Texture2D;
    }

    /// <summary>
    /// Slides the main menu in. It records "Menu" as the screen the store returns to, and hides
    /// both coin panels.
    /// </summary>
    void Menuup()
    {
        // Clearing this lets the coins button open the store again after the user-levels page.
        enterusrlvlpage = false;
        // The coin button fades to half alpha as it returns.
        iTween.FadeTo(Coinsbtn.gameObject, iTween.Hash("alpha", 0.5f, "time", 1, "delay", 1.3, "easetype", "easeOutExpo"));
        iTween.MoveTo(Playbtn, iTween.Hash("y", 0.09088022f, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
        iTween.MoveTo(userlevelsbtn, iTween.Hash("y", 0.00365, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
				// The daily button and its timer come in 0.2 s before the other buttons.
				iTween.MoveTo(dailychallengebtn, iTween.Hash("y", 0.003650427, "time", 1, "delay", 1.30, "easetype", "easeOutExpo"));
				iTween.MoveTo(LevelParser.displaytimer.gameObject, iTween.Hash("y", 0.04911889, "time", 1, "delay", 1.30, "easetype", "easeOutExpo"));
        iTween.MoveTo(Achievementsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
        iTween.MoveTo(Leaderboardbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
        iTween.MoveTo(Settingsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
        iTween.MoveTo(Footermenbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
        iTween.MoveTo(Footerdownbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.35, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
        iTween.MoveTo(Moregamesbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.50, "easetype", "easeOutExpo"));
        // Records the main menu as the store's return screen.
        Storecheck = "Menu";
        Storebuttonsdown();
    }

    /// <summary>
    /// Slides main-menu items off screen: downward for bottom items and above the top (y 1.5) for
    /// header items. Storecheck is not changed here.
    /// </summary>
    void Menudown()
    {
        // Every tween starts after 0.5 s and lasts 1 s, so the menu is gone about 1.5 s after the
        // click. The screens brought up next wait 1.75 s.
        iTween.MoveTo(Playbtn.gameObject, iTween.Hash("y", -1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(userlevelsbtn, iTween.Hash("y", -1, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(dailychallengebtn, iTween.Hash("y", -1, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
				// The timer leaves with easeOutExpo while the rest of the menu uses easeInExpo.
				iTween.MoveTo(LevelParser.displaytimer.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Achievementsbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Leaderboardbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Settingsbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Footermenbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Footerdownbtn.gameObject, iTween.Hash("y", -1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Moregamesbtn.gameObject, iTween.Hash("y", -1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));

    }

    void Downloadlvlup()
    {
        // Everything arrives after 1.75 s, once the outgoing screen's 0.5 s plus 1 s exit is done.
        // The list slider starts slightly earlier, at 1.65 s.
        iTween.MoveTo(GameObject.Find("Userlvlfooter").gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(downlvlback.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("downloadlvlbg").gameObject, iTween.Hash("alpha", 0.5, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("downscrollmaskleft").gameObject, iTween.Hash("alpha", 0.5, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("downscrollmaskright").gameObject, iTween.Hash("alpha", 0.5, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(downloadbtn.gameObject, iTween.Hash("y", 0.6817999, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        // Rises from the y -2.5 snap made by the download button to just below 0.
        iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject, iTween.Hash("y", -0.009646118f, "time", 1, "delay", 1.65f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("sliderHorizontal").gameObject, iTween.Hash("alpha", 0.5f, "time", 1, "delay", 1.65f, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Lvlcodebox").gameObject, iTween.Hash("y", 0.772062, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        // The level-code field moves on screen after 2 s, once the 1.75 s delayed slide-in has
        // mostly finished, so the field doesn't appear before its box.
        Invoke("downlvl", 2);
    }

    void downlvl()
    {
        lvlnametext = 2.42f;
        // Cancelling is redundant for a one-shot Invoke, but it stops any duplicates that are
        // still queued.
        CancelInvoke("downlvl");
    }

    void Downloadlvldown()
    {
        // Puts the level-code field back at its off-screen position.
        lvlnametext = -2.7f;
        // Exit tweens start after only 0.05 s, so this screen clears well before the next screen's
        // 1.75 s entrance.
        iTween.MoveTo(GameObject.Find("Userlvlfooter").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(downlvlback.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("downloadlvlbg").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("downscrollmaskleft").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("downscrollmaskright").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(downloadbtn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject, iTween.Hash("y", -2.5f, "time", 1, "delay", 0.05f, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Lvlcodebox").gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));

    }

    void Userlvlsup()
    {
        // The footer drops to y 0.925 while the create and download buttons slide in along x. The
        // download button and the strip start 0.1 s after the create button.
        iTween.MoveTo(GameObject.Find("Userlvlfooter").gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(userlvlbackbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(createlvlbtn.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 1.750, "easetype", "easeOutExpo"));
        iTween.MoveTo(downloadlvlbtn.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 1.850, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("userstrip").gameObject, iTween.Hash("x", 0.4944855, "time", 1, "delay", 1.850, "easetype", "easeOutExpo"));
        // Moves both x and y, bringing in the user-level list that Start put out at x 100.
        iTween.MoveTo(GameObject.Find("sliderVertical").gameObject, iTween.Hash("x", 2.4, "y", -3.4, "time", 1, "delay", 1.85, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("userlvlbg").gameObject, iTween.Hash("alpha", 0.8f, "time", 1, "delay", 1.85, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("userlvlbigbg").gameObject, iTween.Hash("alpha", 0.46f, "time", 1, "delay", 1.85, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("SelectLVL").gameObject, iTween.Hash("x", 0.7961582, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Dailylvl").gameObject, iTween.Hash("x", 0.5017333, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
    }

    void Userlvlsdown()
    {
        // Exit slides: the footer rises to y 1.5, the two level-source buttons go left to x -0.53,
        // and the strip and list go right. Most start after 0.5 s. The big background, SelectLVL
        // and Dailylvl start after 0.05 s.
        iTween.MoveTo(GameObject.Find("Userlvlfooter").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(userlvlbackbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(createlvlbtn.gameObject, iTween.Hash("x", -0.5348951, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(downloadlvlbtn.gameObject, iTween.Hash("x", -0.5348951, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("userstrip").gameObject, iTween.Hash("x", 1.090313, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("sliderVertical").gameObject, iTween.Hash("x", 10.169, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("userlvlbg").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("userlvlbigbg").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("SelectLVL").gameObject, iTween.Hash("x", 5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Dailylvl").gameObject, iTween.Hash("x", 5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));

    }

    void Createlvlup()
    {
        // All setup items arrive together after 1.75 s. Themes go to y 0.454 with their selectors
        // above at 0.745, distances to 0.273, and the name box and start button near the bottom.
        iTween.MoveTo(GameObject.Find("Createlvlfooter").gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(creatlvlbackbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("createlvlbg").gameObject, iTween.Hash("alpha", 0.5, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Theme1btn.gameObject, iTween.Hash("y", 0.4544107, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Theme2btn.gameObject, iTween.Hash("y", 0.4544107, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Theme3btn.gameObject, iTween.Hash("y", 0.4544107, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Theme4btn.gameObject, iTween.Hash("y", 0.4544107, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Theme5btn.gameObject, iTween.Hash("y", 0.4544107, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Theme1Select").gameObject, iTween.Hash("y", 0.7449144, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Theme2Select").gameObject, iTween.Hash("y", 0.7449144, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Theme3Select").gameObject, iTween.Hash("y", 0.7449144, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Theme4Select").gameObject, iTween.Hash("y", 0.7449144, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Theme5Select").gameObject, iTween.Hash("y", 0.7449144, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Distance1btn.gameObject, iTween.Hash("y", 0.2733009, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Distance2btn.gameObject, iTween.Hash("y", 0.2733009, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Distance3btn.gameObject, iTween.Hash("y", 0.2733009, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("LvlNamebox").gameObject, iTween.Hash("y", 0.09354624, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(createstartbtn.gameObject, iTween.Hash("y", 0.09493497, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        // Turns on the theme and distance buttons and uses up the "create new" request, so a later
        // Start doesn't open this screen again.
        cratelvl = true;
        Iscreatenew = false;
        // The name field appears after 2 s, which matches the 1.75 s delayed slide-in of its box.
        Invoke("creatlvl", 2);
    }

    void creatlvl()
    {
        // At 1280 px wide, the field's x becomes 1280 / 2.3, about 557.
        createlvlnametext = 2.3f;
        CancelInvoke("creatlvl");
    }

    void Createlvldown()
    {
        // Here -2.4 is used, not the -2.7 used at load. Both are negative, so the field is off
        // screen either way.
        createlvlnametext = -2.4f;
        // Every setup item drops to y -0.5, or rises to 1.5, after a 0.05 s delay.
        iTween.MoveTo(GameObject.Find("Createlvlfooter").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(creatlvlbackbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("createlvlbg").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Theme1btn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Theme2btn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Theme3btn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Theme4btn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Theme5btn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Theme1Select").gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Theme2Select").gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Theme3Select").gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Theme4Select").gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Theme5Select").gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Distance1btn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Distance2btn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Distance3btn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("LvlNamebox").gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(createstartbtn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
    }

    void createlvl2up()
    {

        // Entry tweens wait 1.75 s. The list slider starts slightly earlier, at 1.6 s.
        iTween.MoveTo(GameObject.Find("Createlvl2footer").gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(creatlvl2backbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("createlvl2bg").gameObject, iTween.Hash("alpha", 0.5, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("scrollmaskleft").gameObject, iTween.Hash("alpha", 0.5, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("scrollmaskright").gameObject, iTween.Hash("alpha", 0.5, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(createbtn.gameObject, iTween.Hash("y", 0.2849711, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));

        iTween.MoveTo(GameObject.Find("newlvl1").gameObject, iTween.Hash("y", 0.3695616, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        // The creation slider rises from the y -2 it was snapped to in clickcontrol.
        iTween.MoveTo(GameObject.Find("sliderCreatelvlHorizontal").gameObject, iTween.Hash("y", -0.5f, "time", 1, "delay", 1.6f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("sliderCreatelvlHorizontal").gameObject, iTween.Hash("alpha", 0.5f, "time", 1, "delay", 1.6f, "easetype", "easeOutExpo"));
    }

    void createlvl2down()
    {
        
        iTween.MoveTo(GameObject.Find("Createlvl2footer").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(creatlvl2backbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("createlvl2bg").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("scrollmaskleft").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("scrollmaskright").gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(createbtn.gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("newlvl1").gameObject, iTween.Hash("y", -0.5, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
        // Returns the slider to y -2, the same spot the created-level list button snaps it to.
        iTween.MoveTo(GameObject.Find("sliderCreatelvlHorizontal").gameObject, iTween.Hash("y", -2, "time", 1, "delay", 0.05, "easetype", "easeInExpo"));
    }

    void Settingsup()
    {
        // Timuzbtn fades in instead of moving, and Settingsdown fades it back to 0.
        iTween.MoveTo(Setmgbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.FadeTo(Timuzbtn.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Soundbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Settingsfooter").gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Settingsbackbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        // Storecheck must be set before Storebuttonsdown runs, so the store returns to settings.
        Storecheck = "Settings";
        Storebuttonsdown();
    }

    void Settingsdown()
    {
        // A quicker exit than other screens: 0.75 s tweens after 0.5 s.
        iTween.MoveTo(Setmgbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.75, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.FadeTo(Timuzbtn.gameObject, iTween.Hash("alpha", 0, "time", 0.75, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Soundbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.75, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Settingsfooter").gameObject, iTween.Hash("y", 1.5, "time", 0.75, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Settingsbackbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.75, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.75, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 0.75, "delay", 0.5, "easetype", "easeInExpo"));
    }

    void Levelsdown()
    {
        // Cleared first, so Previous and Next stop paging the level list as soon as the exit
        // starts.
        islevels = false;
        iTween.MoveTo(GameObject.Find("Level1").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level2").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level3").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level4").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level5").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level6").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level7").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level8").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level9").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level10").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level11").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level12").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Level13").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.2, "easetype", "easeInExpo"));
        // Title, coin label and home button leave in 0.1 s after 0.1 s. The level buttons take 0.5
        // s after 0.2 s.
        iTween.MoveTo(GameObject.Find("Leveltitle").gameObject, iTween.Hash("y", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeInExpo"));

        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.75f, "delay", 0.5f, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Levelshome").gameObject, iTween.Hash("y", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Selectplay").gameObject, iTween.Hash("y", -1.5, "time", 0.75f, "delay", 0.5f, "easetype", "easeInExpo"));
        // The level pages go back to x 0 on exit. Callers also reset listPage to 0 to keep the
        // page counter in step.
        iTween.MoveTo(GameObject.Find("Levelsdrag").gameObject, iTween.Hash("x", 0, "time", 0.01f, "delay", 0.5f, "easetype", "easeInExpo"));
    }

    void Levelsup()
    {
        // Set at once, although the buttons arrive only after 1.75 s, so paging already works
        // during the slide-in.
        islevels = true;
        iTween.MoveTo(GameObject.Find("Level1").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level2").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level3").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level4").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level5").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level6").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level7").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level8").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level9").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level10").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level11").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level12").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Level13").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Leveltitle").gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(Levelshomebtn, iTween.Hash("y", 0.925, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));

        // The free and paid tab buttons are sent above the top edge.
        iTween.MoveTo(Freecoinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Buycoinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5f, "easetype", "easeInExpo"));
        Storecheck = "Levels";
        Storebuttonsdown();
    }

    /// <summary>
    /// Opening the upgrade screen always starts on the bike category. Bikesup overwrites Storecheck
    /// with "Bike" after the "Upgrade" set here.
    /// </summary>
    void Upgradeup()
    {
        Storecheck = "Upgrade";
        inupgrade = true;
        // Category buttons arrive after 1.25 s. The title, coin items and home button arrive after
        // 1 s.
        iTween.MoveTo(Helmetbtn.gameObject, iTween.Hash("y", 0.848, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Bikebtn.gameObject, iTween.Hash("y", 0.848, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Jacketbtn.gameObject, iTween.Hash("y", 0.848, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Packbtn.gameObject, iTween.Hash("y", 0.848, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Paintbtn.gameObject, iTween.Hash("y", 0.848, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Upgradetitle").gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Upgradehomebtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        // Puts the light back at Point1, the upgrade-view light position also used in Start.
        GameObject.Find("Light1").transform.position = GameObject.Find("Point1").transform.position;
        Bikesup();
        Storebuttonsdown();
    }

    /// <summary>
    /// Clears all five category flags, so Previous and Next stop acting on any upgrade list.
    /// </summary>
    void Upgradedown()
    {
        inupgrade = false;
        Bikesdown();
        Helmetdown();
        Paintdown();
        Jerseydown();
        Packdown();
    }

    void Upgradebuttonsdown()
    {
        // Only moves the five category buttons above the top. Their flags and panels are left as
        // they are.
        iTween.MoveTo(Helmetbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Jacketbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Bikebtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Packbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Paintbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.5, "easetype", "easeInExpo"));
    }

    void Bikesup()
    {
        // Only the bike panel brings the Bikedetails card. The other categories bring just the
        // list, Buy, Cost and Gotoplay.
        isbike = true;
        Storecheck = "Bike";
        iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        // Buy and Cost slide in 0.5 s after the list and the arrows.
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 0.3, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 0.435, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Bikedetails").gameObject, iTween.Hash("y", 0.55, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", 0.3, "time", 0.5, "delay", 1, "easetype", "easeOutExpo"));
        Storebuttonsdown();
    }

    void Bikesdown()
    {
        isbike = false;
        iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        // The category's list goes back to page 0 (x 0) after a 0.5 s delay, once it has dropped
        // off screen.
        iTween.MoveTo(GameObject.Find("Bikeupgrade").gameObject, iTween.Hash("x", 0, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Bikedetails").gameObject, iTween.Hash("y", -1.5, "time", 0.2f, "delay", 0.5, "easetype", "easeInExpo"));

        // Cost and Buy leave upward after 0.5 s while the list drops, and Gotoplay goes to y
        // -1.25.
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 1.5, "time", 0.2f, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", -1.25, "time", 0.5f, "delay", 0.5f, "easetype", "easeInExpo"));

    }

    void Helmetup()
    {
        // Storecheck is set first. The helmet panel has no details card.
        Storecheck = "Helmet";
        ishelmet = true;
        iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 0.3, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 0.435, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", 0.3, "time", 0.5, "delay", 1, "easetype", "easeOutExpo"));
        Storebuttonsdown();
    }

    void Helmetdown()
    {
        // The list drops, then its x goes back to 0 after 0.5 s, as in Bikesdown.
        ishelmet = false;
        iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Helmetupgrade").gameObject, iTween.Hash("x", 0, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", -1.25, "time", 0.5f, "delay", 0.5f, "easetype", "easeInExpo"));
    }

    void Jerseyup()
    {
        // Same layout as Helmetup, for the jacket list.
        Storecheck = "Jersey";
        isjersey = true;
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 0.3, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 0.435, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", 0.3, "time", 0.5, "delay", 1, "easetype", "easeOutExpo"));
        Storebuttonsdown();
    }

    void Jerseydown()
    {
        // Same exit as Helmetdown, for the jacket list.
        isjersey = false;
        iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Jacketupgrade").gameObject, iTween.Hash("x", 0, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", -1.25, "time", 0.5f, "delay", 0.5f, "easetype", "easeInExpo"));

    }

    void Packup()
    {
        // Same layout as Helmetup, for the pack list.
        Storecheck = "Pack";
        ispack = true;
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Packupgrade").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 0.3, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 0.435, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", 0.3, "time", 0.5, "delay", 1, "easetype", "easeOutExpo"));
        Storebuttonsdown();
    }

    void Packdown()
    {
        // Same exit as Helmetdown, for the pack list.
        ispack = false;
        iTween.MoveTo(GameObject.Find("Packupgrade").gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Packupgrade").gameObject, iTween.Hash("x", 0, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", -1.25, "time", 0.5f, "delay", 0.5f, "easetype", "easeInExpo"));

    }

    void Paintup()
    {
        // Same layout as Helmetup, for the paint list.
        Storecheck = "Paint";
        ispaint = true;
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject, iTween.Hash("y", 0, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 0.3, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 0.435, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", 0.3, "time", 0.5, "delay", 1, "easetype", "easeOutExpo"));
        Storebuttonsdown();
    }

    void Paintdown()
    {
        // Same exit as Helmetdown, for the paint list.
        ispaint = false;
        iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Paintupgrade").gameObject, iTween.Hash("x", 0, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Previousbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("y", -1.5, "time", 0.2, "delay", 0.2, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Cost").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buy").gameObject, iTween.Hash("y", 1.5, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Gotoplaybtn.gameObject, iTween.Hash("y", -1.25, "time", 0.5f, "delay", 0.5f, "easetype", "easeInExpo"));

    }

    void Freecoinsup()
    {
        // Three offer buttons go to y 0.3, with their reward labels above at 0.4, after 1.25 s.
        iTween.MoveTo(GameObject.Find("Buylike").gameObject, iTween.Hash("y", 0.3, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buyshare").gameObject, iTween.Hash("y", 0.3, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buydownload").gameObject, iTween.Hash("y", 0.3, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnlike").gameObject, iTween.Hash("y", 0.4, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnshare").gameObject, iTween.Hash("y", 0.4, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earndownload").gameObject, iTween.Hash("y", 0.4, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        // Dims the paid-coins tab to alpha 0.3. Freecoinsdown fades it back to 1.
        iTween.FadeTo(GameObject.Find("Buycoins").gameObject, iTween.Hash("alpha", 0.3, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
    }

    void Freecoinsdown()
    {
        iTween.MoveTo(GameObject.Find("Buylike").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buyshare").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buydownload").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnlike").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnshare").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earndownload").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.FadeTo(GameObject.Find("Buycoins").gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 1, "easetype", "easeOutExpo"));
    }

    void Buycoinsup()
    {
        // Five paid offers in two rows: three at y 0.48 and two at 0.03. Each label sits 0.08
        // above its button, for example 0.56 over 0.48.
        iTween.MoveTo(GameObject.Find("BuyNoads").gameObject, iTween.Hash("y", 0.48, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buybooster").gameObject, iTween.Hash("y", 0.48, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buypro").gameObject, iTween.Hash("y", 0.48, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buymega").gameObject, iTween.Hash("y", 0.03, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Buysuper").gameObject, iTween.Hash("y", 0.03, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("EarnNoads").gameObject, iTween.Hash("y", 0.56, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnbooster").gameObject, iTween.Hash("y", 0.56, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnpro").gameObject, iTween.Hash("y", 0.56, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnmega").gameObject, iTween.Hash("y", 0.11, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnsuper").gameObject, iTween.Hash("y", 0.11, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.FadeTo(Freecoinsbtn.gameObject, iTween.Hash("alpha", 0.3, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
    }

    void Buycoinsdown()
    {
        // Every offer and label drops to y -1.5, and the free tab fades back to full alpha.
        iTween.MoveTo(GameObject.Find("BuyNoads").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buybooster").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buypro").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buymega").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Buysuper").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("EarnNoads").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnbooster").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnpro").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnmega").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnsuper").gameObject, iTween.Hash("y", -1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.FadeTo(Freecoinsbtn.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 1, "easetype", "easeOutExpo"));

    }

    /// <summary>
    /// Opening the store dims the scene and shows the paid-coins panel by default.
    /// </summary>
    void Storeup()
    {
        // The overlay fades to alpha 0.2 over the screen behind the store.
        iTween.FadeTo(GameObject.Find("Alpha").gameObject, iTween.Hash("alpha", 0.2, "delay", 0.5, "time", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Freecoinsbtn.gameObject, iTween.Hash("y", 0.835, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Buycoinsbtn.gameObject, iTween.Hash("y", 0.835, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Upgradestore").gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 0.985, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(Storehomebtn.gameObject, iTween.Hash("y", 0.925, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        Buycoinsup();

    }

    void Storedown()
    {
        // The overlay fades back to 0 as the store leaves.
        iTween.FadeTo(GameObject.Find("Alpha").gameObject, iTween.Hash("alpha", 0, "delay", 0.5, "time", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Freecoinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Buycoinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Upgradestore").gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        iTween.MoveTo(Storehomebtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeInExpo"));
        // Clearing this lets the coins button open the store again.
        isstore = false;
    }

    void Upgradetitledown()
    {
        // Hides the upgrade header. Storecheckfunc calls this on every store opening, whatever
        // screen was showing.
        iTween.MoveTo(Coinsbtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.25, "easetype", "easeInExpo"));
        iTween.MoveTo(GameObject.Find("Earnedcash").gameObject, iTween.Hash("y", 1.5, "time", 0.5f, "delay", 0.25, "easetype", "easeInExpo"));
        iTween.MoveTo(Upgradetitlebtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.25, "easetype", "easeInExpo"));
        iTween.MoveTo(Upgradehomebtn.gameObject, iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.25, "easetype", "easeInExpo"));
    }

    /// <summary>
    /// Opens the store, then hides whatever screen Storecheck names. Storehomebtn uses the same
    /// value to restore that screen.
    /// </summary>
    void Storecheckfunc()
    {
        // Set first, so the coins button ignores further clicks until Storedown.
        isstore = true;
        Storeup();
        // The category bar and upgrade header leave for every source screen, and the switch then
        // hides the source screen itself. Storecheck is left unchanged, so the store's home button
        // can read it later.
        Upgradebuttonsdown();
        Upgradetitledown();
        switch (Storecheck) {
            case "Menu":
                Menudown();
                break;
            case "Settings":
                Settingsdown();
                break;
            case "Levels":
                Levelsdown();
                break;
            case "Upgrade":
                Upgradedown();
                break;
            case "Bike":
                Bikesdown();
                break;
            case "Paint":
                Paintdown();
                break;
            case "Helmet":
                Helmetdown();
                break;
            case "Pack":
                Packdown();
                break;
            case "Jersey":
                Jerseydown();
                break;
        }
    }

    void Storebuttonsdown()
    {
        // Called by each screen-opening method, so both coin panels leave whenever a new screen
        // comes up.
        Freecoinsdown();
        Buycoinsdown();
    }

    /// <summary>
    /// Resizes every child GUI texture from its 1280x720 design size to the current screen width.
    /// Every child of these groups must have a GUITexture.
    /// </summary>
    void Guicale()
    {

        foreach (Transform child in Menugroup) {
            // buttoncalculations sets widthDivisor and heightDivisor from the child's design size.
            // Width and height are then Screen.width divided by those values.
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            // Both sizes divide Screen.width, so they scale with width alone, and the pixelInset
            // offset is reset to 0, 0.
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in Userlvlgroup) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in Createlvlgroup) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in Createlvl2group) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in downloadlvlgroup) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in newlvlgroup1) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in newlvlgroup2) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in newlvlgroup3) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in newlvlgroup4) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in Levelsgroup) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in Levelsdrag) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in Upgradegroup) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in bikeupgrade) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
        foreach (Transform child in helmetupgrade) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }

        foreach (Transform child in packupgrade) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }

        foreach (Transform child in paintsupgrade) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }

        foreach (Transform child in jacketupgrade) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }

        foreach (Transform child in Settingsgroup) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }

        foreach (Transform child in Buycoinsgroup) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }

        foreach (Transform child in Freecoinsgroup) {
            Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width, child.guiTexture.pixelInset.height, 1280, 720);
            child.guiTexture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthDivisor, Screen.width / Guitexscale.heightDivisor);
        }
    }

    void Resetbutton()
    {
        // Idle shop state: the "Available" face and an empty price. It runs 1.5 s after each
        // category button click.
        Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
        Cost.text = string.Empty;
    }




    /// <summary>
    /// First-run defaults. Level 1 is unlocked, 0 coins, and each unlock string is 9 chars with
    /// only item 1 owned.
    /// </summary>
    void Checkgameenums()
    {
        // Each key is written only when it is missing, so running this on every Start never
        // overwrites saved progress.
        if (!PlayerPrefs.HasKey(gameEnum.Score)) {
            PlayerPrefs.SetInt(gameEnum.Score, 0);
        }
        if (!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked)) {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        }
        // The keys are the same on each pass, so only the first pass can write them.
        for (int i = 0; i < 9; i++) {
            if (!PlayerPrefs.HasKey(gameEnum.Bikesunlocked)) {
                PlayerPrefs.SetString(gameEnum.Bikesunlocked, "100000000");
            }
            if (!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked)) {
                PlayerPrefs.SetString(gameEnum.Helmetsunlocked, "100000000");
            }
            if (!PlayerPrefs.HasKey(gameEnum.Packsunlocked)) {
                PlayerPrefs.SetString(gameEnum.Packsunlocked, "100000000");
            }

            if (!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked)) {
                PlayerPrefs.SetString(gameEnum.Jerseyunlocked, "100000000");
            }

            if (!PlayerPrefs.HasKey(gameEnum.Trouserunlocked)) {
                PlayerPrefs.SetString(gameEnum.Trouserunlocked, "100000000");
            }
        }
        if (!PlayerPrefs.HasKey(gameEnum.Earnedcash)) {
            PlayerPrefs.SetInt(gameEnum.Earnedcash, 0);
        }
        // The free-coin and purchase flags are stored as the strings "false" and "true", not as
        // ints.
        if (!PlayerPrefs.HasKey(gameEnum.Likeus)) {
            PlayerPrefs.SetString(gameEnum.Likeus, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Share)) {
            PlayerPrefs.SetString(gameEnum.Share, "false");
        }

        if (!PlayerPrefs.HasKey(gameEnum.Download)) {
            PlayerPrefs.SetString(gameEnum.Download, "false");
        }

        if (!PlayerPrefs.HasKey(gameEnum.Booster)) {
            PlayerPrefs.SetString(gameEnum.Booster, "false");
        }

        if (!PlayerPrefs.HasKey(gameEnum.Pro)) {
            PlayerPrefs.SetString(gameEnum.Pro, "false");
        }

        if (!PlayerPrefs.HasKey(gameEnum.Super)) {
            PlayerPrefs.SetString(gameEnum.Super, "false");
        }

        if (!PlayerPrefs.HasKey(gameEnum.Mega)) {
            PlayerPrefs.SetString(gameEnum.Mega, "false");
        }



    }

    /// <summary>
    /// Spends coins and marks item Upgradenumber as owned in that category's unlock string. If
    /// there aren't enough coins it only writes "NO CASH". Upgradenumber is 1-based, so item 2 sets
    /// char index 1.
    /// </summary>
    void Checkstatus(int Upgradenumber, int upgradecost, string nameofupgrade)
    {
        // A price equal to the balance is allowed and leaves 0 coins. For example, 1000 coins
        // buying a 1000 helmet leaves 0.
        if (upgradecost <= PlayerPrefs.GetInt(gameEnum.Earnedcash)) {
            // Set before the charge, so the remaining passes of clickcontrol's slot loop skip Buy.
            ispurchased = true;
            print("num and cost" + Upgradenumber + " " + upgradecost + "name " + Upgradename);
            // Example: with 30000 coins, Bike3 at 25000 leaves 5000. With 5000 coins the purchase
            // fails and the label reads "NO CASH".
            PlayerPrefs.SetInt(gameEnum.Earnedcash, PlayerPrefs.GetInt(gameEnum.Earnedcash) - upgradecost);
            Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
            if (nameofupgrade == "Bike") {
                string unlockme = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
                char[] mychar = unlockme.ToCharArray();
                // Only the purchased slot's char changes, and the other items keep their flags.
                mychar[Upgradenumber - 1] = '1';
                // Example: buying Bike3 turns "100000000" into "101000000".
                unlockme = new string(mychar);
                PlayerPrefs.SetString(gameEnum.Bikesunlocked, unlockme);
                // The bought bike becomes the selection at once.
                countbike = Upgradenumber;
                biketexturechange.isbikeclicked = true;
                print("In bike");
            }
            if (nameofupgrade == "Helmet") {
                string unlockme = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
                char[] mychar = unlockme.ToCharArray();
                mychar[Upgradenumber - 1] = '1';
                unlockme = new string(mychar);
                PlayerPrefs.SetString(gameEnum.Helmetsunlocked, unlockme);
                counthelmet = Upgradenumber;
                // Changehelmettexture reads the counthelmet just set, so the rider wears the
                // bought helmet.
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
                print("In Helmet");
            }
            if (nameofupgrade == "Jersey") {
                string unlockme = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
                char[] mychar = unlockme.ToCharArray();
                mychar[Upgradenumber - 1] = '1';
                unlockme = new string(mychar);
                PlayerPrefs.SetString(gameEnum.Jerseyunlocked, unlockme);
                countjersey = Upgradenumber;
                // The jersey texture switches to the bought item, read from the countjersey just
                // set.
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
                print("In Jersey");
            }
            if (nameofupgrade == "Pack") {
                string unlockme = PlayerPrefs.GetString(gameEnum.Packsunlocked);
                char[] mychar = unlockme.ToCharArray();
                mychar[Upgradenumber - 1] = '1';
                unlockme = new string(mychar);
                PlayerPrefs.SetString(gameEnum.Packsunlocked, unlockme);
                countpack = Upgradenumber;
                // The pack texture switches to the bought item, read from the countpack just set.
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
                print("In Pack");
            }
            // Paint purchases write the Trouserunlocked string and set countpaint.
            if (nameofupgrade == "Trouser") {
                string unlockme = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
                char[] mychar = unlockme.ToCharArray();
                mychar[Upgradenumber - 1] = '1';
                unlockme = new string(mychar);
                PlayerPrefs.SetString(gameEnum.Trouserunlocked, unlockme);
                countpaint = Upgradenumber;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
                print("" + unlockme + " " + unlockme + "num " + Upgradenumber);

                print("In Trouser");
            }

            // After a purchase, the price label and Buy face go back to idle.
            Cost.text = string.Empty;
            Buy.guiTexture.texture = Resources.Load("Available") as Texture2D;
            // Refreshes the slot fades so the new item shows at full alpha, then clears the
            // pending item number so the Buy button stops working until another locked item is
            // clicked.
            Checklocks();
            checkstatusnumber = 0;
        } else {
            // Overwrites the price label. The next Buy click skips the parse and reuses the stored
            // costupgrade.
            Cost.text = "NO CASH";
        }
    }


    /// <summary>
    /// Greys out locked levels and items (alpha 0.3) and shows unlocked ones at full alpha. Items
    /// only count as locked when their char is '0', so any other char shows as owned.
    /// </summary>
    void Checklocks()
    {

        for (int i = 0; i < 13; i++) {
            // Example: with LevelsUnlocked at 4, Level1 to Level4 fade to 1 and Level5 to Level13
            // fade to 0.3.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= (i + 1)) {
                iTween.FadeTo(GameObject.Find("Level" + (i + 1)).gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));

            } else {
                iTween.FadeTo(GameObject.Find("Level" + (i + 1)).gameObject, iTween.Hash("alpha", 0.3, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            }
        }
        for (int i = 0; i < 9; i++) {
            // The strings are read again on every pass, and each must be at least 9 chars long or
            // indexing throws.
            string bikeunlock = PlayerPrefs.GetString(gameEnum.Bikesunlocked).ToString();
            string helmeunlock = PlayerPrefs.GetString(gameEnum.Helmetsunlocked).ToString();
            string packunlock = PlayerPrefs.GetString(gameEnum.Packsunlocked).ToString();
            string jerseyunlock = PlayerPrefs.GetString(gameEnum.Jerseyunlocked).ToString();
            string trouserunlock = PlayerPrefs.GetString(gameEnum.Trouserunlocked).ToString();
            char check1 = bikeunlock[i];
            char check2 = helmeunlock[i];
            char check3 = packunlock[i];
            char check4 = jerseyunlock[i];
            char check5 = trouserunlock[i];

            // Bike slot i fades by its char: 0.3 for '0', full alpha otherwise. The next four
            // checks apply the same rule to helmets, packs, jackets and paints.
            if (check1 == '0') {
                iTween.FadeTo(GameObject.Find("Bike" + (i + 1)).gameObject, iTween.Hash("alpha", 0.3, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            } else {
                iTween.FadeTo(GameObject.Find("Bike" + (i + 1)).gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));

            }
            if (check2 == '0') {
                iTween.FadeTo(GameObject.Find("Helmet" + (i + 1)).gameObject, iTween.Hash("alpha", 0.3, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            } else {
                iTween.FadeTo(GameObject.Find("Helmet" + (i + 1)).gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            }
            if (check3 == '0') {
                iTween.FadeTo(GameObject.Find("Pack" + (i + 1)).gameObject, iTween.Hash("alpha", 0.3, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            } else {
                iTween.FadeTo(GameObject.Find("Pack" + (i + 1)).gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            }
            if (check4 == '0') {
                iTween.FadeTo(GameObject.Find("Jacket" + (i + 1)).gameObject, iTween.Hash("alpha", 0.3, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            } else {
                iTween.FadeTo(GameObject.Find("Jacket" + (i + 1)).gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            }
            if (check5 == '0') {
                iTween.FadeTo(GameObject.Find("Paint" + (i + 1)).gameObject, iTween.Hash("alpha", 0.3, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            } else {
                iTween.FadeTo(GameObject.Find("Paint" + (i + 1)).gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
            }
        }
    }
}
