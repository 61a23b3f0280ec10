/*
 * Runs one play session of a level. On start it spawns the chosen bike and rider at the level
 * start or at the checkpoint, points the follow camera at the bike, loads effects and sounds from
 * Resources and starts the background music. Each frame it derives the elapsed time and shows
 * coins and time until the game ends. Other scripts reach it through the static _manager to end
 * the level, die, pause or toggle sound; the end paths stop the bike, play effects and, after an
 * Invoke delay, load the LevelComplete or LevelFail scene. StaticVariables carries the checkpoint
 * time and coins across reloads of this scene.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	/// <summary>
	/// Static handle for other scripts; OnEnable fills it only when it is empty, and OnDisable
	/// clears it.
	/// </summary>
	public static GameManager _manager;
	public Transform _playerPos;
	public GameObject _player;
	SmoothFollowCamera _camera;
	public MotorCycleControll _motorCycle;
	public float MaxCamDis;
	public float MinCamDis;
	public GUITexture _gameOver;
	public GameObject _bullet;
	public GameObject _pauseScreen;
	public GameObject _bloodEffect;
	public GameObject _largeBloodParticle;
	public GameObject _Controlls;
	public GameObject _coinCollectParticle;
	private Transform _characterPos;
	private float startTime;
	private GUIText coinsText;
    private GUIText timeText;
	private bool gamePaused;
	private int tempCoinAnim;
	public GameStates _gameState;
	public Transform _respawnPos;
	
	public AudioClip _collectSound;
	public AudioClip _shootSound;
	public AudioClip _checkPointSound;
	public AudioClip _deadSound;
	public AudioClip _backgroundSound;
	public AudioClip levelFailSound;
	public AudioClip _levelendSound;
	public AudioClip _bikeIdle;
	public AudioClip _bikeFast;
	public GameObject QuitPopUp;
	public GameObject introPopUp;
	private void OnEnable()
	{
		if(_manager==null)
		{
			_manager=this;
		}
	}
	
	void OnDisable()
	{
		if(_manager!=null)
		{
			_manager=null;
		}

		// Restores the time scale on teardown so a pause, quit or intro popup that set it to zero
		// does not leave the next scene frozen.
		Time.timeScale=1f;
	}
	
	
	// Use this for initialization
	void Start () {
	
		
		// With no Is_GameNew key yet (first play), the intro popup freezes time until
		// OnCloseIntroPopUp sets it back to 1.
		if(!PlayerPrefs.HasKey(MyGameprefs.Is_GameNew))
		{
			if(introPopUp!=null)
			{
				StaticVariables.soundPlaying=true;
				introPopUp.SetActive(true);
				Time.timeScale=0;
			}
		}
		else
		{
			if(introPopUp!=null)
			introPopUp.SetActive(false);
		}
		QuitPopUp=GameObject.FindGameObjectWithTag("ExitPopUp").gameObject;
		QuitPopUp.transform.parent=null;
		_respawnPos=GameObject.Find("RespawnPos").transform;
		// After a checkpoint the player respawns at RespawnPos and keeps the carried tempGameTime;
		// otherwise the run starts at _playerPos with the carried time cleared.
		if(StaticVariables.checkPointCrossed)
		{
		SpawnPlayer(_respawnPos.position);
		}
		else
		{
		SpawnPlayer(_playerPos.position);
		StaticVariables.tempGameTime=0;
		}
		_camera=Camera.main.transform.GetComponent<SmoothFollowCamera>();
		_bullet=Resources.Load("GhostRideParticle/Bullet") as GameObject;

		startTime=Time.time;
		// Coins saved at a death after a checkpoint carry into the restarted run; the zombie count
		// always restarts at zero.
		StaticVariables.coinCount=0+StaticVariables.coinTempCount;
		StaticVariables.zombieCount=0;
		// The camera follows the "target" child under the bike's "body", so SpawnPlayer must
		// already have set _motorCycle.
		_camera.target=_motorCycle.transform.FindChild("body").transform.FindChild("target").transform;
		// The bike moves on its own until GameStart turns this off.
		_motorCycle.AutoMaticMove=true;
		coinsText=GameObject.Find("CoinText").GetComponent<GUIText>();
        timeText=GameObject.Find("TimeText").GetComponent<GUIText>();
		_pauseScreen=GameObject.Find("LevelPause");
		_Controlls=GameObject.Find("Controls");
		_pauseScreen.SetActive(false);
		GameObject go=Resources.Load("GhostRideParticle/circle") as GameObject;
		
		_bloodEffect=GameObject.FindGameObjectWithTag("Blood");
		_largeBloodParticle=Resources.Load("GhostRideParticle/LargeBlood") as GameObject;
		_coinCollectParticle=Resources.Load("GhostRideParticle/CoinCollect") as GameObject;
		_bloodEffect.SetActive(false);

		// Overrides whatever value the inspector held.
		MaxCamDis=10f;
		_gameState=GameStates.GameStarted;
		
		_collectSound=Resources.Load("GhostRideParticle/CoinCollectSound") as AudioClip; 
		_shootSound=Resources.Load("GhostRideParticle/ShootSound") as AudioClip; 
		_checkPointSound=Resources.Load("GhostRideParticle/CheckPointSound") as AudioClip; 
		_deadSound=Resources.Load("GhostRideParticle/deadSound") as AudioClip; 
		_backgroundSound=Resources.Load("GhostRideParticle/BGSound") as AudioClip; 
		levelFailSound=Resources.Load("GhostRideParticle/levelFail") as AudioClip; 
		_levelendSound=Resources.Load("GhostRideParticle/levelendSound") as AudioClip; 
		_bikeIdle=Resources.Load("GhostRideParticle/bikeIdleInPlayArea") as AudioClip; 
		_bikeFast=Resources.Load("GhostRideParticle/bikeAccelarationInPlayArea") as AudioClip; 

		QuitPopUp.SetActive(false);
		TrackingNew();
		IntegerAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
		AudioListener.volume=StaticVariables.volume;
		// SendMessage calls ChangeSound on the object named "AudioSource", which swaps in the
		// background clip and plays it.
		GameObject.Find("AudioSource").SendMessage("ChangeSound",_backgroundSound);
	}
	public void OnCloseIntroPopUp()
	{
		Time.timeScale=1;
		introPopUp.SetActive(false);
	}
	void TrackingNew()
	{
		// Sends each theme and level event once: the PlayerPrefs flag keyed by theme prefix and
		// one-based level number blocks repeats, e.g. levelNumber 0 in the city theme uses key
		// SC1LV1.
		if(StaticVariables.currentTheme==(int)ThemeNumber.CITY_THEME && PlayerPrefs.GetInt("SC1LV"+(StaticVariables.levelNumber+1),0)==0)
		{
		Analytics.gua.sendEventHit("InGameUnique","SC1LV"+(StaticVariables.levelNumber+1));
			
		PlayerPrefs.SetInt("SC1LV"+(StaticVariables.levelNumber+1),1);
		Debug.Log("done tracking for SC1 level No="+(StaticVariables.levelNumber+1));
		}
		if(StaticVariables.currentTheme==(int)ThemeNumber.DESERT_THEME && PlayerPrefs.GetInt("SC2LV"+(StaticVariables.levelNumber+1),0)==0)
		{
		Analytics.gua.sendEventHit("InGameUnique","SC2LV"+(StaticVariables.levelNumber+1));
			
		PlayerPrefs.SetInt("SC2LV"+(StaticVariables.levelNumber+1),1);
		Debug.Log("done tracking for SC2 level No="+(StaticVariables.levelNumber+1));
		}
		if(StaticVariables.currentTheme==(int)ThemeNumber.FOREST_THEME && PlayerPrefs.GetInt("SC3LV"+(StaticVariables.levelNumber+1),0)==0)
		{
		Analytics.gua.sendEventHit("InGameUnique","SC3LV"+(StaticVariables.levelNumber+1));
			
		PlayerPrefs.SetInt("SC3LV"+(StaticVariables.levelNumber+1),1);
		Debug.Log("done tracking for SC3 level No="+(StaticVariables.levelNumber+1));
		}


	}
	//Spawn Player at Position
	void SpawnPlayer(Vector3 _pos)
	{
		// Asset names are one-based, so bikeNumber 0 loads Bike1 and characterNumber 2 loads
		// Character3.
		_player=Resources.Load("GhostRideBikes/Bike"+(StaticVariables.bikeNumber+1)) as GameObject;
		GameObject go=Instantiate(_player,_pos,Quaternion.identity) as GameObject;
		_motorCycle=go.GetComponent<MotorCycleControll>();
		_player=Resources.Load("GhostRideCharacters/Character"+(StaticVariables.characterNumber+1)) as GameObject;
		// The seat slot is indexed by characterNumber, so the bike prefab needs a
		// _characterPositions entry for every character index.
		_characterPos=_motorCycle._characterPositions[StaticVariables.characterNumber].transform;
		go=Instantiate(_player,_characterPos.position,_characterPos.rotation) as GameObject;
		go.transform.parent=_characterPos;
		// Zero local position and unit scale seat the rider exactly on the slot whatever the
		// slot's own transform.
		go.transform.localPosition=Vector3.zero;
		go.transform.localScale=new Vector3(1,1,1);
		_motorCycle._character=go.gameObject;
	}
	public void OnNOQUIT()
	{
		Time.timeScale=1;
		QuitPopUp.SetActive(false);
	}
	public void ShowQuitPopUp()
	{
			// Time scale zero freezes play while the quit popup is up; OnNOQUIT sets it back to 1.
			Time.timeScale=0;
			QuitPopUp.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
		// The L key jumps straight to level completion.
		if(Input.GetKeyDown(KeyCode.L))
			LevelComplete();
		// Whole seconds since Start plus time carried from a checkpoint: 37.8 s elapsed with 20
		// carried gives 57. Time.time follows the time scale, so pauses stop the clock.
		float t=Mathf.Floor((Time.time-startTime));
		StaticVariables.gameTime=Mathf.Floor(t+StaticVariables.tempGameTime);
		// Once GameOver sets GameEnd the labels freeze at their last values.
		if(_gameState!=GameStates.GameEnd)
		{
		coinsText.text=StaticVariables.coinCount.ToString();
        timeText.text=SetTimerFormat(StaticVariables.gameTime);
		}
	}
	private string SetTimerFormat(float _time)
	{
		
		// For example 125 seconds gives 2 minutes and 5 seconds, shown as 2:05.
		float _mins=Mathf.Floor(_time/60);
		float _secs=Mathf.Floor(_time%60);
		return string.Format("{0:0}:{1:00}",_mins,_secs);
	}
	public void EndLevel()
	{
		AudioSource.PlayClipAtPoint(_levelendSound,Vector3.zero);
		
		// endTarget takes the current target's pose, so the camera holds that view instead of
		// following the bike on.
		_camera.endLevel=true;
		_camera.endTarget.position=_camera.target.position;
		_camera.endTarget.rotation=_camera.target.rotation;
		_camera.target=_camera.endTarget;
		
	}
	public void StopBIke()
	{
		// Kinematic bodies halt the bike in place; LevelComplete, invoked three seconds later,
		// turns physics back on before loading the scene.
		_motorCycle.body.rigidbody.isKinematic=true;
		_motorCycle.frontWheel.rigidbody.isKinematic=true;
		_motorCycle.rearWheel.rigidbody.isKinematic=true;
		_motorCycle.isControllable=false;
		Invoke("LevelComplete",3f);
		
	}
	private void LevelComplete()
	{
		_motorCycle.body.rigidbody.isKinematic=false;
		_motorCycle.frontWheel.rigidbody.isKinematic=false;
		_motorCycle.rearWheel.rigidbody.isKinematic=false;
		Application.LoadLevel("LevelComplete");
	}
	public void GameOver()
	{
		
		_gameState=GameStates.GameEnd;
		AudioSource.PlayClipAtPoint(_deadSound,Vector3.zero);
		// Time and coins are stored only while the carried values are still zero, so only the
		// first death after a checkpoint records them; e.g. dying at 45 s stores 45, and the
		// respawned run counts on from there.
		if(StaticVariables.tempGameTime==0 && StaticVariables.checkPointCrossed)
		{
			StaticVariables.tempGameTime=StaticVariables.gameTime;
		}
		_motorCycle.Dead();
		if(StaticVariables.checkPointCrossed && StaticVariables.coinTempCount==0)
		{
			StaticVariables.coinTempCount=StaticVariables.coinCount;
		}
		_bloodEffect.SetActive(true);
		_camera.lookAtTarget=false;
		_camera.dontLook=true;
		// The blood effect appears one unit toward negative z from the bike body.
		Instantiate(_largeBloodParticle,_motorCycle.body.transform.position+new Vector3(0,0,-1),Quaternion.identity);
		// Shoves the camera one unit along x with an elastic ease for a short shake.
		iTween.MoveAdd(_camera.transform.gameObject,iTween.Hash("x",1f,"easeType",iTween.EaseType.easeOutElastic,"time",0.5f));
		_motorCycle.isControllable=false;
		_motorCycle.throttleTexture.enabled=false;
		_motorCycle.brakeTexture.enabled=false;
		Invoke("LevelFail",1.5f);
		
	}
	public void LevelFail()
	{
		// The scene change is not immediate, so the ad and the fail sound below still run in this
		// call.
		Application.LoadLevel("LevelFail");
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		GameObject.Find("AudioSource").SendMessage("ChangeSound",levelFailSound);
	}
	public void OnPauseClick()
	{
		// Toggles: pausing shows the pause screen, hides the controls and freezes time; the second
		// click undoes all three.
		if(!gamePaused)
		{
			gamePaused=true;
			_pauseScreen.SetActive(true);
			_Controlls.SetActive(false);
			Time.timeScale=0;
			
		}
		else
		{
			gamePaused=false;
			_pauseScreen.SetActive(false);
			_Controlls.SetActive(true);
			Time.timeScale=1;
		}
		
	}
	
	public void OnSoundClick()
	{
		// The controller textures' SoundOn and SoundOff set AudioListener.volume with the stored
		// volume.
		if(!StaticVariables.soundPlaying)
		{
			StaticVariables.soundPlaying=true;
			StaticVariables.volume=1;
			_motorCycle._controllerTexture.SoundOn();
		}
		else
		{
			StaticVariables.soundPlaying=false;
			StaticVariables.volume=0;
			_motorCycle._controllerTexture.SoundOff();
		}
	}
	public void OnUnPauseClick()
	{
		// Restores only the time scale; gamePaused and the pause screen keep their current state.
		Time.timeScale=1;
	}
	void Reload()
	{
		Application.LoadLevel("LoadingScene");
	}
	/// <summary>
	/// Hands control to the player: the camera starts looking at its target, automatic movement
	/// stops and the body's velocity is zeroed.
	/// </summary>
	public void GameStart()
	{
		_camera.lookAtTarget=true;
		_motorCycle.AutoMaticMove=false;
		_motorCycle.body.rigidbody.velocity=Vector3.zero;
	}
	public void CoinCollected(Vector3 Pos)
	{
		Instantiate(_coinCollectParticle,Pos,Quaternion.identity);
	}
}
