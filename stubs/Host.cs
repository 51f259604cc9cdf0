// A stand-in for the Unity engine, not Unity itself: the engine's loop, scenes, time, input and the
// application's facts. Host is the stand-in's own part: the start (example/) and the tests drive it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static int scene = -1;
        internal static int? pending;

        /// <summary>What the scripts threw, each also logged as Unity's console would.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static void AddScene(int buildIndex, string name, Action build)
        {
            scenes[buildIndex] = new KeyValuePair<string, Action>(name, build);
        }

        public static string SceneName(int buildIndex) { return scenes.ContainsKey(buildIndex) ? scenes[buildIndex].Key : null; }
        internal static int SceneIndex(string name) { return scenes.First(s => s.Value.Key == name).Key; }

        /// <summary>A template object outside the scene: it gets no calls and no physics, and is copied by Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name) { prefab = true };
        }

        public static IEnumerable<GameObject> Live() { return objects.Where(g => g.InScene).ToList(); }

        /// <summary>Removes every object but those kept by DontDestroyOnLoad, then builds the scene.</summary>
        public static void Load(int buildIndex)
        {
            foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Kill(g);
            scene = buildIndex;
            scenes[buildIndex].Value();
        }

        /// <summary>Drops every object, saved value, key and pending load, for a test's fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) Kill(g);
            doomed.Clear();
            Errors.Clear();
            pending = null;
            scene = -1;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Input.held.Clear();
            Input.down.Clear();
            PlayerPrefs.Use(null);
        }

        /// <summary>One frame of the engine's loop.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            List<MonoBehaviour> fresh;
            while ((fresh = Running().Where(b => !b.started).ToList()).Count > 0)
                foreach (MonoBehaviour b in fresh) if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
            // FixedUpdate and one physics step run exactly once per frame here. In Unity, the
            // number of fixed steps in a frame follows elapsed real time and may be zero or
            // several.
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                Physics2D.Step(Time.deltaTime);
            }
            Each("Update");
            GUI.shown.Clear();
            Each("OnGUI");
            GUI.click = null;
            Input.down.Clear();
            foreach (Object o in doomed.ToList()) Kill(o);
            doomed.Clear();
            if (pending.HasValue)
            {
                int next = pending.Value;
                pending = null;
                Load(next);
            }
        }

        public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

        static IEnumerable<MonoBehaviour> Running() { return Live().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(Runs).ToList(); }
        static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy && b.gameObject.InScene; }

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Running()) if (b.started && Runs(b)) Call(b, message);
        }

        /// <summary>Awake and OnEnable, once, for each script of an active object in the scene; OnEnable again when it is switched back on.</summary>
        internal static void Wake(GameObject go, bool switchedOn = false)
        {
            if (!go.InScene || !go.activeInHierarchy) return;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken) { b.awoken = true; Call(b, "Awake"); Call(b, "OnEnable"); }
                else if (switchedOn) Call(b, "OnEnable");
            foreach (Transform child in go.transform.children.ToList()) Wake(child.gameObject, switchedOn);
        }

        /// <summary>Calls a message by name, private methods included, when the script has it.</summary>
        internal static void Call(MonoBehaviour b, string message, object arg = null)
        {
            string key = b.GetType().FullName + "." + message + (arg == null ? "()" : "(arg)");
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == (arg == null ? 0 : 1));
                methods[key] = m;
            }
            if (m == null) return;
            try { m.Invoke(b, arg == null ? null : new[] { arg }); }
            catch (TargetInvocationException e)
            {
                Errors.Add(e.InnerException);
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + b.GetType().Name + "." + message);
            }
        }

        static void Kill(Object o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
                foreach (Component c in g.components) c.destroyed = true;
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                objects.Remove(g);
            }
            else if (o is Component c) c.gameObject.components.Remove(c);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Host.scene; } }

        public static void LoadLevel(int index) { Host.pending = index; }

        static readonly string[] languages = { "en", "uk", "ru", "de", "fr", "es", "it", "pl", "pt" };

        /// <summary>The language of the machine's culture.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                int i = Array.IndexOf(languages, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
                return i < 0 ? SystemLanguage.Unknown : (SystemLanguage)i;
            }
        }
    }

    public enum SystemLanguage { English, Ukrainian, Russian, German, French, Spanish, Italian, Polish, Portuguese, Unknown }

    public static class Time
    {
        public static float timeScale = 1;
        public static int frameCount;
        /// <summary>Each frame, and each physics step, is 1/50 s of scaled time.</summary>
        public static float deltaTime { get { return 0.02f * timeScale; } }
    }

    public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Space }

    /// <summary>Keys that the host holds, by name: up, down, left, right, space.</summary>
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
        static readonly string[] names = { "up", "down", "left", "right", "space" };

        public static void Hold(string key) { if (held.Add(key)) down.Add(key); }
        public static void Release(string key) { held.Remove(key); }

        public static bool GetKey(KeyCode key) { return held.Contains(names[(int)key]); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(names[(int)key]); }
        /// <summary>
        /// An unknown key name gives false in this stub, unlike Unity, which throws an
        /// ArgumentException.
        /// </summary>
        public static bool GetKeyDown(string name) { return down.Contains(name); }

        /// <summary>
        /// Any axis name other than Horizontal reads the vertical keys in this stub; Unity throws
        /// an ArgumentException for an axis that is not set up.
        /// </summary>
        public static float GetAxisRaw(string axis)
        {
            string plus = axis == "Horizontal" ? "right" : "up", minus = axis == "Horizontal" ? "left" : "down";
            return (held.Contains(plus) ? 1 : 0) - (held.Contains(minus) ? 1 : 0);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These sizes are fixed and writable here; Unity's Screen.width and height are read-only
        /// and report the real screen.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Host.SceneName(Host.scene) }; }
        /// <summary>
        /// An unregistered name throws InvalidOperationException from First in this stub, while
        /// Unity logs an error and loads nothing.
        /// </summary>
        public static void LoadScene(string sceneName) { Host.pending = Host.SceneIndex(sceneName); }
    }
}
