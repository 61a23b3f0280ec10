// Replacement of the iTween path plug-in component: a named list of points placed in a scene, which an
// iTween move can follow (its "path" option).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    /// <summary>The nodes of the path of that name held by an active component in the scene, else null.</summary>
    public static Vector3[] GetPath(string requestedName)
    {
        var holder = FindObjectsOfType<iTweenPath>().FirstOrDefault(p => string.Equals(p.pathName, requestedName, StringComparison.OrdinalIgnoreCase));
        return holder == null ? null : holder.nodes.ToArray();
    }
}
