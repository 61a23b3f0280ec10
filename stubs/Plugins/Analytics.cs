// Stand-in of the analytics plug-in (Analytics.gua): records and prints each event hit; nothing is sent.
using System.Collections.Generic;
using UnityEngine;

namespace Analytics
{
    public static class gua
    {
        /// <summary>Every hit sent, as "category/action/label/value", in order.</summary>
        public static readonly List<string> Hits = new List<string>();

        public static void sendEventHit(string category, string action, string label = null, int value = -1)
        {
            var hit = $"{category}/{action}/{label}/{value}";
            Hits.Add(hit);
            Debug.Log("[analytics] " + hit);
        }
    }
}
