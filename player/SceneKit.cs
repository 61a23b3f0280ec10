// Short helpers the scene builders use to create objects with the values the engine's inspector would hold.
using System;
using UnityEngine;

namespace Player
{
    public static class Kit
    {
        public static GameObject Obj(string name, Transform parent = null, Vector3? position = null, string tag = null)
        {
            var go = new GameObject(name);
            // With worldPositionStays false, the position set below is local to the parent; with
            // no parent it is a world position.
            if (parent != null) go.transform.SetParent(parent, false);
            if (position.HasValue) go.transform.localPosition = position.Value;
            if (tag != null) go.tag = tag;
            return go;
        }

        /// <summary>A GUITexture centred at (x, y) in screen units, w x h pixels; a higher z draws on top.</summary>
        public static GameObject Gui(string name, float x, float y, float w = 120, float h = 60, Transform parent = null, float z = 1)
        {
            var go = Obj(name, parent);
            // Gui and Text set the world position after parenting, unlike Obj and Box, so x and y
            // stay screen units whatever the parent.
            go.transform.position = new Vector3(x, y, z);
            var g = go.AddComponent<GUITexture>();
            // The inset is centred on the transform: the defaults w = 120, h = 60 give Rect(-60,
            // -30, 120, 60).
            g.pixelInset = new Rect(-w / 2, -h / 2, w, h);
            g.texture = new Texture2D { name = name };
            return go;
        }

        public static GameObject Text(string name, float x, float y, string text = "", Transform parent = null, float z = 1)
        {
            var go = Obj(name, parent);
            go.transform.position = new Vector3(x, y, z);
            go.AddComponent<GUIText>().text = text;
            return go;
        }

        /// <summary>Adds a component and sets its inspector values.</summary>
        public static T With<T>(this GameObject go, Action<T> set) where T : Component
        {
            // Returns the added component rather than the GameObject, so callers can keep it, as
            // the popup ad's camera is kept.
            var c = go.AddComponent<T>();
            set(c);
            return c;
        }

        public static GameObject Box(string name, Vector3 position, Vector3 size, Transform parent = null, bool trigger = false)
        {
            // Position is local to the parent when one is given; the collider's size is unscaled
            // object space.
            var go = Obj(name, parent, position);
            var b = go.AddComponent<BoxCollider>();
            b.size = size;
            b.isTrigger = trigger;
            return go;
        }

        public static Camera MainCamera(Vector3 position, string name = "Main Camera")
        {
            // The "MainCamera" tag lets Camera.main find this camera, and the GUILayer lets it
            // draw GUITexture and GUIText objects.
            var go = Obj(name, null, position, "MainCamera");
            go.AddComponent<GUILayer>();
            go.AddComponent<AudioListener>();
            return go.AddComponent<Camera>();
        }

        public static AudioClip Clip(string name) => new AudioClip { name = name };
    }
}
