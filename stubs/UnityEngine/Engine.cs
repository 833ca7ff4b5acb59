// Stands in for Unity: game time, keys, scene loading, and the engine's frame loop. `Engine` is
// not Unity's: it is the small entry through which the start adds objects to the live scene,
// registers a scene builder by name and runs one frame with the keys held.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        private static double elapsed;

        // Both are scaled by timeScale: at 0 game time stands still while Update and keys go on.
        public static float time => (float)elapsed;
        public static float deltaTime { get; private set; }
        public static float timeScale = 1;

        internal static void Advance(float seconds)
        {
            deltaTime = seconds * timeScale;
            elapsed += deltaTime;
        }
    }

    public enum KeyCode { Space, UpArrow, DownArrow, LeftArrow, RightArrow }

    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();

        private static string Name(KeyCode key) => new[] { "space", "up", "down", "left", "right" }[(int)key];

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
    }

    public static class Engine
    {
        public static TextWriter Log = TextWriter.Null;
        public static readonly List<GameObject> Scene = new List<GameObject>();
        internal static readonly List<GameObject> made = new List<GameObject>();
        internal static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double>();
        internal static string pending;
        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static void Add(GameObject obj) => Scene.Add(obj);

        public static void Register(string sceneName, Action build) => builders[sceneName] = build;

        // Clears the live scene and builds the named one; static fields are left as they are.
        public static void Load(string sceneName)
        {
            Scene.Clear();
            made.Clear();
            doomed.Clear();
            Log.WriteLine("scene " + sceneName + " loaded");
            builders[sceneName]();
        }

        // One frame: time moves on, new scripts Start, physics (the host's shots) runs, every
        // script Updates, then what the frame made is shown and what it destroyed or loaded
        // takes effect.
        public static void Frame(float seconds, IEnumerable<string> keys, Action physics)
        {
            Input.before = Input.held;
            Input.held = new HashSet<string>(keys);
            Time.Advance(seconds);
            var scripts = Scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            physics();
            foreach (var script in scripts) script.Call("Update");

            foreach (var obj in made.Where(Scene.Contains)) Log.WriteLine("+ " + obj.name + " at " + obj.transform.position);
            made.Clear();
            foreach (var obj in doomed.Where(d => d.Value <= Time.time).Select(d => d.Key).ToArray())
            {
                doomed.Remove(obj);
                if (Scene.Remove(obj)) Log.WriteLine("- " + obj.name + " at " + obj.transform.position);
            }
            if (pending != null)
            {
                var sceneName = pending;
                pending = null;
                Load(sceneName);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}
