/*
 * Turns a click on this object's collider into a level choice. OnMouseDown records the pointer x,
 * and OnMouseUp compares it with the release x. Only if the two are exactly equal does CheckButton
 * map the object's name to a theme and level index in StaticVariables, then call
 * LevelSelection.CheckLevelUnlockStatus. Names LevelNumber_1 to LevelNumber_15 form three themes
 * of five levels each.
 */
using UnityEngine;

public class SpriteButton : MonoBehaviour
{
    private bool clicked;
    private float pos1, pos2, diff;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity calls this only when a press begins over this object's collider.
    /// </summary>
    void OnMouseDown()
    {
        pos1 = Input.mousePosition.x;
        clicked = true;
    }

    void OnMouseUp()
    {
        pos2 = Input.mousePosition.x;
        if (clicked)
        {
            diff = pos1 - pos2;
            // Exact float equality, so any horizontal movement, even 1 pixel, counts as a swipe
            // and selects nothing. Vertical movement is ignored.
            if (diff == 0)
            {
                CheckButton(gameObject.name);
            }
        }
    }

    /// <summary>
    /// Level n, counted from 1, maps to theme (n-1)/5 and level (n-1)%5; LevelNumber_8 gives theme
    /// 1, level 2. Any other name matches no case and changes nothing.
    /// </summary>
    void CheckButton(string name)
    {
        switch (name)
        {
            case "LevelNumber_1":

                StaticVariables.currentTheme = 0;
                StaticVariables.levelNumber = 0;
                LevelSelection.CheckLevelUnlockStatus();

                break;
            case "LevelNumber_2":
               
                StaticVariables.currentTheme = 0;
                StaticVariables.levelNumber = 1;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_3":
               
                StaticVariables.currentTheme = 0;
                StaticVariables.levelNumber = 2;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_4":
              
                StaticVariables.currentTheme = 0;
                StaticVariables.levelNumber = 3;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_5":
                
                StaticVariables.currentTheme = 0;
                StaticVariables.levelNumber = 4;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            // The second theme starts here, and level indices restart at 0.
            case "LevelNumber_6":
              
                StaticVariables.currentTheme = 1;
                StaticVariables.levelNumber = 0;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_7":
               
                StaticVariables.currentTheme = 1;
                StaticVariables.levelNumber = 1;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_8":
               
                StaticVariables.currentTheme = 1;
                StaticVariables.levelNumber = 2;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_9":
                
                StaticVariables.currentTheme = 1;
                StaticVariables.levelNumber = 3;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_10":
             
                StaticVariables.currentTheme = 1;
                StaticVariables.levelNumber = 4;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            // The third and last theme, again with level indices 0 to 4.
            case "LevelNumber_11":
               
                StaticVariables.currentTheme = 2;
                StaticVariables.levelNumber = 0;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_12":
                
                StaticVariables.currentTheme = 2;
                StaticVariables.levelNumber = 1;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_13":
                
                StaticVariables.currentTheme = 2;
                StaticVariables.levelNumber = 2;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_14":
               
                StaticVariables.currentTheme = 2;
                StaticVariables.levelNumber = 3;
                LevelSelection.CheckLevelUnlockStatus();
                break;
            case "LevelNumber_15":
                
                StaticVariables.currentTheme = 2;
                StaticVariables.levelNumber = 4;
                LevelSelection.CheckLevelUnlockStatus();
                break;
        }


    }
}
