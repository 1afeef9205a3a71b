// Stand-in for the Unity engine's static services (Screen, Input, Time, Application, Resources,
// Debug, WWW, JsonUtility), written from the game's calls; the host sets the screen and input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Fixed at 480 by 800 until the host sets them; Unity reports the real screen or window
        /// size.
        /// </summary>
        public static int width = 480;
        public static int height = 800;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static bool mouseDown;

        public static Vector3 mousePosition;
        public static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetMouseButton(int button)
        {
            // Only the left button is tracked, so any other button reads false, unlike Unity.
            return button == 0 && mouseDown;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        // host: the left button's state, a key pressed for the next frame
        public static void SetMouse(Vector3 position, bool down)
        {
            mousePosition = position;
            mouseDown = down;
        }

        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Application
    {
        private static string dataPath;

        // what the host can show: the last page opened, and whether the game asked to quit
        public static string openedURL;
        public static bool quitRequested;

        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "LineMania");
                }
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        public static string loadedLevelName
        {
            get { return Engine.SceneName; }
        }

        public static void LoadLevel(string name)
        {
            Engine.LoadScene(name);
        }

        public static void Quit()
        {
            // Unity closes a built player; here only the flag is set for the host.
            quitRequested = true;
            Debug.Log("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            // No browser opens, unlike Unity; the host can read openedURL.
            openedURL = url;
            Debug.Log("Application.OpenURL " + url);
        }
    }

    public static class Resources
    {
        // art and sound are blank placeholders named after their path
        public static T Load<T>(string path) where T : Object, new()
        {
            // Any path gives a new blank asset; Unity gives null when nothing is found at the
            // path.
            T asset = new T();
            asset.name = path;
            return asset;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("error: " + message);
        }
    }

    // a real HTTP GET; HttpClient takes a proxy from the http_proxy environment variable
    public class WWW
    {
        private volatile bool done;

        public WWW(string url)
        {
            this.url = url;
            text = "";
            _ = Fetch();
        }

        public string url { get; private set; }
        public string error { get; private set; }
        public string text { get; private set; }

        public bool isDone
        {
            get { return done; }
        }

        private async Task Fetch()
        {
            try
            {
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(url))
                {
                    text = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            done = true;
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }
}
