/*
 * Drives the on-screen accelerator, brake and sound controls. Start sizes the coin and time texts,
 * tags both pedals DontSelect and picks the sound icon from soundPlaying. The pedal methods tween
 * the pedal's y scale to -0.1 when pressed and back to 0 when released, over 0.5 seconds. The
 * sound methods swap the icon and set both StaticVariables.volume and AudioListener.volume to 1 or
 * 0.
 */
using UnityEngine;
using System;

public class ControllerTextures : MonoBehaviour {

	public GUITexture targetAccel;
	public GUITexture targetBreak;          
	public GUITexture targetSound;

	public Texture _accelDown;
	public Texture _accelUp;

	public Texture _breakDown;
	public Texture _breakUp;

	public Texture _soundDown;
	public Texture _soundUp;
	
	public GUIText _coinText;
	public GUIText _timeText;

	void Start()
	{
		SetFontSize ();
		targetAccel.tag = "DontSelect";
		targetBreak.tag = "DontSelect";
		if (!StaticVariables.soundPlaying) {
			targetSound.texture = _soundDown;
		}
		else
			targetSound.texture = _soundUp;
	}
	public void AccelUp ()
	{
		iTween.ScaleTo(targetAccel.gameObject, iTween.Hash ("y", 0.0f, "easeType", iTween.EaseType.linear, "time", 0.5f));
	}

	public void AccelDown ()
	{
		iTween.ScaleTo(targetAccel.gameObject, iTween.Hash ("y", -0.1f, "easeType", iTween.EaseType.linear, "time", 0.5f));
	}

	public void BreakUp ()
	{
		iTween.ScaleTo(targetBreak.gameObject, iTween.Hash ("y", 0.0f, "easeType", iTween.EaseType.linear, "time", 0.5f));
	}

	public void BreakDown ()
	{
		iTween.ScaleTo(targetBreak.gameObject, iTween.Hash ("y", -0.1f, "easeType", iTween.EaseType.linear, "time", 0.5f));
	}
	
	public void SoundOn ()
	{
		targetSound.texture = _soundUp;
		StaticVariables.volume=1;
		AudioListener.volume =StaticVariables.volume;
	}
	public void SoundOff ()
	{
		targetSound.texture = _soundDown;
		StaticVariables.volume=0;
		AudioListener.volume =StaticVariables.volume;
	}

	void SetFontSize ()
	{
		// Integer division; for example, a 1280-pixel-wide screen gives a font size of 20.
		_coinText.fontSize = Convert.ToInt32 (Screen.width / 64);
		_timeText.fontSize = Convert.ToInt32 (Screen.width / 64);
	}
}
