// HOST DRIVER - not part of Unity's API. The small driver that the host (example/ and tests/) uses to do what the
// Unity player and the phone do: build a level's objects when it loads, run frames, press and release the pointer,
// press keys, pause and quit, and read what went out of the game (activity calls, links, the log).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public sealed record ActivityCall(string Method, object[] Args);

        public static readonly List<ActivityCall> ActivityCalls = new List<ActivityCall>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static readonly List<string> LoadedLevels = new List<string>();
        public static readonly List<string> Log = new List<string>();
        public static bool QuitRequested;
        public static bool EchoLog;
        public static float DeltaTime = 1 / 30f;

        /// <summary>What the host builds when a level loads: its scene's objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>Clears the whole engine: objects, coroutines, input, time, loaded preferences and assets, records.</summary>
        public static void Reset(string persistentDataPath = null, int seed = 1)
        {
            foreach (var go in Runtime.objects) go.destroyed = true;
            Runtime.objects.Clear();
            Runtime.coroutines.Clear();
            Runtime.toDestroy.Clear();
            Runtime.levelToLoad = null;
            Input.pressed = Input.released = false;
            Input.keysDown.Clear();
            Input.mousePosition = Vector3.zero;
            Time.now = 0;
            Time.deltaTime = 0;
            Screen.width = 480;
            Screen.height = 800;
            Random.rng = new System.Random(seed);
            if (persistentDataPath != null) Application.persistentDataPath = persistentDataPath;
            Application.loadedLevelName = "";
            PlayerPrefs.Forget();
            Resources.Forget();
            ActivityCalls.Clear(); OpenedUrls.Clear(); LoadedLevels.Clear(); Log.Clear(); Scenes.Clear();
            QuitRequested = false;
        }

        public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

        /// <summary>Loads a level as the player does at start: the scene's builder runs and loadedLevelName is set.</summary>
        public static void LoadLevel(string name)
        {
            Application.LoadLevel(name);
            Runtime.EndOfFrame();
        }

        internal static void LevelLoaded(string name)
        {
            LoadedLevels.Add(name);
            if (Scenes.TryGetValue(name, out var build)) build();
        }

        /// <summary>Adds a component whose fields the scene sets before its Awake, as Unity loads a scene.</summary>
        public static T Add<T>(GameObject go, Action<T> setFields) where T : Component =>
            (T)go.AddComponent(typeof(T), c => setFields((T)c));

        /// <summary>An object that is not in the scene, for Instantiate to copy (its children too).</summary>
        public static GameObject MakePrefab(GameObject root)
        {
            foreach (var g in root.Descendants().ToList()) { g.inScene = false; Runtime.objects.Remove(g); }
            return root;
        }

        public static void Frames(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                Time.deltaTime = DeltaTime;
                Time.now += DeltaTime;
                Runtime.Frame();
                Input.pressed = Input.released = false;
                Input.keysDown.Clear();
            }
        }

        public static void Press(Vector3 screen) { Input.mousePosition = screen; Input.pressed = true; Frames(); }
        public static void MoveTo(Vector3 screen) { Input.mousePosition = screen; Frames(); }
        public static void Release(Vector3 screen) { Input.mousePosition = screen; Input.released = true; Frames(); }
        public static void Tap(Vector3 screen) { Press(screen); Release(screen); }
        public static void Tap(GameObject go) => Tap(ScreenPoint(go.transform.position));
        public static void Key(KeyCode key) { Input.keysDown.Add(key); Frames(); }

        /// <summary>Presses at one point, moves in steps to the other and releases there.</summary>
        public static void Drag(Vector3 from, Vector3 to, int steps = 5)
        {
            Press(from);
            for (int i = 1; i <= steps; i++) MoveTo(Vector3.Lerp(from, to, (float)i / steps));
            Release(to);
        }

        /// <summary>Where a world point shows on the screen of the main camera.</summary>
        public static Vector3 ScreenPoint(Vector3 world)
        {
            Camera cam = Camera.main;
            Vector3 p = cam.transform.position;
            float vx = ((world.x - p.x) / (cam.orthographicSize * cam.aspect) + 1) / 2, vy = ((world.y - p.y) / cam.orthographicSize + 1) / 2;
            return new Vector3(vx * Screen.width, vy * Screen.height, 0);
        }

        /// <summary>The phone pauses or quits the app: every script gets the message, and quitting saves the preferences.</summary>
        public static void Pause(bool paused) => Broadcast("OnApplicationPause", paused);
        public static void Quit() { Broadcast("OnApplicationQuit", null); PlayerPrefs.Save(); }

        static void Broadcast(string message, object value)
        {
            foreach (var b in Runtime.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                b.Send(message, value);
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            if (EchoLog) Console.WriteLine(line);
        }
    }
}
