/*
 * Keeps a shared audio player alive across scene loads when flagged, and swaps in and restarts
 * whatever clip other scripts send it.
 */
using UnityEngine;

public class DontDestroySoundSource : MonoBehaviour {

	public bool Is_DontDestroy;
	public GameObject _audioSources;
	void Start () {
		StaticVariables.volume=1;
		if(Is_DontDestroy)
		{
			

		DontDestroyOnLoad(transform.gameObject);
		}
	}
	void OnDisable()
	{

	}
	// Update is called once per frame
	void Update () {
	
	}
	public void ChangeSound(AudioClip _audio)
	{
		audio.volume=1;
		audio.clip=_audio;
		audio.Play();
	}
}
