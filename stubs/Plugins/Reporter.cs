// Stand-in of the in-game log viewer plug-in (Reporter): keeps the log lines it receives and draws them in OnGUIDraw.
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
    public readonly List<string> lines = new List<string>();

    void Awake() => Application.RegisterLogCallback((condition, stackTrace, type) => lines.Add(condition));

    public void OnGUIDraw()
    {
        for (int i = 0; i < lines.Count; i++) GUI.Label(new Rect(10, 10 + 20 * i, Screen.width - 20, 20), lines[i]);
    }
}
