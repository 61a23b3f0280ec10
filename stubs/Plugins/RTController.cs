// Stands in for the runtime editing tool plug-in: the object it has selected (none until something
// selects) and its camera component.
using UnityEngine;

public static class RTController
{
    public static GameObject selectedObject;
}

public class RTCameraController : MonoBehaviour { }
