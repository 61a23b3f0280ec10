// The host example: does the engine's part of loading scenes, running frames and feeding typed input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
    /// <summary>Marks a method that builds the named scenes of a game; with no names it registers the game's prefabs.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SceneAttribute : Attribute
    {
        public readonly string Game;
        public readonly string[] Names;
        public SceneAttribute(string game, params string[] names) { Game = game; Names = names; }
    }

    public static class Game
    {
        public const string StartScene = "Splash";

        /// <summary>Starts a game ("ride" or "editor") at its start scene, with PlayerPrefs kept in prefsFile.</summary>
        public static void Start(string game, string prefsFile)
        {
            Host.Reset();
            PlayerPrefs.FilePath = prefsFile;
            // The ad config is read from this machine: the shipped local file.
            string config = "file://" + Path.Combine(Resources.Root, "allcomman.xml");
            PlayerPrefs.SetString(AdIDs.XML_LINK, config);
            PlayerPrefs.SetString(AdIDs.BACKUP_XML_LINK, config);
            var methods = typeof(Game).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Select(m => (m, a: m.GetCustomAttribute<SceneAttribute>())).Where(x => x.a != null && (x.a.Game == game || x.a.Game == "both")).ToList();
            if (methods.Count == 0) throw new ArgumentException("No game named " + game + " (ride or editor)");
            foreach (var (m, a) in methods.Where(x => x.a.Names.Length == 0)) Host.Build(() => m.Invoke(null, null));
            foreach (var (m, a) in methods)
                foreach (var name in a.Names) Host.RegisterScene(name, () => m.Invoke(null, null));
            Host.LoadLevelNow(StartScene);
        }

        static void Main(string[] args)
        {
            string game = args.FirstOrDefault() ?? "ride";
            int p = Array.IndexOf(args, "--prefs");
            Start(game, p >= 0 && p + 1 < args.Length ? args[p + 1] : Path.GetFullPath(game + ".prefs"));
            Host.Run(1);
            string line;
            while ((line = Console.ReadLine()) != null)
                if (!Commands.Run(line)) break;
        }
    }
}
