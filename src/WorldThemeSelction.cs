/*
 * Steps through three world themes with next and back buttons, keeping
 * StaticVariables.currentTheme in 0 to 2 and showing only that theme's name texture. The object
 * drifts on a looping 30-second iTween move toward x 230. A press plays the bat particles and
 * stops the drift. After 0.5 s, Completed snaps the object to x 60, 500 lower for next or 500
 * higher for back, and restarts the drift. canPress blocks new presses until then, and each button
 * slides 1 unit in x to hide at its end of the range.
 */
using UnityEngine;

public class WorldThemeSelction : MonoBehaviour
{
    public GUITexture[] _themeNames;

    public GUITexture _next;
    public GUITexture _back;

    public GameObject _batParticel;

    private bool canPress;
    /// <summary>
    /// These flags track whether each button is showing, so each slide tween runs only once per
    /// change.
    /// </summary>
    private bool cangoBack;
    private bool cangoNext;
    /// <summary>
    /// Target height for Completed; it changes only when the theme actually changes.
    /// </summary>
    private float y;
	// Use this for initialization
	void Start ()
	{
	    iTween.MoveTo(_back.gameObject,
	        iTween.Hash("x", _back.transform.position.x - 1f));
        // Every entry starts at the first theme, with back hidden and next shown.
        StaticVariables.currentTheme = 0;
        cangoBack = false;
        cangoNext = true;
        canPress = true;
        _themeNames[1].enabled = false;
        _themeNames[2].enabled = false;
	    _batParticel = transform.GetChild(0).gameObject;
	    _batParticel.particleSystem.Stop();

	    iTween.MoveTo(this.gameObject,
	        iTween.Hash("x", 230, "time", 30, "islocal", false, "easeType", iTween.EaseType.linear, "loopType",
	            iTween.LoopType.loop));
	}
	

    public void ChangeToNext()
    {
        if (canPress)
        {
            _batParticel.particleSystem.Play();
            canPress = false;
            // At theme 2 a press still plays particles and restarts the drift, but y keeps its old
            // value.
            if (StaticVariables.currentTheme < 2)
            {
                _themeNames[StaticVariables.currentTheme].enabled = false;
                StaticVariables.currentTheme++;
                _themeNames[StaticVariables.currentTheme].enabled = true;
                y = transform.position.y - 500;
            }

            // The drift is stopped here and restarted by Completed 0.5 s later.
            iTween.Stop(this.gameObject);
            Invoke("Completed",0.5f);

            if (!cangoBack)
            {
                cangoBack = true;
                iTween.MoveTo(_back.gameObject,
                    iTween.Hash("x", _back.transform.position.x + 1f, "easeType", iTween.EaseType.linear));
            }


            // Reaching theme 2 slides next out by +1 in x and marks it hidden.
            if (StaticVariables.currentTheme == 2)
            {
                cangoNext = false;
                iTween.MoveTo(_next.gameObject,
                   iTween.Hash("x", _next.transform.position.x + 1f, "easeType", iTween.EaseType.linear));
            }

                
        }

    }

    public void ChangeToBack()
    {
        if (canPress)
        {
            _batParticel.particleSystem.Play();


            canPress = false;
            if (StaticVariables.currentTheme > 0)
            {
                _themeNames[StaticVariables.currentTheme].enabled = false;
                StaticVariables.currentTheme--;
                _themeNames[StaticVariables.currentTheme].enabled = true;
                y = transform.position.y + 500;
            }

            iTween.Stop(this.gameObject);
			Invoke("Completed",0.5f);
	        if (!cangoNext)
	        {
	            cangoNext = true;
                iTween.MoveTo(_next.gameObject,
                    iTween.Hash("x", _next.transform.position.x - 1f, "easeType", iTween.EaseType.linear));
	        }

	        // Reaching theme 0 slides back out by -1 in x and marks it hidden.
	        if (StaticVariables.currentTheme == 0)
	        {
	            cangoBack = false;
                iTween.MoveTo(_back.gameObject,
                    iTween.Hash("x", _back.transform.position.x - 1f, "easeType", iTween.EaseType.linear));

	        }

        }

    }

    private void Completed()
    {

        // x goes back to 60, the drift start, and z is kept.
        transform.position = new Vector3(60, y, transform.position.z);


        _batParticel.particleSystem.Stop();

        iTween.MoveTo(this.gameObject,
       iTween.Hash("x", 230, "time", 30, "islocal", false, "easeType", iTween.EaseType.linear, "loopType",
           iTween.LoopType.loop));

        // Presses are re-enabled only after the snap and the new drift.
        canPress = true;
    }
}
