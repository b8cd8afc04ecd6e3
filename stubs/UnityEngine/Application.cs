// Stand-in for the Unity engine (UnityEngine.dll): the application, saved preferences, input, time, the screen,
// the log, Resources and WWW. What goes out of the game (links, quitting) is recorded for the host in Host.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; internal set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "PuzzleGame");

        /// <summary>A player build, not the editor.</summary>
        public static bool isEditor => false;
        public static bool isWebPlayer => false;
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) => Runtime.levelToLoad = name;

        /// <summary>
        /// This stub only logs and records the address, while Unity opens it in the browser or
        /// system handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); Host.OpenedUrls.Add(url); }
        /// <summary>
        /// This stub only logs and sets Host.QuitRequested, so frames keep running, while Unity's
        /// player closes.
        /// </summary>
        public static void Quit() { Debug.Log("Quit"); Host.QuitRequested = true; }
    }

    /// <summary>Kept in memory, written to PlayerPrefs.json under persistentDataPath on Save, read on first use.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> store;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, object> Store
        {
            get
            {
                if (store != null) return store;
                store = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var (key, entry) in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath)))
                        store[key] = entry[0] == "int" ? int.Parse(entry[1], CultureInfo.InvariantCulture)
                                   : entry[0] == "float" ? float.Parse(entry[1], CultureInfo.InvariantCulture)
                                   : (object)entry[1];
                return store;
            }
        }

        internal static void Forget() => store = null;

        public static void SetInt(string key, int value) => Store[key] = value;
        public static void SetFloat(string key, float value) => Store[key] = value;
        public static void SetString(string key, string value) => Store[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => Store.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Store.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Store.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Store.ContainsKey(key);
        public static void DeleteKey(string key) => Store.Remove(key);
        public static void DeleteAll() => Store.Clear();

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            var data = Store.ToDictionary(p => p.Key, p => new[]
            {
                p.Value is int ? "int" : p.Value is float ? "float" : "string",
                Convert.ToString(p.Value, CultureInfo.InvariantCulture)
            });
            File.WriteAllText(FilePath, JsonSerializer.Serialize(data));
        }
    }

    public enum KeyCode { None, A, L, Escape }

    /// <summary>Set by the host through Host.cs.</summary>
    public static class Input
    {
        internal static bool pressed, released;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static bool multiTouchEnabled { get; set; } = true;
        /// <summary>
        /// Only button 0 is reported here, and buttons 1 and 2 always give false, unlike Unity. The
        /// same holds for GetMouseButtonUp.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
        public static bool GetMouseButtonUp(int button) => button == 0 && released;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; internal set; }
        public static float time => (float)now;
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed at 480 by 800 unless the host sets them, while Unity reports the real
        /// window or display size.
        /// </summary>
        public static int width { get; internal set; } = 480;
        public static int height { get; internal set; } = 800;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Write(message?.ToString() ?? "Null");
        public static void LogException(Exception e) => Host.Write("Exception: " + e);
    }

    /// <summary>Reads the files under Resources/ next to the built game; a missing one gives null.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly string[] images = { ".png", ".jpg", ".jpeg" };

        internal static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type type)
        {
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir)
                ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path))
                : null;
            return file == null ? null : LoadFile(file, type);
        }

        /// <summary>The asset at the path, or every asset in the folder at the path.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Root, path);
            var files = Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal) : Enumerable.Empty<string>();
            var one = Load(path, typeof(T));
            return (one != null ? new[] { one } : files.Select(f => LoadFile(f, typeof(T)))).OfType<T>().ToArray();
        }

        static Object LoadFile(string file, Type type)
        {
            string key = file + "|" + type.Name;
            if (loaded.TryGetValue(key, out var cached)) return cached;
            string name = Path.GetFileNameWithoutExtension(file);
            Object asset = null;
            if (images.Contains(Path.GetExtension(file).ToLowerInvariant()))
            {
                var tex = new Texture2D(1, 1) { name = name };
                tex.LoadImage(File.ReadAllBytes(file));
                asset = type == typeof(Sprite) ? Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : tex;
            }
            else if (type == typeof(Object) || type == typeof(TextAsset))
                asset = new TextAsset { name = name, text = File.ReadAllText(file) };
            return type.IsInstanceOfType(asset) ? loaded[key] = asset : null;
        }

        internal static void Forget() => loaded.Clear();
    }

    /// <summary>Reads file:// addresses; there is no network here.</summary>
    public class WWW : IDisposable
    {
        readonly byte[] data;
        public string error { get; }

        public WWW(string url)
        {
            if (!url.StartsWith("file://")) { error = "Cannot connect to destination host"; return; }
            string path = "/" + url.Substring("file://".Length).TrimStart('/');
            try { data = File.ReadAllBytes(path); }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { error = "Couldn't open file " + path; }
        }

        public Texture2D texture
        {
            get
            {
                var tex = new Texture2D(8, 8);
                if (data != null) tex.LoadImage(data);
                return tex;
            }
        }

        public void LoadImageIntoTexture(Texture2D tex) { if (data != null) tex.LoadImage(data); }
        public void Dispose() { }
    }

    public class WWWForm
    {
        public readonly Dictionary<string, byte[]> binaryData = new Dictionary<string, byte[]>();
        /// <summary>
        /// The file name is ignored here, though Unity sends it with the upload. A repeated field
        /// name replaces the earlier bytes.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) => binaryData[fieldName] = contents;
    }

    /// <summary>The Android activity is the device's host and is not rebuilt: each Call is logged and recorded in Host.ActivityCalls, and answers nothing.</summary>
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("Android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
            Host.ActivityCalls.Add(new Host.ActivityCall(methodName, args));
        }

        /// <summary>
        /// This reads no Java field. Asking for an AndroidJavaObject gives a new one named after
        /// the field, and any other type gives its default, where Unity returns the field's value.
        /// </summary>
        public T GetStatic<T>(string fieldName) =>
            typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : default;

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Stand-in for the Unity Ads service: no ad is ever showing.</summary>
    public static class Advertisement
    {
        public static bool isShowing => false;
    }
}

namespace UnityEngine.UI
{
    /// <summary>The game only imports UnityEngine.UI; this marks the namespace.</summary>
    internal static class Namespace { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The game only imports UnityEngine.SceneManagement; this marks the namespace.</summary>
    internal static class Namespace { }
}
