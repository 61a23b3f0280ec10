// The popup ad prefab the ads manager instantiates ("Prefabs/PopupAd"): a backdrop with three icons, seen by the ad's own
// camera, kept away from the scenes.
using System.Linq;
using UnityEngine;

namespace Player
{
    static class AdScenes
    {
        [Scene("both")]
        static void PopupAdPrefab()
        {
            var ad = Kit.Box("PopupAd", new Vector3(0, 1000, 0), new Vector3(16, 8, 0.1f));
            ad.GetComponent<BoxCollider>().center = new Vector3(0, 0, 1);
            ad.AddComponent<MeshRenderer>();
            var icons = new[] { ("LeftIcon", -6f, 1f), ("RightIcon", 6f, 1f), ("MoreGames", 0f, -3f) }.Select(i =>
            {
                var icon = Kit.Box(i.Item1, new Vector3(i.Item2, i.Item3, 0), Vector3.one, ad.transform);
                icon.AddComponent<MeshRenderer>();
                return icon;
            }).ToArray();
            var camera = Kit.Obj("PopupCamera", ad.transform, new Vector3(0, 0, -10)).With<Camera>(c => c.orthographic = true);
            ad.With<IntegerPopupAd>(p => (p.PopupCamera, p.LeftIcon, p.RightIcon, p.MoreGames) = (camera, icons[0], icons[1], icons[2]));
            Host.RegisterPrefab("Prefabs/PopupAd", ad);
        }
    }
}
