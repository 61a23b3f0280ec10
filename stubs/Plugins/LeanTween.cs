// Replacement of the LeanTween tween plug-in: moves of an LTRect (a GUI rectangle the scripts draw with)
// over frames, run by a hidden object that updates every running move each frame. Only the members the
// scripts call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum LeanTweenType { linear, easeOutQuad, easeOutExpo }

/// <summary>A rectangle that tweens can move; the scripts draw at its rect.</summary>
public class LTRect
{
    public Rect rect { get; set; }
    public LTRect(float x, float y, float width, float height) { rect = new Rect(x, y, width, height); }
}

public static class LeanTween
{
    class Move
    {
        public LTRect target;
        public Vector2 from, to;
        public float duration, elapsed;
        public iTween.EaseType ease;
    }

    static readonly List<Move> moves = new List<Move>();
    static GameObject driver;

    /// <summary>Moves the rect's corner to the point over time seconds; options: "ease", a LeanTweenType
    /// (linear if none). A newer move of the same rect takes over from an older one.</summary>
    public static void move(LTRect target, Vector2 to, float time, object[] optional)
    {
        StartDriver();
        var ease = LeanTweenType.linear;
        for (int i = 0; optional != null && i + 1 < optional.Length; i += 2)
            if (optional[i] as string == "ease" && optional[i + 1] is LeanTweenType type) ease = type;
        moves.RemoveAll(m => m.target == target);
        moves.Add(new Move { target = target, from = target.rect.position, to = to, duration = time, ease = System.Enum.Parse<iTween.EaseType>(ease.ToString()) });
    }

    /// <summary>The hidden driver survives scene loads; after a reset of the host it is made again and old moves are dropped.</summary>
    static void StartDriver()
    {
        if (driver != null) return;
        moves.Clear();
        driver = new GameObject("LeanTween");
        driver.AddComponent<LeanTweenDriver>();
        Object.DontDestroyOnLoad(driver);
    }

    internal static void Step(float deltaTime)
    {
        foreach (var move in moves.ToArray())
        {
            move.elapsed += deltaTime;
            float progress = move.duration > 0 ? Mathf.Min(move.elapsed / move.duration, 1) : 1;
            float eased = iTween.Ease(move.ease, progress);
            var rect = move.target.rect;
            rect.position = progress >= 1 ? move.to : move.from + (move.to - move.from) * eased;
            move.target.rect = rect;
            if (progress >= 1) moves.Remove(move);
        }
    }
}

/// <summary>Runs the LeanTween moves each frame.</summary>
class LeanTweenDriver : MonoBehaviour
{
    void Update() => LeanTween.Step(Time.deltaTime);
}
