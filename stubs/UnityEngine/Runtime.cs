// Stand-in for the engine's runtime services (UnityEngine, UnityEngine.SceneManagement): time,
// input, screen, application paths, player prefs, coroutine yields and scene loading. The values
// come from Host, which plays the engine's part.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;

        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime { get; private set; } = 0.02f;
        public static float time => (float)now;
        public static float timeScale { get; set; } = 1f;

        /// <summary>
        /// fixedDeltaTime follows each frame's unscaled step, and scripts cannot set it. In Unity
        /// it is a fixed step that scripts can set.
        /// </summary>
        internal static void Advance(float dt)
        {
            deltaTime = dt * timeScale;
            fixedDeltaTime = dt;
            now += deltaTime;
        }

        internal static void Reset()
        {
            now = 0;
            deltaTime = 0;
            timeScale = 1f;
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<string> keys = new HashSet<string>();
        internal static bool mouseHeld, mouseWasHeld;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(string name) => keys.Contains(name);

        public static bool GetKeyDown(KeyCode key) => keys.Contains(Name(key));

        internal static string Name(KeyCode key) => key.ToString().ToLowerInvariant();

        /// <summary>
        /// Only button 0 ever reports here; Unity reports the other mouse buttons too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !mouseWasHeld;

        public static bool GetMouseButtonUp(int button) => button == 0 && !mouseHeld && mouseWasHeld;

        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

        // Input is set for one frame.
        internal static void Clear()
        {
            keys.Clear();
            mouseWasHeld = mouseHeld;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        static string path = Path.Combine(Directory.GetCurrentDirectory(), "persistentData");

        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(path);
                return path;
            }
            set => path = value;
        }

        /// <summary>The last address OpenURL was given; nothing is opened.</summary>
        public static string openedURL { get; private set; }

        public static void OpenURL(string url) => openedURL = url;
    }

    /// <summary>
    /// Only integers are held, and only in memory for the run. Unity's prefs also hold floats and
    /// strings and persist between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;

        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string method;
        internal IEnumerator routine;
        internal object wait;
        internal double resumeAt;
        internal bool stopped;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        // The scene is replaced at the end of the frame.
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Host.RequestLoad(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName) => Host.RequestLoadAsync(sceneName);
    }
}
