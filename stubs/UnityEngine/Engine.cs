// Stand-in for the Unity engine (UnityEngine), not Unity itself: the frame loop that the host runs,
// and the engine services that the game's scripts call (time, input, settings, levels, logging).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The host's side: the scene, one frame at a time, and the input and drawing of a frame.
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static System.Action<int> loader;        // the host's scene loader: builds level N
        public static KeyCode? key;                      // goes down on the next frame
        public static Vector3? click;                    // a touch on the next frame, in screen points from the top left
        public static List<string> drawn = new List<string>();   // what the last frame drew
        internal static List<(float due, Object obj)> destroys = new List<(float, Object)>();
        internal static int? levelToLoad;

        // Destroys the objects of the level before, then builds the level.
        public static void Load(int level)
        {
            foreach (var g in scene.ToArray()) Object.Destroy(g);
            destroys.Clear();
            Application.loadedLevel = level;
            loader(level);
        }

        public static void Frame(float seconds)
        {
            Time.time += seconds;
            var behaviours = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
            bool Live(MonoBehaviour b) => b && b.gameObject.activeInHierarchy;

            foreach (var b in behaviours) if (Live(b) && !b.started) { b.started = true; b.Call("Start"); }
            foreach (var b in behaviours) if (Live(b)) b.Call("Update");
            foreach (var b in behaviours) if (Live(b)) b.RunInvokes();
            foreach (var d in destroys.ToArray())
                if (d.due <= Time.time && destroys.Remove(d)) Object.Destroy(d.obj);
            drawn.Clear();
            foreach (var b in behaviours)
                if (Live(b)) { GUI.matrix = Matrix4x4.identity; b.Call("OnGUI"); }
            key = null;
            click = null;
            if (levelToLoad is int level) { levelToLoad = null; Load(level); }
        }

        // Keeps what is drawn, placed on the screen by GUI.matrix; true when this frame's touch lands in it.
        internal static bool Draw(string kind, string name, Rect position)
        {
            var onScreen = GUI.matrix.Place(position);
            drawn.Add($"{kind} {name} at {onScreen}");
            return click is Vector3 touch && onScreen.Contains(touch);
        }
    }

    public static class Time { public static float time; }

    public static class Screen { public static int width = 1280, height = 800; }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.key == key;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static bool quit;                         // Quit() was called: the host ends

        // Takes effect at the end of the frame.
        public static void LoadLevel(int index) => Engine.levelToLoad = index;
        public static void Quit() => quit = true;
    }

    // The values live in memory.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key) => values.GetValueOrDefault(key, "");
        public static void SetString(string key, string value) => values[key] = value;
        public static void Save() { }
    }

    public static class Random
    {
        static System.Random generator = new System.Random(1);   // a fixed seed, so that runs repeat

        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Debug.Log("activity indicator style: " + style);
        public static void StartActivityIndicator() => Debug.Log("activity indicator started");
    }

    public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
    public class AndroidJavaClass { }
    public class AndroidJavaObject { }
}
