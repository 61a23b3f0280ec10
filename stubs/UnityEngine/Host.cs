// Stand-in of the game engine's runtime: the frame loop, callbacks, coroutines, Invoke, SendMessage,
// scene loading and object cloning. Host is the entry the host program (player/) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// One static engine is run by explicit calls: Build and Register add objects, and Reset clears
    /// everything between tests. Frame advances time by FrameStep and then runs, in this order,
    /// fixed steps, Start, Update, invokes, coroutines, LateUpdate, OnGUI, timed destroys and any
    /// requested level load. Callbacks are found by name through reflection and cached per type. An
    /// exception in one is logged to Errors without stopping the frame.
    /// </summary>
    public static class Host
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour mb, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        static readonly List<Component> pendingAwake = new List<Component>();
        static int building;
        static string levelToLoad;
        static float fixedAccumulator;

        /// <summary>Every log line and exception, in order (tests read it).</summary>
        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static bool Echo = true;
        public static float FrameStep = 1f / 30f;

        /// <summary>Clears everything: a fresh start of the game (prefs stay in their file).</summary>
        public static void Reset()
        {
            foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear(); scenes.Clear(); pendingAwake.Clear();
            Log.Clear(); Errors.Clear(); Resources.prefabs.Clear();
            building = 0; levelToLoad = null; fixedAccumulator = 0;
            Time.Reset(); Input.Reset(); GUI.Reset(); Application.Reset(); Physics.Reset();
            Screen.width = 1280; Screen.height = 720; AudioListener.volume = 1;
        }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Builds objects as a scene file would: Awake and OnEnable run once the whole build is done,
        /// after the builder has set the inspector values.</summary>
        public static void Build(Action build)
        {
            building++;
            try { build(); }
            finally { building--; }
            if (building == 0) FlushAwake();
        }

        /// <summary>Keeps a built object as a prefab that Resources.Load gives; it leaves the scene.</summary>
        public static GameObject RegisterPrefab(string path, GameObject go)
        {
            foreach (var t in go.transform.Subtree()) { t.gameObject.isAsset = true; objects.Remove(t.gameObject); }
            Resources.prefabs[path] = go;
            return go;
        }

        public static void LoadLevelNow(string name)
        {
            foreach (var go in objects.Where(g => !g.transform.root.gameObject.keep).ToList()) if (go.transform.parent == null) DestroyNow(go);
            toDestroy.RemoveAll(d => d.obj.destroyed);
            Application.loadedLevelName = name;
            Debug.Log("Loaded scene " + name);
            if (scenes.TryGetValue(name, out var build)) Build(build);
            else Debug.Log("Scene " + name + " has no builder: it loads empty");
        }
        internal static void RequestLoad(string name) => levelToLoad = name;

        public static IEnumerable<GameObject> AllObjects => objects.Where(g => !g.destroyed).ToList();

        internal static void Register(GameObject go) => objects.Add(go);

        // ---- callbacks ----
        static readonly Dictionary<(Type, string, bool), MethodInfo> methodCache = new Dictionary<(Type, string, bool), MethodInfo>();
        internal static MethodInfo FindMethod(Type t, string name, bool withArg)
        {
            if (methodCache.TryGetValue((t, name, withArg), out var m)) return m;
            for (var tt = t; tt != null && m == null; tt = tt.BaseType)
            {
                var ms = tt.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == name).ToList();
                m = ms.FirstOrDefault(x => x.GetParameters().Length == (withArg ? 1 : 0)) ?? ms.FirstOrDefault(x => x.GetParameters().Length <= 1);
            }
            return methodCache[(t, name, withArg)] = m;
        }

        static bool Call(Component c, string name, object arg = null, bool withArg = false)
        {
            var m = FindMethod(c.GetType(), name, withArg);
            if (m == null) return false;
            try
            {
                var args = m.GetParameters().Length == 1 ? new[] { arg } : null;
                var r = m.Invoke(c, args);
                if (r is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e, name);
            }
            catch (TargetInvocationException ex) { Exception(ex.InnerException, c, name); }
            catch (ArgumentException ex) { Exception(ex, c, name); }
            return true;
        }

        internal static void Exception(Exception ex, Object where, string what)
        {
            var line = $"Exception in {where?.name}.{what}: {ex.GetType().Name}: {ex.Message}";
            Errors.Add(line + "\n" + ex.StackTrace);
            Debug.LogError(line);
        }

        static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy && !mb.gameObject.isAsset;

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour && !c.gameObject.isAsset)
            {
                if (building > 0) pendingAwake.Add(c);
                else if (c.gameObject.activeInHierarchy) Awaken((MonoBehaviour)c);
            }
        }

        static void Awaken(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (Live(mb)) Call(mb, "OnEnable");
        }

        static void FlushAwake()
        {
            var list = pendingAwake.ToList(); pendingAwake.Clear();
            foreach (var c in list) if (c.gameObject.activeInHierarchy) Awaken((MonoBehaviour)c);
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (building > 0 || go.isAsset) return;
            foreach (var t in go.transform.Subtree().ToList())
            {
                if (t.gameObject != go && !t.gameObject.activeSelf) continue;
                foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (nowActive) { if (!mb.awoken) Awaken(mb); else if (mb.enabled) Call(mb, "OnEnable"); }
                    else if (mb.awoken && mb.enabled) { Call(mb, "OnDisable"); coroutines.RemoveAll(c => c.owner == mb); }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b is MonoBehaviour mb && mb.awoken && mb.gameObject.activeInHierarchy && !mb.gameObject.isAsset && building == 0)
                Call(mb, mb.enabled ? "OnEnable" : "OnDisable");
        }

        internal static void Send(GameObject go, string method, object value, bool withArg, SendMessageOptions options)
        {
            bool any = false;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed) any |= Call(mb, method, value, withArg);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError($"SendMessage {method} has no receiver! ({go.name})");
        }

        internal static void SendTo(Component c, string method, object value = null) { if (c is MonoBehaviour mb && Live(mb)) Call(mb, method, value, value != null); }

        // ---- coroutines and invokes ----
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string method)
        {
            var co = new Coroutine { owner = mb, method = method };
            if (routine == null) { co.done = true; return co; }
            co.stack.Push(routine);
            if (!mb.gameObject.activeInHierarchy) { Debug.LogError($"Coroutine couldn't be started because the game object '{mb.name}' is inactive!"); co.done = true; return co; }
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            coroutines.ForEach(c => c.done |= c.owner == mb);
            coroutines.RemoveAll(c => c.done);
        }

        static bool Ready(Coroutine co)
        {
            switch (co.waitFor)
            {
                case null: return true;
                case WaitForSeconds _: return Time.time >= co.resumeAt;
                case WWW www: return www.isDone;
                case Coroutine other: return other.done;
                // WaitForFixedUpdate, WaitForEndOfFrame and any other yielded value resume here
                // after the next Update, unlike Unity, which resumes them after a fixed step or
                // after the frame's rendering and OnGUI.
                default: return true;
            }
        }

        static void Advance(Coroutine co)
        {
            while (true)
            {
                if (co.done) return;
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Exception(ex, co.owner, co.method ?? "coroutine"); more = false; co.stack.Clear(); }
                if (!more)
                {
                    if (co.stack.Count > 0) co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; coroutines.Remove(co); return; }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitFor = y;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                return;
            }
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time) => invokes.Add((mb, method, Time.time + time));
        internal static void CancelInvoke(MonoBehaviour mb, string method) => invokes.RemoveAll(i => i.mb == mb && (method == null || i.method == method));

        // ---- destroy and clone ----
        internal static void DestroyLater(Object o, float t) { if (!toDestroy.Any(d => d.obj == (object)o)) toDestroy.Add((o, Time.time + t)); }

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (var t in go.transform.Subtree().Reverse().ToList())
                {
                    var g = t.gameObject;
                    foreach (var c in g.components.ToList()) if (!(c is Transform)) DestroyComponent(c);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (o is Component c && !(c is Transform)) DestroyComponent(c);
            else o.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb && mb.awoken && !c.gameObject.isAsset)
            {
                if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                Call(mb, "OnDestroy");
            }
            c.destroyed = true;
            c.gameObject.components.Remove(c);
            coroutines.RemoveAll(x => x.owner == c);
            invokes.RemoveAll(x => x.mb == c);
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            GameObject result = null;
            Build(() =>
            {
                result = CloneTree(srcGo.transform, null, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
                if (position.HasValue) result.transform.position = position.Value;
                if (rotation.HasValue) result.transform.rotation = rotation.Value;
                result.name = srcGo.name + "(Clone)";
            });
            return original is GameObject ? result : (Object)map[original];
        }

        static GameObject CloneTree(Transform src, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(src.gameObject.name) { tag = src.gameObject.tag, layer = src.gameObject.layer };
            go.activeSelf_ = src.gameObject.activeSelf;
            map[src.gameObject] = go; map[src] = go.transform;
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.localPosition = src.localPosition; go.transform.localRotation = src.localRotation; go.transform.localScale = src.localScale;
            foreach (var c in src.gameObject.components.Where(c => !(c is Transform)))
            {
                var n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = go; go.components.Add(n); map[c] = n;
            }
            foreach (var child in src.children) CloneTree(child, go.transform, map);
            foreach (var n in go.components) if (!(n is Transform)) Added(n);
            return go;
        }

        /// <summary>
        /// Every instance field below Component is copied, private and unserialized ones too,
        /// whereas Unity copies only serialized fields and leaves the others at their initial
        /// values. A List or Dictionary, not being ICloneable, ends up shared by original and
        /// clone, where Unity gives the clone its own copy of a serialized list.
        /// </summary>
        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "awoken" || f.Name == "started") continue;
                    var v = f.GetValue(src);
                    if (v is Object o && map.TryGetValue(o, out var m)) v = m;
                    else if (v is Array a && a.GetType().GetElementType().IsSubclassOf(typeof(Object)))
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++) if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copy.SetValue(me, i);
                        v = copy;
                    }
                    else if (v is ICloneable cl && !(v is string)) v = cl.Clone();
                    f.SetValue(dst, v);
                }
        }

        // ---- the frame ----
        static IEnumerable<MonoBehaviour> Behaviours() => objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).ToList();

        static void Each(string callback)
        {
            foreach (var mb in Behaviours())
                if (Live(mb) && mb.started) Call(mb, callback);
        }

        /// <summary>Runs one frame of FrameStep seconds.</summary>
        public static void Frame()
        {
            Time.BeginFrame(FrameStep);
            Input.BeginFrame();
            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Each("FixedUpdate");
                Physics.Step(Time.fixedDeltaTime);
            }
            Physics.MouseEvents();
            // Start runs here, after the frame's fixed steps, so a behaviour's first FixedUpdate
            // waits until the next frame, unlike Unity, which calls Start before the first
            // FixedUpdate.
            foreach (var mb in Behaviours())
                if (Live(mb) && !mb.started) { mb.started = true; Call(mb, "Start"); }
            Each("Update");
            foreach (var inv in invokes.Where(i => i.at <= Time.time).ToList())
            {
                invokes.Remove(inv);
                if (!inv.mb.destroyed && inv.mb.gameObject.activeInHierarchy) Call(inv.mb, inv.method);
            }
            foreach (var co in coroutines.ToList())
                if (!co.done && Ready(co)) Advance(co);
            Each("LateUpdate");
            GUI.BeginFrame();
            // OnGUI runs once per frame, while Unity calls it once for each GUI event, which means
            // at least a layout and a repaint pass per frame.
            Each("OnGUI");
            foreach (var d in toDestroy.Where(d => d.at <= Time.time).ToList()) { toDestroy.Remove(d); DestroyNow(d.obj); }
            Input.EndFrame();
            if (levelToLoad != null) { var l = levelToLoad; levelToLoad = null; LoadLevelNow(l); }
        }

        public static void Run(float seconds) { int n = (int)Math.Round(seconds / FrameStep); for (int i = 0; i < n; i++) Frame(); }

        public static void WriteLine(string line)
        {
            Log.Add(line);
            if (Echo) Console.WriteLine(line);
        }
    }
}
