/*
 * Plays clips from Sounds by index: Checksound plays one and stops the source half a second later,
 * while Checksoundloop sets the clip looping.
 */
using UnityEngine;

public class Leveleditorsound : MonoBehaviour
{
	public AudioClip[] Sounds;
	
	void Start ()
	{
	}
	
	void Checksound (int Number)
	{
		audio.clip = Sounds [Number];
		if (!audio.isPlaying) {
			audio.PlayOneShot (Sounds [Number]);
		}
		
		audio.loop = false;
		Invoke ("Stopsound", 0.5f);
	}
	
	void Checksoundloop (int Number)
	{
		audio.clip = Sounds [Number];
		if (!audio.isPlaying) {
			audio.Play ();
		}
		audio.loop = true;
	}

	
	void Stopsound ()
	{
		audio.Stop ();
	}
}
