// Stand-in of the game engine's services: Time, Input (fed by the host), Screen, Application,
// PlayerPrefs (saved to a file the host names), Resources, Debug, yield instructions, WWW (file:// and
// loopback only) and the Android Java bridge (each call printed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, unscaledDeltaTime;
        public static float timeScale = 1, fixedDeltaTime = 0.02f;
        internal static void Reset() { time = deltaTime = unscaledDeltaTime = 0; timeScale = 1; fixedDeltaTime = 0.02f; }
        internal static void BeginFrame(float step)
        {
            unscaledDeltaTime = step;
            deltaTime = step * timeScale;
            time += deltaTime;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        Escape = 27, L = 108,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Joystick1Button1 = 351, Joystick1Button2
    }

    /// <summary>Input as the host feeds it: a press is a mouse button 0 and a touch at once, as on the phone; a second
    /// finger is a touch alone.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly List<(bool press, KeyCode key)> queued = new List<(bool, KeyCode)>();
        static readonly List<(string kind, Vector2 pos)> pointerQueue = new List<(string, Vector2)>();
        static bool mouseHeld, mouseDown, mouseUp;
        static Vector3 mousePos, lastMousePos;
        static Touch? touch, touch2;
        public static Vector3 mousePosition => mousePos;
        public static Vector3 acceleration { get; set; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static int touchCount => touches.Length;
        public static Touch[] touches => new[] { touch, touch2 }.Where(t => t.HasValue).Select(t => t.Value).ToArray();
        public static Touch GetTouch(int i) => i < touchCount ? touches[i] : throw new ArgumentException("Index out of bounds.");
        /// <summary>
        /// Only button 0 is ever reported here, so right and middle buttons always read as up,
        /// unlike Unity, which tracks buttons 1 and 2 as well.
        /// </summary>
        public static bool GetMouseButton(int b) => b == 0 && mouseHeld;
        public static bool GetMouseButtonDown(int b) => b == 0 && mouseDown;
        public static bool GetMouseButtonUp(int b) => b == 0 && mouseUp;
        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKeyUp(KeyCode k) => up.Contains(k);
        /// <summary>
        /// Only "Mouse X" gives a value here, the raw pixel change since the last frame with no
        /// sensitivity applied; every other axis name gives 0, where Unity reads its input settings
        /// and throws for a name they do not define.
        /// </summary>
        public static float GetAxis(string axis) => axis == "Mouse X" ? mousePos.x - lastMousePos.x : 0;
        public static KeyCode Parse(string k)
        {
            var map = new Dictionary<string, KeyCode>(StringComparer.OrdinalIgnoreCase) { ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow, ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow, ["escape"] = KeyCode.Escape };
            return map.TryGetValue(k, out var c) ? c : Enum.Parse<KeyCode>(k, true);
        }

        // ---- the host's side ----
        public static void PressKey(KeyCode k) => queued.Add((true, k));
        public static void ReleaseKey(KeyCode k) => queued.Add((false, k));
        /// <summary>Pointer events in screen pixels, bottom-left origin; each takes effect at the next frame.</summary>
        public static void PointerDown(Vector2 p) => pointerQueue.Add(("down", p));
        public static void PointerMove(Vector2 p) => pointerQueue.Add(("move", p));
        public static void PointerUp(Vector2 p) => pointerQueue.Add(("up", p));
        public static void SecondFingerDown(Vector2 p) => pointerQueue.Add(("down2", p));
        public static void SecondFingerUp() => pointerQueue.Add(("up2", Vector2.zero));

        internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); queued.Clear(); pointerQueue.Clear(); mouseHeld = mouseDown = mouseUp = false; touch = touch2 = null; acceleration = Vector3.zero; mousePos = lastMousePos = Vector3.zero; }

        internal static void BeginFrame()
        {
            foreach (var (press, key) in queued)
            {
                if (press && held.Add(key)) down.Add(key);
                if (!press && held.Remove(key)) up.Add(key);
            }
            queued.Clear();
            lastMousePos = mousePos;
            touch = Age(touch);
            touch2 = Age(touch2);
            if (pointerQueue.Count == 0) return;
            var (kind, pos) = pointerQueue[0];
            pointerQueue.RemoveAt(0);
            if (kind == "down2") { touch2 = new Touch { position = pos, phase = TouchPhase.Began }; return; }
            if (kind == "up2") { if (touch2.HasValue) touch2 = new Touch { position = touch2.Value.position, phase = TouchPhase.Ended }; return; }
            var prev = new Vector2(mousePos.x, mousePos.y);
            mousePos = new Vector3(pos.x, pos.y, 0);
            if (kind == "down") { mouseHeld = mouseDown = true; touch = new Touch { position = pos, phase = TouchPhase.Began }; }
            if (kind == "move" && touch.HasValue) touch = new Touch { position = pos, deltaPosition = pos - prev, phase = TouchPhase.Moved };
            if (kind == "up") { mouseHeld = false; mouseUp = true; touch = new Touch { position = pos, deltaPosition = pos - prev, phase = TouchPhase.Ended }; }
        }

        static Touch? Age(Touch? touch)
        {
            if (!touch.HasValue) return null;
            var t = touch.Value;
            if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) return null;
            t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero;
            return t;
        }

        internal static void EndFrame() { down.Clear(); up.Clear(); mouseDown = mouseUp = false; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed, writable fields in this stub, whereas Unity reports the real display size through
        /// read-only properties.
        /// </summary>
        public static int width = 1280, height = 720;
    }


    public enum RuntimePlatform { Android = 11 }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        /// <summary>
        /// Always Android here, whatever machine runs the code, while Unity reports the platform
        /// the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static string loadedLevelName { get; internal set; } = "";
        public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
        /// <summary>Every address OpenURL was asked for, in order.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        internal static void Reset() { loadedLevelName = ""; OpenedUrls.Clear(); internetReachability = NetworkReachability.NotReachable; }

        public static void LoadLevel(string name) => Host.RequestLoad(name);
        public static float GetStreamProgressForLevel(string name) => 1;
        /// <summary>
        /// Nothing is opened; the address is only recorded and logged, where Unity hands it to the
        /// system browser or store.
        /// </summary>
        public static void OpenURL(string url) { OpenedUrls.Add(url); Debug.Log("OpenURL: " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.WriteLine(message?.ToString() ?? "Null");
        public static void LogError(object message) => Log("Error: " + message);
    }

    /// <summary>A real store of keys, written to the file the host names after every change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();
        static string path;
        /// <summary>The host names the file; what it holds is loaded at once.</summary>
        public static string FilePath
        {
            get => path;
            set
            {
                path = value;
                values = path != null && File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) : new Dictionary<string, JsonElement>();
            }
        }
        /// <summary>
        /// Every change is written to the file at once, while Unity keeps changes in memory until
        /// Save is called or the application quits.
        /// </summary>
        static void Set(string key, object v) { values[key] = JsonSerializer.SerializeToElement(v); Save(); }
        public static void Save() { if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(values)); }
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) { values.Remove(key); Save(); }
        public static void SetInt(string key, int v) => Set(key, v);
        public static void SetString(string key, string v) => Set(key, v ?? "");
        public static int GetInt(string key, int def = 0) => values.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.Number ? (e.TryGetInt32(out var i) ? i : (int)e.GetDouble()) : def;
        public static string GetString(string key, string def = "") => values.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.String ? e.GetString() : def;
        /// <summary>Every key and value, for the player's `prefs`.</summary>
        public static IEnumerable<KeyValuePair<string, string>> All => values.OrderBy(k => k.Key).Select(k => new KeyValuePair<string, string>(k.Key, k.Value.ToString()));
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    /// <summary>Registered prefabs, text files under Resources/, else a blank placeholder named after the path's last part.</summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The folder that holds the shipped resources (src/Resources, copied beside the build).</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Type> kinds = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
            { [".txt"] = typeof(TextAsset), [".xml"] = typeof(TextAsset), [".json"] = typeof(TextAsset), [".bytes"] = typeof(TextAsset),
              [".png"] = typeof(Texture2D), [".jpg"] = typeof(Texture2D), [".wav"] = typeof(AudioClip), [".ogg"] = typeof(AudioClip), [".mp3"] = typeof(AudioClip), [".ttf"] = typeof(Font) };

        public static Object Load(string path) => Load(path, null);
        public static Object Load(string path, Type type)
        {
            if (prefabs.TryGetValue(path, out var p) && (type == null || type.IsInstanceOfType(p))) return p;
            var key = path + "|" + type;
            if (loaded.TryGetValue(key, out var l)) return l;
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? ""), leaf = Path.GetFileName(path);
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), leaf, StringComparison.OrdinalIgnoreCase) && kinds.ContainsKey(Path.GetExtension(f))) : null;
            Object result;
            if (file != null && (type == null || type.IsAssignableFrom(kinds[Path.GetExtension(file)])))
            {
                var kind = kinds[Path.GetExtension(file)];
                result = (Object)Activator.CreateInstance(kind);
                result.name = Path.GetFileNameWithoutExtension(file);
                if (result is TextAsset t) t.text = File.ReadAllText(file);
            }
            else
            {
                if (type == typeof(GameObject)) return null;
                // A path that matches nothing still yields a fresh placeholder object named after
                // its last part, where Unity's Resources.Load returns null; only a GameObject
                // request gets null here.
                result = (Object)Activator.CreateInstance(type == null || type == typeof(Object) || type.IsAbstract ? typeof(Texture2D) : type);
                result.name = leaf;
            }
            return loaded[key] = result;
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string name, string value) => fields.Add(new KeyValuePair<string, string>(name, value));
        public void AddField(string name, int value) => AddField(name, value.ToString());
    }

    /// <summary>Reads file:// addresses and loopback http; any other host answers an error at once.</summary>
    public class WWW
    {
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { UseProxy = false, AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds(10) };
        public string text { get; private set; } = "";
        public string error { get; private set; }
        public bool isDone { get; private set; }

        public WWW(string url) : this(url, (WWWForm)null) { }
        /// <summary>
        /// The whole request finishes inside the constructor, so isDone is already true when it
        /// returns, whereas Unity's WWW completes asynchronously over later frames.
        /// </summary>
        public WWW(string url, WWWForm form)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile) text = File.ReadAllText(uri.LocalPath);
                else if (uri.IsLoopback && (uri.Scheme == "http" || uri.Scheme == "https"))
                {
                    var resp = form == null ? http.GetAsync(uri).Result
                        : http.PostAsync(uri, new FormUrlEncodedContent(form.fields)).Result;
                    text = resp.Content.ReadAsStringAsync().Result;
                    if (!resp.IsSuccessStatusCode) error = ((int)resp.StatusCode) + " " + resp.ReasonPhrase;
                }
                else error = "Could not resolve host: " + uri.Host + " (no traffic leaves this machine)";
            }
            catch (Exception ex) { error = ex.InnerException?.Message ?? ex.Message; }
            isDone = true;
        }
        public static string EscapeURL(string s) => Uri.EscapeDataString(s);
    }

    /// <summary>Stands in for the game's Java plug-ins: each call is printed; a string result is empty.</summary>
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made through the bridge, as "Class.method(args)".</summary>
        public static readonly List<string> Calls = new List<string>();
        /// <summary>Callbacks a dialog keeps until the host answers: (object name, method name).</summary>
        public static readonly List<(string obj, string method)> Pending = new List<(string, string)>();
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        void Record(string method, object[] args)
        {
            var line = $"{className}.{method}({string.Join(", ", args.Select(a => a is AndroidJavaObject j ? j.className : a?.ToString()))})";
            Calls.Add(line);
            Debug.Log("[Android] " + line);
            // a dialog that answers later names the object and the method to send its answer to
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] is string o && args[i + 1] is string m && GameObject.Find(o) != null) { Pending.Add((o, m)); break; }
        }
        /// <summary>The host's answer to the newest waiting dialog.</summary>
        public static bool Answer(string text)
        {
            if (Pending.Count == 0) return false;
            var (o, m) = Pending[Pending.Count - 1];
            Pending.RemoveAt(Pending.Count - 1);
            GameObject.Find(o)?.SendMessage(m, text);
            return true;
        }
        public void Call(string method, params object[] args) => Record(method, args);
        public void CallStatic(string method, params object[] args) => Record(method, args);
        /// <summary>
        /// No Java code runs; the call is only recorded and a canned value comes back: an empty
        /// string, a new bridge object, or the type's default.
        /// </summary>
        public T CallStatic<T>(string method, params object[] args) { Record(method, args); return Default<T>(); }
        public T GetStatic<T>(string field) { Record("get " + field, new object[0]); return Default<T>(); }
        static T Default<T>()
        {
            if (typeof(T) == typeof(string)) return (T)(object)"";
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject("object");
            return default;
        }
        /// <summary>
        /// Empty here, whereas Unity's Dispose releases the underlying Java reference.
        /// </summary>
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
}
