/*
 * Animates the pause menu in each time it is shown. On disable it records each button's current
 * height and parks it off-screen, home and sound below and replay and more-games above. On the
 * next enable it tweens them back to the recorded heights and fades the background in, ignoring
 * the zero time scale the pause sets. The first enable only sets firstTime, since nothing has been
 * recorded yet.
 */
using UnityEngine;

public class LevelPause : MonoBehaviour {
	public GameObject _home;
	public GameObject _replay;
	public GameObject _moregames;
	public GameObject _sound;
	public GameObject _BG;
	private float _homeY;
	private float _replayY;
	private float _moreGamesY;
	private float _soundY;
	private float tempAlpha;
	private bool firstTime;
	void OnEnable () {
		if(firstTime)
		{
		iTween.MoveTo(_home.gameObject,iTween.Hash("y",_homeY,"easeType",iTween.EaseType.linear,"ignoretimescale",true,"time",0.3f));
		iTween.MoveTo(_replay.gameObject,iTween.Hash("y",_replayY,"easeType",iTween.EaseType.linear,"ignoretimescale",true,"time",0.3f));
		iTween.MoveTo(_moregames.gameObject,iTween.Hash("y",_moreGamesY,"easeType",iTween.EaseType.linear,"ignoretimescale",true,"time",0.3f));
		iTween.MoveTo(_sound.gameObject,iTween.Hash("y",_soundY,"easeType",iTween.EaseType.linear,"ignoretimescale",true,"time",0.3f));
		iTween.FadeFrom(_BG.gameObject,iTween.Hash("alpha",0,"time",0.5f,"ignoretimescale",true));
		}
		else{
		firstTime=true;
		}
	}
	void OnDisable()
	{
		Vector3 pos=_home.transform.position;
		_homeY=pos.y;
		pos.y=-0.1f;
		_home.transform.position=pos;
		
		pos=_moregames.transform.position;
		_moreGamesY=pos.y;
		pos.y=1;
		_moregames.transform.position=pos;
		
		pos=_replay.transform.position;
		_replayY=pos.y;
		pos.y=1;
		_replay.transform.position=pos;
		
		pos=_sound.transform.position;
		_soundY=pos.y;
		pos.y=-0.1f;
		_sound.transform.position=pos;
	}
}
