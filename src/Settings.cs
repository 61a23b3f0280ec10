/*
 * Shows and toggles the global sound state. Start picks the on or off texture from
 * StaticVariables.soundPlaying, and SoundClicked flips it, sets volume to 1 or 0 and pushes that
 * to AudioListener. UnlockAllLevels writes an unlock string to PlayerPrefs.
 */
using UnityEngine;

 public class Settings : MonoBehaviour
{

    public GUITexture _targetTexture;
    public Texture _soundON;
    public Texture _soundOFF;
    
	// Use this for initialization
	void Start ()
	{
	    if (StaticVariables.soundPlaying == false)
	    {
	        _targetTexture.texture = _soundOFF;



	    }
	    else
	    {
	        _targetTexture.texture = _soundON;
	    }
	        
	}

    
	
    public void SoundClicked()
    {
        if (StaticVariables.soundPlaying == false)
        {
            StaticVariables.soundPlaying = true;
            StaticVariables.volume = 1;
            _targetTexture.texture = _soundON;

        }
        else
        {
            StaticVariables.soundPlaying = false;
            StaticVariables.volume = 0;
            _targetTexture.texture = _soundOFF;
        }

       // Applies the new volume globally: 0 mutes every sound and 1 restores full volume.
       AudioListener.volume = StaticVariables.volume;

     }

    public void UnlockAllLevels()
    {
        // Stores a run of 1 flags, each followed by an underscore, under the UnlockedLevels key.
        PlayerPrefs.SetString("UnlockedLevels", "1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_1_");
        
    }

}
