using UnityEngine;

public class NewLvlComplete : MonoBehaviour {
	public GUISkin GuiSkinStyle,GuiSkinStyle2,GuiSkinStyle3;

	public GUITexture Board;
	public GUITexture home,share,createNewlevel,Next,reply, moregames;
	private int ShowCount=0;
	private bool nowclick=false;
	private float timebonus;
	private float cashtoassign;
	void Start () {
		Time.timeScale=1;
		nowclick=false;
		GuiSkinStyle.box.fontSize=Screen.width/40;
		GuiSkinStyle2.box.fontSize=Screen.width/40;
		GuiSkinStyle3.box.fontSize=Screen.width/50;


		iTween.MoveTo(share.gameObject, iTween.Hash( "x",0.4, "y",0.18, "time",0.5,"delay",0.8, "easetype","easeOutExpo"));
		iTween.MoveTo(createNewlevel.gameObject, iTween.Hash( "x",0.73, "y",0.08, "time",0.5,"delay",0.9, "easetype","easeOutExpo"));
		

		iTween.MoveTo(Next.gameObject, iTween.Hash( "x",0.79,"y",0.59, "time",0.5,"delay",0.9, "easetype","easeOutExpo"));
		iTween.MoveTo(reply.gameObject, iTween.Hash( "x",0.79,"y",0.41, "time",0.5,"delay",0.95, "easetype","easeOutExpo"));
		iTween.MoveTo(moregames.gameObject, iTween.Hash( "x",0.8,"y",0.22, "time",0.5,"delay",1, "easetype","easeOutExpo"));
		iTween.MoveTo(home.gameObject, iTween.Hash( "x",0.13,"y",0.85, "time",0.5,"delay",0.9, "easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find ("watchvideo"), iTween.Hash( "y",0.07, "time",0.5,"delay",0.85, "easetype","easeOutExpo"));
		Invoke("ShowNextScoreLine",0.5f);
		
		Invoke("EnableClicks",1f);
		
		if(Leveltarget.Timetoassign >= Mathf.Abs(Leveltarget.roundedRestSeconds))
		{
			timebonus = 3000f;
		}
		else
		{
			timebonus= 1000f;
			
		}
		cashtoassign = PlayerPrefs.GetInt(gameEnum.Earnedcash) + (Leveltarget.Scoretoassign+(Motorcycle_Controller.score*10)+timebonus)/2f;
		PlayerPrefs.SetInt(gameEnum.Earnedcash,Mathf.FloorToInt(cashtoassign));
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= Menu.Levelnumber)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);

		}
		triggercheck.savepos = Vector3.zero;
		Leveltarget.isreset = true;

		Invoke ("ShowAds", 2);

 	}



	

	void ShowAds(){
		 IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}

	void EnableClicks()
	{
		nowclick=true;
	}
	void Update()
	{
				if(Input.GetMouseButtonDown(0) && nowclick)
				{
			clickcontrol(Input.mousePosition);
		}
	}
		void clickcontrol(Vector2 pos)
		{

		if(GameObject.Find ("Next").guiTexture.GetScreenRect().Contains(pos))
		{
			Menu.islevelcomplete = true;
			loading.levelname="Menu";
			Application.LoadLevel("Loading");
		
		
		}
		if(GameObject.Find ("watchvideo").guiTexture.GetScreenRect().Contains(pos))
		{
			#if UNITY_IPHONE
			RvAdvert ads=GameObject.Find ("_Scripts").GetComponent<RvAdvert>();
			
			if(ads.show=="None")
			{
				PlayerPrefs.SetInt(gameEnum.Pleasewaitfortheadtoload,1);
				
			}
			else if(ads.show=="Chartboost")
			{
				PlayerPrefs.SetInt(gameEnum.CBAds,1);
				
			}
			else
			{
				PlayerPrefs.SetInt(gameEnum.RVVideoCount, 1);	
			}

			ads.rvvideo();
			
			#endif
		}
		if(GameObject.Find ("Home").guiTexture.GetScreenRect().Contains(pos))
		{
			
			loading.levelname="Menu";
			Application.LoadLevel("Loading");
			
			
		}
		if(GameObject.Find ("Replay").guiTexture.GetScreenRect().Contains(pos))
		{
			Leveltarget.isreset=true;
			Application.LoadLevel ("LEVEL"+Menu.Levelnumber);

		}
		if(GameObject.Find ("Fb").guiTexture.GetScreenRect().Contains(pos))
		{

		}
		if (GameObject.Find ("Createnew").guiTexture.GetScreenRect().Contains(pos))
		{

			loading.levelname="Menu";
			Application.LoadLevel("Loading");
			Menu.Iscreatenew=true;
			NewLvlCompleteUsercreating.prevScene="NormalLevelCompleted";
		}
		}

	void ShowNextScoreLine()
	{
	
		print("on complete");
		
		if(ShowCount<6)
		{

			Invoke("ShowNextScoreLine",0.15f);
			ShowCount++;
		}
	}
	void OnGUI()
	{
		
		GUI.skin=GuiSkinStyle; 
		if(ShowCount>=1)
		{
			GUI.Box(new Rect((Screen.width)/3.1f,(Screen.height)/3.2f,(Screen.width)/2.8f,(Screen.height)/12),"Level Score                   "+Leveltarget.Scoretoassign.ToString());

		}
		if(ShowCount>=2)
		{
			GUI.Box(new Rect((Screen.width)/3.1f,(Screen.height)/2.45f,(Screen.width)/2.8f,(Screen.height)/12),"Flip  Score                    "+(Motorcycle_Controller.score*10).ToString());
			
		}
		if(ShowCount>=3)
		{

			GUI.Box(new Rect((Screen.width)/3.1f,(Screen.height)/1.98f,(Screen.width)/2.8f,(Screen.height)/12),"Time  Bonus                   "+timebonus);
			
		}
		if(ShowCount>=4)
		{
			GUI.skin=GuiSkinStyle2;
			
			
			GUI.Box(new Rect((Screen.width)/3.1f,(Screen.height)/1.65f,(Screen.width)/2.8f,(Screen.height)/12),"Total Score                  "+(Leveltarget.Scoretoassign+(Motorcycle_Controller.score*10)+timebonus));
		}

		if(ShowCount>=5)
		{
			GUI.skin=GuiSkinStyle3;
			GUI.Box(new Rect((Screen.width)/1.4f,(Screen.height)/11f,(Screen.width)/5f,(Screen.height)/12),"$"+PlayerPrefs.GetInt(gameEnum.Earnedcash));
		}
	}
		
		
}
