// The player's typed commands: tap, down/move/up, press/release, tilt, wait, type, answer, show, list, prefs, quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Player
{
    public static class Commands
    {
        /// <summary>
        /// Parses with the invariant culture, so the decimal point is always '.' whatever the
        /// machine's locale.
        /// </summary>
        static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        /// <summary>Runs one command; false on quit.</summary>
        public static bool Run(string line)
        {
            // Only ArgumentException is caught here, and Where throws it for a missing object or
            // camera; its message is printed and true keeps the session going.
            try { return Execute(line); }
            catch (ArgumentException ex) { Console.WriteLine(ex.Message); return true; }
        }

        static bool Execute(string line)
        {
            // Splitting into at most two pieces keeps everything after the first space as one
            // argument, so "show Main Camera" looks up "Main Camera" and "type hello world" types
            // both words.
            var parts = line.Trim().Split(' ', 2);
            // Only the command word is lowered; the argument keeps its case for name lookups and
            // typed text.
            string cmd = parts[0].ToLowerInvariant(), arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (cmd)
            {
                // A line "# note" yields the command "#" and is skipped; "#note" with no space is
                // reported as an unknown command.
                case "": case "#": break;
                // The release goes where the press left the pointer, and two more frames run after
                // it before the next command.
                case "tap": Pointer("down", arg); Host.Frame(); Input.PointerUp(Input.mousePosition); Host.Frame(); Host.Frame(); break;
                case "down": Pointer("down", arg); Host.Frame(); break;
                case "move": Pointer("move", arg); Host.Frame(); break;
                case "up": Input.PointerUp(Input.mousePosition); Host.Frame(); break;
                case "down2": Pointer("down2", arg); Host.Frame(); break;
                case "up2": Input.SecondFingerUp(); Host.Frame(); break;
                case "press": Input.PressKey(Input.Parse(arg)); Host.Frame(); break;
                case "release": Input.ReleaseKey(Input.Parse(arg)); Host.Frame(); break;
                // Needs two numbers, "x y"; z is always 0.
                case "tilt": { var xy = arg.Split(' '); Input.acceleration = new Vector3(F(xy[0]), F(xy[1]), 0); Host.Frame(); break; }
                case "wait": Host.Run(F(arg)); break;
                // The two characters backslash and b become a backspace, so "type ab\b" sends a, b
                // and then a backspace.
                case "type": GUI.Type(arg.Replace("\\b", "\b")); Host.Frame(); break;
                case "answer": if (!AndroidJavaObject.Answer(arg)) Console.WriteLine("no dialog is waiting"); Host.Frame(); break;
                // show, list and prefs only print and run no frame, so they see the state the
                // previous command left.
                case "show": Console.WriteLine(Show(arg)); break;
                // Lists only active objects that have no parent.
                case "list": Console.WriteLine("scene " + Application.loadedLevelName + ": " + string.Join(", ", Host.AllObjects.Where(g => g.activeInHierarchy && g.transform.parent == null).Select(g => g.name))); break;
                case "prefs": foreach (var kv in PlayerPrefs.All) Console.WriteLine(kv.Key + " = " + kv.Value); break;
                case "quit": case "exit": return false;
                default: Console.WriteLine("unknown command: " + cmd + " (tap, down, move, up, down2, up2, press, release, tilt, wait, type, answer, show, list, prefs, quit)"); break;
            }
            return true;
        }

        /// <summary>A pointer event at "X Y" in pixels, or at the centre of the named GUI element or object.</summary>
        static void Pointer(string kind, string arg)
        {
            var xy = arg.Split(' ');
            // Two words whose first is a number are pixel coordinates, so "100 200" gives (100,
            // 200); anything else, spaces included, is a name passed to Where.
            Vector2 p = xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x) ? new Vector2(x, F(xy[1])) : Where(arg);
            // Any kind other than "down" and "down2" moves the pointer.
            if (kind == "down") Input.PointerDown(p); else if (kind == "down2") Input.SecondFingerDown(p); else Input.PointerMove(p);
        }

        public static Vector2 Where(string name)
        {
            var go = GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
            var gui = go.GetComponent<GUIElement>();
            // A GUI element's target is the centre of its screen rectangle.
            if (gui != null) return gui.GetScreenRect().center;
            var col = go.GetComponent<Collider>();
            // A camera inside the object's own root hierarchy is tried before the main camera.
            var cam = go.transform.root.GetComponentInChildren<Camera>() ?? Camera.main ?? throw new ArgumentException("no main camera to see " + name);
            // The collider's bounds centre is preferred over the pivot, and the conversion to
            // Vector2 drops the screen point's depth.
            return cam.WorldToScreenPoint(col != null ? col.bounds.center : go.transform.position);
        }

        public static string Show(string name)
        {
            var go = GameObject.Find(name);
            if (go == null) return name + ": not found (or inactive)";
            var t = go.transform;
            var s = $"{name}: active, tag {go.tag}, position {t.position}, rotation {t.eulerAngles}, scale {t.localScale}";
            // The switch takes the first matching case, so the specific types must stay above
            // Behaviour, which would otherwise take GUITexture, GUIText and Camera; Transform adds
            // nothing because the header line already shows it.
            foreach (var c in go.GetComponents<Component>())
                s += c switch
                {
                    GUITexture g => $"\n  GUITexture enabled={g.enabled} rect={g.GetScreenRect()} texture={g.texture?.name} alpha={g.color.a:F2}",
                    GUIText g => $"\n  GUIText enabled={g.enabled} text=\"{g.text}\" alpha={g.material.color.a:F2}",
                    Rigidbody r => $"\n  Rigidbody velocity={r.velocity} kinematic={r.isKinematic}",
                    Renderer r => $"\n  Renderer enabled={r.enabled} texture={r.material.mainTexture?.name}",
                    AudioSource a => $"\n  AudioSource clip={a.clip?.name} playing={a.isPlaying} volume={a.volume}",
                    Camera cam => $"\n  Camera enabled={cam.enabled}",
                    Reporter r => $"\n  Reporter enabled={r.enabled} log lines={r.lines.Count} drawn={r.lines.Count(GUI.Drawn.Contains)}",
                    Transform => "",
                    Behaviour b => $"\n  {c.GetType().Name} enabled={b.enabled}",
                    _ => $"\n  {c.GetType().Name}"
                };
            return s;
        }
    }
}
