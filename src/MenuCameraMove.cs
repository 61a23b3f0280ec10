/*
 * Runs the main menu. The camera follows the CamPath iTween path for five seconds while facing
 * _target, and then OnCompleteTween slides the title and buttons into view; a tap skips straight
 * to that point. Start also loads saved progress into StaticVariables and sets menuLoaded, which
 * LoadLevel checks before choosing a scene. PlayClicked fades the camera out and loads
 * LevelSelection half a second later, and the rate popup handlers hide RatePop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Analytics;

public class MenuCameraMove : MonoBehaviour{
		
	public Transform _path;
	public bool lookAtPlayer=false;
	public bool forMobile=false;
	public Transform _target;
	public GameObject _title;
	public GameObject _title3D;
	public GameObject _play;
	public GameObject _setting;
	public GameObject _Demo;
	public GameObject _moreGames;
	public GameObject _character;
	public GameObject _bikes;
	private float _insertX;
	private float _insertY;
	public GameObject _soundEffects;
	static string clickedGUI;
	public AudioClip _menuSound;
		
	public static bool Is_GameOpen=true; 
	
	int RateCome;
	public GameObject RatePop;
	public GameObject CloseBtn;
	string MenuRate;
	
	// Use this for initialization
	void Start ()
	{
	    RatePop.SetActive(false);

        CloseBtn.gameObject.SetActive(false);
	
		// On first run both rate keys are created with the string false, so later reads find a
		// value.
		if(!PlayerPrefs.HasKey(StaticVariables.Is_RateDone))
		{
			PlayerPrefs.SetString(StaticVariables.Is_RateDone,"false");	
		}
		if(!PlayerPrefs.HasKey(StaticVariables.Is_RateRand))
		{
			PlayerPrefs.SetString(StaticVariables.Is_RateRand, "false");	
		}

		// Needs an object named AudioSource in the scene; otherwise GameObject.Find returns null
		// and this line throws.
		GameObject.Find("AudioSource").SendMessage ("ChangeSound", _menuSound);

		lookAtPlayer=true;

		iTween.MoveTo(this.gameObject, iTween.Hash ("path", iTweenPath.GetPath ("CamPath"), "time", 5, "easeType", iTween.EaseType.linear, "oncomplete", "OnCompleteTween"));

		StaticVariables .menuLoaded=true;
		StaticVariables.LoadProgress();
		AudioListener.volume=StaticVariables.volume;
		
		IntegerAdsManager.Instance.ShowPopupAd(GameState.MENU);
		
		IntegerAdsManager.Instance.ShowAd(GameState.MENU);
		


		 // Forced to true here, so Update always takes the touch branch.
		 forMobile = true;
	    
	    
	    // The StartMenu flag makes this tracking event fire once, until PlayerPrefs are cleared.
	    if (PlayerPrefs.GetInt("StartMenu",0)==0)
        {
            gua.sendEventHit("StartUnique", "StartMenu", null, -1);
            PlayerPrefs.SetInt("StartMenu", 1);
	     Debug.Log ("done tracking for StartMenu=");
        }
		
	}

    /// <summary>
    /// Shows RatePop after one second, and CloseBtn two seconds after that.
    /// </summary>
    IEnumerator ShowPopUp()
    {
        yield return new WaitForSeconds(1);

        RatePop.gameObject.SetActive(true);

        yield return new WaitForSeconds(2);

        CloseBtn.gameObject.SetActive(true);
    }
    
    void OnCompleteTween()
	{
		// Delays from 0 to 0.9 seconds make the title, 3D title, play button and bottom row arrive
		// one after another.
		iTween.MoveTo(_title,iTween.Hash("y",0.42f,"time",0.6f,"delay",0,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_title3D,iTween.Hash("y",0.38f,"time",0.6f,"delay",0.3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_play,iTween.Hash("y",0.2f,"time",0.6f,"delay",0.4f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_character,iTween.Hash("y",0.045f,"time",0.6f,"delay",0.6f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_bikes,iTween.Hash("y",0.045f,"time",0.6f,"delay",0.7f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_setting,iTween.Hash("y",0.045f,"time",0.6f,"delay",0.8f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_moreGames,iTween.Hash("y",0.045f,"time",0.6f,"delay",0.9f,"easetype",iTween.EaseType.linear));
		_soundEffects.SetActive(true);
		// After and After1 call each other, so the sound effects object loops: on for 5 seconds,
		// off for 1. A later tap restarts the loop rather than starting a second one.
		CancelInvoke("After");
		CancelInvoke("After1");
		Invoke("After",5);	
	}
	
	
	void After()
	{
		_soundEffects.SetActive(false);
		Invoke("After1",1);
	}
	
	void After1()
	{
		_soundEffects.SetActive(true);
		Invoke("After",5);
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		transform.LookAt(_target.position);
		
		if(forMobile)
		{
			for(int i = 0; i < Input.touchCount; i++)
			{
				if(Input.GetTouch(i).phase==TouchPhase.Began)
				{
					iTween.Stop(this.gameObject);
					// Skipping the intro jumps to path point 2, so CamPath needs at least three
					// nodes, and then runs the same layout as a finished tween.
					transform.position=iTweenPath.GetPath ("CamPath")[2];
					OnCompleteTween();				
				}
			}
		}
		else
		{
		
			if(Input.GetMouseButtonDown(0))
			{
				iTween.Stop(this.gameObject);
				transform.position=iTweenPath.GetPath ("CamPath")[2];
				OnCompleteTween();		
			}
		}
	}
	
	public void PlayClicked()
	{
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(iTween.Hash("amount", 1));
		
		iTween.MoveTo(_title,iTween.Hash("y",1.42f,"time",1));
		iTween.MoveTo(_title3D,iTween.Hash("y",2.38f,"time",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_play,iTween.Hash("x",-0.775f,"time",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_setting,iTween.Hash("y",-0.48f,"time",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_moreGames,iTween.Hash("y",-0.48f,"time",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_character,iTween.Hash("y",-0.48f,"time",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(_bikes,iTween.Hash("y",-0.48f,"time",1,"easetype",iTween.EaseType.linear));
		
		// The 0.5 second wait lets the fade and slide-out start before the scene changes.
		Invoke ("ThemeSelection",0.5f);

	}

	void ThemeSelection()
	{
		Application.LoadLevel("LevelSelection");
	}
		
	public void OnLaterClick()
    {
		LevelComplete.Is_Rate = false;
		LevelComplete.canNotshowPopUp = true;
		
		RatePop.SetActive(false);

        Debug.Log("Later Clicked");
    }
     
	public void RateClick()
	{
		LevelComplete.canNotshowPopUp = true;
		PlayerPrefs.SetString("PopUpShown", "true");
        LevelComplete.Is_Rate = false;
		
        RatePop.gameObject.SetActive(false);

        Debug.Log("Rate Clicked");

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ridegame&hl=en");
	}
	
	public void CancelClick()
    {
        // Only hides the popup; the LevelComplete flags stay as they were.
        RatePop.gameObject.SetActive(false);

        Debug.Log("Cancel Clicked");
    }
	
}
