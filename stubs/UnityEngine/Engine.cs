// Stand-in for the Unity player: the frame loop a host calls, and the static services the scripts
// use (Time, PlayerPrefs, Application, Input, Screen, AudioListener, Debug). Nothing is rendered,
// no physics runs, and nothing is printed per frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly double due;
            internal Invocation(MonoBehaviour owner, string method, float delay) { this.owner = owner; this.method = method; due = Time.now + delay; }
        }

        /// <summary>Starts afresh: no objects, no saved prefs, time at zero and running, no input.</summary>
        public static void Reset()
        {
            EndScene();
            PlayerPrefs.DeleteAll();
            Time.now = 0; Time.frameCount = 0; Time.deltaTime = 0; Time.timeScale = 1;
            Input.axes.Clear(); Input.keys.Clear();
            GUI.heldButton = null; GUI.matrix = Matrix4x4.identity; GUI.drawn.Clear();
            Screen.width = 1920; Screen.height = 1080;
            AudioListener.pause = false;
            Application.loadedLevelName = ""; Application.openedURL = null; Application.quitRequested = false;
        }

        /// <summary>Runs one frame of the given length: Awake, OnEnable and Start where due, then
        /// FixedUpdate, Update and OnGUI, then the Invokes and coroutines that are due.</summary>
        public static void Frame(float step = 0.02f)
        {
            Time.deltaTime = step * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.frameCount++;
            GUI.drawn.Clear();
            var all = scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).ToArray();
            foreach (var b in all)
            {
                if (!b.gameObject.activeInHierarchy) { b.wasEnabled = false; continue; }
                if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
                if (b.enabled && !b.wasEnabled) b.Call("OnEnable");
                b.wasEnabled = b.enabled;
            }
            foreach (var b in all.Where(b => b.awoken && !b.started))
                if (Runs(b)) { b.started = true; b.Call("Start"); }
            foreach (var message in new[] { "FixedUpdate", "Update", "OnGUI" })
                foreach (var b in all.Where(b => b.started))
                    if (Runs(b)) { GUI.matrix = Matrix4x4.identity; b.Call(message); }
            foreach (var i in invokes.Where(i => i.due <= Time.now + 1e-5).ToArray())
            {
                invokes.Remove(i);
                if (!i.owner.destroyed) i.owner.Call(i.method);
            }
            foreach (var c in coroutines.Where(c => c.resumeFrame <= Time.frameCount && c.resumeAt <= Time.now + 1e-5).ToArray())
                if (!c.owner.gameObject.activeInHierarchy || !c.Step()) coroutines.Remove(c);
        }

        public static void Frames(int count, float step = 0.02f)
        {
            for (int i = 0; i < count; i++) Frame(step);
        }

        static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        internal static void EndScene()
        {
            foreach (var g in scene.ToArray()) Object.Destroy(g);
            invokes.Clear();
            coroutines.Clear();
        }
    }

    public static class Time
    {
        internal static double now;
        internal static int frameCount;
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>Kept in memory, typed as in Unity: a key read as another type gives the default.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void SetString(string key, string value) { prefs[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static void DeleteAll() { prefs.Clear(); }
    }

    public static class Application
    {
        /// <summary>The scene that is loaded; the host sets the first one and builds each scene's objects.</summary>
        public static string loadedLevelName { get; set; } = "";
        /// <summary>The last URL the game asked to open; nothing is opened.</summary>
        public static string openedURL { get; internal set; }
        public static bool quitRequested { get; internal set; }

        /// <summary>Ends the old scene's objects and names the new scene loaded.</summary>
        public static void LoadLevel(string name)
        {
            Engine.EndScene();
            loadedLevelName = name;
        }
        public static void OpenURL(string url) { openedURL = url; }
        public static void Quit() { quitRequested = true; }
    }

    public enum KeyCode { Escape = 27 }

    /// <summary>Axes and keys as the host sets them.</summary>
    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out var v) ? v : 0; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
        public static void SetKey(KeyCode key, bool held) { if (held) keys.Add(key); else keys.Remove(key); }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    /// <summary>The player's log is not kept.</summary>
    public static class Debug
    {
        public static void Log(object message) { }
    }
}
