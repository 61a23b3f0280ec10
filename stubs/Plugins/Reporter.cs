// Stand-in of the in-game log viewer plug-in (Reporter): draws the log lines written since it woke, in OnGUIDraw.
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
    int first;
    public List<string> lines => Host.Log.GetRange(first, Host.Log.Count - first);

    void Awake() => first = Host.Log.Count;

    public void OnGUIDraw()
    {
        var lines = this.lines;
        for (int i = 0; i < lines.Count; i++) GUI.Label(new Rect(10, 10 + 20 * i, Screen.width - 20, 20), lines[i]);
    }
}
