// Stand-in of the game engine's built-in components and assets: GUI elements, the immediate-mode GUI,
// camera, renderers, materials, textures, sound and particles. Nothing is drawn or played: each keeps
// its state, and hit tests and projections are real.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Font : Object { }
    public class AudioClip : Object { }
    public class Sprite : Object { public Texture2D texture; }
    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public void SetTextureOffset(string p, Vector2 o) => mainTextureOffset = o;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat;
        public Material material { get => mat ??= new Material { name = name }; set => mat = value; }
        public Material[] materials { get => new[] { material }; set => mat = value.FirstOrDefault(); }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite; }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public int maxParticles = 1000;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip c) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
    }
    public class AudioListener : Behaviour { public static float volume = 1; }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60, nearClipPlane = 0.3f, orthographicSize = 5;
        public bool orthographic;
        public float aspect => (float)Screen.width / Screen.height;
        public static Camera main => Host.AllObjects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>The projection's point in camera space for a screen pixel at depth z.</summary>
        Vector3 Local(Vector3 p, float z)
        {
            float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1;
            if (orthographic) return new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, z);
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return new Vector3(nx * h * aspect * z, ny * h * z, z);
        }
        public Ray ScreenPointToRay(Vector3 p)
        {
            if (orthographic) return new Ray(transform.TransformPoint(Local(p, 0)), transform.forward);
            return new Ray(transform.position, transform.TransformPoint(Local(p, 1)) - transform.position);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            if (orthographic) return new Vector3((l.x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (l.y / orthographicSize + 1) / 2 * Screen.height, l.z);
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            return new Vector3((l.x / (l.z * h * aspect) + 1) / 2 * Screen.width, (l.y / (l.z * h) + 1) / 2 * Screen.height, l.z);
        }
    }
    public static class RenderSettings { public static Material skybox; }

    public class GUIElement : Behaviour
    {
        public virtual Rect GetScreenRect() => new Rect();
        public bool HitTest(Vector3 p) => GetScreenRect().Contains(p);
    }

    /// <summary>Placed at transform.position x,y in screen units (0..1) plus pixelInset, in pixels.</summary>
    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
        public override Rect GetScreenRect()
        {
            var p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public enum FontStyle { Bold = 1 }

    /// <summary>A text hanging from its top left corner at transform.position in screen units plus pixelOffset;
    /// its rect is estimated from the text.</summary>
    public class GUIText : GUIElement
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;
        Material mat;
        public Material material { get => mat ??= new Material(); set => mat = value; }
        public override Rect GetScreenRect()
        {
            int size = fontSize > 0 ? fontSize : 16;
            var lines = (text ?? "").Split('\n');
            float w = lines.Max(l => l.Length) * size * 0.6f, h = lines.Length * size;
            var p = transform.position;
            return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y - h, w, h);
        }
    }

    public class GUILayer : Behaviour
    {
        /// <summary>The topmost enabled GUI element under a screen point.</summary>
        public GUIElement HitTest(Vector3 p) => Host.AllObjects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<GUIElement>()).Where(e => e.enabled && e.HitTest(p))
            .OrderByDescending(e => e.transform.position.z).FirstOrDefault();
    }

    public class GUIStyleState { public Color textColor = Color.white; public Texture2D background; }
    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
        public Font font;
        public FontStyle fontStyle;
        public RectOffset padding;
    }
    public class RectOffset { public RectOffset(int left, int right, int top, int bottom) { } }
    public class GUISkin : Object { public GUIStyle box = new GUIStyle(); }
    public enum ScaleMode { StretchToFill }

    /// <summary>The control that took the press (non-zero from a button's press until the release).</summary>
    public static class GUIUtility { public static int hotControl; }

    /// <summary>Immediate-mode GUI: a button is true in the OnGUI pass of a frame whose press lies in its
    /// rect (top-left origin); a text field takes what the host types while it has focus.</summary>
    public static class GUI
    {
        public static GUISkin skin;
        public static bool enabled = true;
        static Rect? focus;
        static string typed = "";
        /// <summary>Every label and text drawn this frame (the host shows them).</summary>
        public static readonly List<string> Drawn = new List<string>();
        internal static void Reset() { focus = null; typed = ""; Drawn.Clear(); }
        internal static void BeginFrame() { Drawn.Clear(); if (!Input.GetMouseButton(0)) GUIUtility.hotControl = 0; }
        /// <summary>The host types text into the focused field.</summary>
        public static void Type(string text) => typed += text;

        static bool Pressed(Rect r)
        {
            bool hit = enabled && Input.GetMouseButtonDown(0) && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
            if (hit) GUIUtility.hotControl = 1;
            return hit;
        }
        public static bool Button(Rect r, string text) { Drawn.Add(text); return Pressed(r); }
        public static bool Button(Rect r, string text, GUIStyle s) => Button(r, text);
        public static bool Button(Rect r, Texture t, GUIStyle s) => Pressed(r);
        public static void Label(Rect r, string text) => Drawn.Add(text);
        public static void Label(Rect r, string text, GUIStyle s) => Drawn.Add(text);
        public static void Box(Rect r, string text) => Drawn.Add(text);
        public static void DrawTexture(Rect r, Texture t, ScaleMode m) { }
        public static string TextField(Rect r, string text, int max, GUIStyle s) => TextField(r, text, max);
        public static string TextField(Rect r, string text, int max)
        {
            if (Pressed(r)) focus = r;
            // a typed '\b' (backspace) takes off the last character
            if (focus == r && typed.Length > 0)
            {
                foreach (var c in typed) text = c != '\b' ? (text ?? "") + c : string.IsNullOrEmpty(text) ? "" : text.Substring(0, text.Length - 1);
                typed = "";
            }
            if (text != null && text.Length > max) text = text.Substring(0, max);
            Drawn.Add(text);
            return text;
        }
    }
}
