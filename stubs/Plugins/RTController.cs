// Stands in for the runtime editing tool plug-in: the object it has selected, and its camera component,
// which selects the part (tagged "Inventory") under a press and clears the selection on a press on
// nothing. Presses taken by the game's GUI buttons or GUI elements are not presses into the scene.
using UnityEngine;

public static class RTController
{
    public static GameObject selectedObject;
}

public class RTCameraController : MonoBehaviour
{
    void Update()
    {
        if (!Input.GetMouseButtonUp(0) || GUIUtility.hotControl != 0) return;
        var layer = GetComponent<GUILayer>();
        if (layer != null && layer.HitTest(Input.mousePosition) != null) return;
        RaycastHit hit;
        if (Physics.Raycast(GetComponent<Camera>().ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.gameObject.tag == "Inventory")
            RTController.selectedObject = hit.collider.gameObject;
        else
            RTController.selectedObject = null;
    }
}
