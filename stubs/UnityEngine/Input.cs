// A stand-in for the Unity engine (not Unity): keys, touches, saved settings and scene requests.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { A, D, W, S, U, I, P, O, E, R, F8, F9, Space, Return, Escape }
    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector3 position;
    }

    public static class Input
    {
        internal static HashSet<KeyCode> thisFrame = new HashSet<KeyCode>(), lastFrame = new HashSet<KeyCode>();
        internal static readonly List<Touch> touches = new List<Touch>();
        public static bool GetKey(KeyCode key) => thisFrame.Contains(key);
        public static bool GetKeyDown(KeyCode key) => thisFrame.Contains(key) && !lastFrame.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !thisFrame.Contains(key) && lastFrame.Contains(key);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }

    /// <summary>
    /// Values live only in memory for the run. Unity stores them persistently between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Host.SceneAsked = name;
        public static void Quit() => Host.QuitAsked = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Loading only records the request in Host.SceneAsked; nothing is unloaded or built,
        /// unlike in Unity.
        /// </summary>
        public static void LoadScene(string sceneName) => Host.SceneAsked = sceneName;
        public static void LoadScene(int sceneBuildIndex) => Host.SceneAsked = sceneBuildIndex.ToString();
    }
}
