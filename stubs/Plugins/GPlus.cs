// Stand-in of the sign-in (G+) button plug-in: keeps whether the button is shown.
using UnityEngine;

public class GPlus
{
    public static readonly GPlus Instance = new GPlus();
    public bool IsShown { get; private set; }

    public void Show() { IsShown = true; Debug.Log("[gplus] shown"); }
    public void Hide() { IsShown = false; Debug.Log("[gplus] hidden"); }
}
