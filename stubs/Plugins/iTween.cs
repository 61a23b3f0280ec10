// Replacement of the iTween tween plug-in: each tween is an iTween component on the tweened object that
// moves, rotates, scales, fades or shakes it over frames, as the caller's hash of options asks, and
// removes itself when done. Only the members the scripts call.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeOutQuad, easeInOutQuad,
        easeInExpo, easeOutExpo,
        easeOutElastic
    }

    public enum LoopType { none, loop, pingPong }

    /// <summary>What a tween changes; a tween that starts takes over from one of the same kind running on the object.</summary>
    enum Kind { Move, Rotate, Scale, Fade, Shake }
    /// <summary>To: from the current value to the target; From: from the target back to the current value;
    /// Add: from the current value by an amount.</summary>
    enum Mode { To, From, Add }

    const string CameraFadeName = "iTween Camera Fade";
    const float Tolerance = 1e-4f;

    Kind kind;
    Mode mode;
    Hashtable options;
    float duration, delay, elapsed;
    EaseType easeType;
    LoopType loopType;
    bool isLocal, ignoreTimeScale, running;
    // Positions, euler angles and scales are Vector3s; a fade keeps its alpha in x; a shake's "to" is its amount.
    Vector3 from, to;
    Vector3[] path;

    // ---- the calls the scripts make ----

    /// <summary>Pairs of key and value; keys are matched without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
            if (args[i] != null) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) => MoveTo(target, Hash("position", position, "time", time));
    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, Mode.To);
    public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, Mode.From);
    public static void MoveAdd(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, Mode.Add);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate, Mode.To);
    public static void RotateAdd(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate, Mode.Add);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale, Mode.To);
    public static void FadeTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Fade, Mode.To);
    public static void FadeFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Fade, Mode.From);
    /// <summary>Only the alpha ("a" or "alpha") of the color is tweened.</summary>
    public static void ColorFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Fade, Mode.From);
    /// <summary>Random offsets of up to amount on each axis that die down over time; it ends where it began.</summary>
    public static void ShakePosition(GameObject target, Vector3 amount, float time) => Launch(target, Hash("amount", amount, "time", time), Kind.Shake, Mode.Add);

    /// <summary>Removes every tween of the object at once.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) DestroyImmediate(tween);
    }

    /// <summary>A full-screen black GUITexture in front of the other GUI elements, at alpha 0 (kept if it exists).</summary>
    public static GameObject CameraFadeAdd()
    {
        var fade = GameObject.Find(CameraFadeName);
        if (fade != null) return fade;
        fade = new GameObject(CameraFadeName);
        fade.transform.position = new Vector3(0, 0, 1000);
        var texture = fade.AddComponent<GUITexture>();
        texture.texture = new Texture2D { name = "black" };
        texture.color = new Color(0, 0, 0, 0);
        texture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        return fade;
    }

    /// <summary>Fades the camera fade texture to the alpha "amount".</summary>
    public static void CameraFadeTo(Hashtable args) => FadeTo(CameraFadeAdd(), args);

    // ---- starting ----

    static void Launch(GameObject target, Hashtable args, Kind kind, Mode mode)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.mode = mode;
        tween.options = args;
        tween.duration = tween.Number("time", 1);
        tween.delay = tween.Number("delay", 0);
        tween.easeType = ParseEase(tween.options["easetype"]);
        var loop = tween.options["looptype"];
        tween.loopType = loop is LoopType type ? type : loop is string name && Enum.TryParse(name, true, out LoopType parsed) ? parsed : LoopType.none;
        tween.isLocal = tween.Flag("islocal");
        tween.ignoreTimeScale = tween.Flag("ignoretimescale");
        if (mode == Mode.From)
        {
            // the object jumps to the given value at once and tweens back to where it was
            tween.to = tween.Read();
            tween.from = tween.Target(tween.to);
            tween.Write(tween.from);
        }
    }

    static EaseType ParseEase(object value) =>
        value is EaseType ease ? ease : value is string name && Enum.TryParse(name, true, out EaseType parsed) ? parsed : EaseType.easeOutExpo;

    float Number(string key, float fallback) => options[key] == null ? fallback : Convert.ToSingle(options[key], CultureInfo.InvariantCulture);
    bool Flag(string key) => options[key] != null && Convert.ToBoolean(options[key], CultureInfo.InvariantCulture);

    /// <summary>The value the tween goes to, from the value it starts at.</summary>
    Vector3 Target(Vector3 start)
    {
        if (kind == Kind.Fade) return new Vector3(Number("alpha", Number("a", Number("amount", start.x))), 0, 0);
        var value = mode == Mode.Add ? Vector3.zero : start;
        if ((mode == Mode.Add ? options["amount"] : kind == Kind.Move ? options["position"] : null) is Vector3 vector) value = vector;
        value = new Vector3(Number("x", value.x), Number("y", value.y), Number("z", value.z));
        if (mode == Mode.Add) return kind == Kind.Shake ? value : start + value;
        if (kind == Kind.Rotate) return start + new Vector3(Mathf.DeltaAngle(start.x, value.x), Mathf.DeltaAngle(start.y, value.y), Mathf.DeltaAngle(start.z, value.z));
        return value;
    }

    // ---- the tweened value ----

    Vector3 Read()
    {
        switch (kind)
        {
            case Kind.Rotate: return isLocal ? transform.localEulerAngles : transform.eulerAngles;
            case Kind.Scale: return transform.localScale;
            case Kind.Fade: return new Vector3(Alpha, 0, 0);
            default: return isLocal ? transform.localPosition : transform.position;
        }
    }

    void Write(Vector3 value)
    {
        switch (kind)
        {
            case Kind.Rotate: if (isLocal) transform.localEulerAngles = value; else transform.eulerAngles = value; break;
            case Kind.Scale: transform.localScale = value; break;
            case Kind.Fade: Alpha = value.x; break;
            default: if (isLocal) transform.localPosition = value; else transform.position = value; break;
        }
    }

    /// <summary>The alpha of the GUITexture's color, else the GUIText's material color, else the renderer's material color.</summary>
    float Alpha
    {
        get
        {
            var texture = GetComponent<GUITexture>();
            if (texture != null) return texture.color.a;
            var text = GetComponent<GUIText>();
            if (text != null) return text.material.color.a;
            var renderer = GetComponent<Renderer>();
            return renderer != null ? renderer.material.color.a : 1;
        }
        set
        {
            var texture = GetComponent<GUITexture>();
            var text = GetComponent<GUIText>();
            var renderer = GetComponent<Renderer>();
            if (texture != null) { var color = texture.color; color.a = value; texture.color = color; }
            else if (text != null) { var color = text.material.color; color.a = value; text.material.color = color; }
            else if (renderer != null) { var color = renderer.material.color; color.a = value; renderer.material.color = color; }
        }
    }

    // ---- running over frames ----

    void Update()
    {
        elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        // a small tolerance keeps sums of frame steps from missing a time by a rounding error
        if (elapsed < delay - Tolerance) return;
        if (!running) Begin();
        float runTime = elapsed - delay;
        float progress = duration > 0 ? runTime / duration : 1;
        if (loopType == LoopType.none && duration - runTime <= Tolerance) progress = 1;
        if (loopType == LoopType.none)
        {
            Write(Value(Math.Min(progress, 1)));
            if (progress >= 1) Complete();
            return;
        }
        float cycle = Mathf.Floor(progress), part = progress - cycle;
        if (loopType == LoopType.pingPong && (int)cycle % 2 == 1) part = 1 - part;
        Write(Value(part));
    }

    /// <summary>After the delay: running tweens of the same kind on the object stop (waiting ones go on waiting),
    /// and the start values are read.</summary>
    void Begin()
    {
        running = true;
        foreach (var other in GetComponents<iTween>())
            if (other != this && other.kind == kind && other.running) DestroyImmediate(other);
        if (mode == Mode.From) return;
        from = Read();
        to = Target(from);
        if (kind == Kind.Move && options["path"] is Vector3[] nodes && nodes.Length > 0)
        {
            path = new[] { from }.Concat(nodes).ToArray();
            to = path[path.Length - 1];
        }
    }

    Vector3 Value(float progress)
    {
        if (kind == Kind.Shake)
        {
            if (progress >= 1) return from;
            var jitter = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));
            return from + Vector3.Scale(to, jitter) * (1 - progress);
        }
        if (progress >= 1) return to;
        float eased = Ease(easeType, progress);
        return path != null ? PathPoint(eased) : Vector3.LerpUnclamped(from, to, eased);
    }

    /// <summary>The point at a share of the path's length, along straight lines from node to node.</summary>
    Vector3 PathPoint(float share)
    {
        float total = 0;
        for (int i = 1; i < path.Length; i++) total += Vector3.Distance(path[i - 1], path[i]);
        float left = Mathf.Clamp01(share) * total;
        for (int i = 1; i < path.Length; i++)
        {
            float length = Vector3.Distance(path[i - 1], path[i]);
            if (length > 0 && left <= length) return Vector3.Lerp(path[i - 1], path[i], left / length);
            left -= length;
        }
        return path[path.Length - 1];
    }

    /// <summary>The tween leaves the object, then oncomplete is sent to oncompletetarget (else the object).</summary>
    void Complete()
    {
        DestroyImmediate(this);
        if (!(options["oncomplete"] is string method)) return;
        var receiver = options["oncompletetarget"] as GameObject ?? gameObject;
        if (receiver == null) return;
        receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
    }

    // ---- eases ----

    /// <summary>The eased share of the way at time share t (0..1); exactly 1 at t = 1. An ease-out is the
    /// ease-in mirrored, an ease-in-out is the ease-in on the first half and the ease-out on the second.</summary>
    internal static float Ease(EaseType ease, float t)
    {
        if (t >= 1) return 1;
        if (ease == EaseType.linear) return t;
        string name = ease.ToString();
        if (name.StartsWith("easeInOut")) return t < 0.5f ? EaseIn(name.Substring(9), 2 * t) / 2 : 1 - EaseIn(name.Substring(9), 2 - 2 * t) / 2;
        if (name.StartsWith("easeOut")) return 1 - EaseIn(name.Substring(7), 1 - t);
        return EaseIn(name.Substring(6), t);
    }

    static float EaseIn(string curve, float t)
    {
        const float elasticTurn = 2 * Mathf.PI / 3;
        switch (curve)
        {
            case "Quad": return t * t;
            case "Expo": return t <= 0 ? 0 : Mathf.Pow(2, 10 * t - 10);
            case "Elastic": return t <= 0 || t >= 1 ? t : -Mathf.Pow(2, 10 * t - 10) * Mathf.Sin((10 * t - 10.75f) * elasticTurn);
            default: return t;
        }
    }
}
