// Part of the plain stand-in for the Unity engine: Time, Input and KeyCode, Debug, Application,
// Screen, SystemInfo, Cursor, Resources, RemoteSettings, WWW, GUI and GUIStyle.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD, unscaledTimeD;
        static float _timeScale = 1f;
        /// <summary>Game time at the start of this frame (advances by deltaTime after each frame).</summary>
        public static float time => (float)timeD;
        public static float unscaledTime => (float)unscaledTimeD;
        public static float timeSinceLevelLoad => (float)(timeD - levelLoadTime);
        internal static double levelLoadTime;
        public static float realtimeSinceStartup => (float)unscaledTimeD;
        public static float deltaTime => EngineHost.step * _timeScale;
        public static float unscaledDeltaTime => EngineHost.step;
        public static float smoothDeltaTime => deltaTime;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime => time;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static int frameCount { get; internal set; }
        public static float timeScale { get => _timeScale; set => _timeScale = Math.Max(0, value); }
        internal static void Advance() { timeD += deltaTime; unscaledTimeD += EngineHost.step; frameCount++; }
        internal static void Reset() { timeD = unscaledTimeD = levelLoadTime = 0; _timeScale = 1; frameCount = 0; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39,
        LeftParen = 40, RightParen = 41, Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2,
    }

    /// <summary>Fed by EngineHost: each queued press or release takes effect at the start of a frame,
    /// at most one change per key or button a frame, so down, held and up each last a frame.</summary>
    public static class Input
    {
        static readonly HashSet<int> held = new HashSet<int>(), down = new HashSet<int>(), up = new HashSet<int>();
        static readonly List<(int code, bool press)> queue = new List<(int, bool)>();
        static Vector3 _mouse;
        const int MouseBase = 100000;
        public static Vector3 mousePosition { get => _mouse; internal set => _mouse = value; }
        internal static Vector3 lastMouse;
        public static bool GetKey(KeyCode k) => held.Contains((int)k);
        public static bool GetKeyDown(KeyCode k) => down.Contains((int)k);
        public static bool GetKeyUp(KeyCode k) => up.Contains((int)k);
        public static bool GetKey(string name) => TryKey(name, out var k) && GetKey(k);
        public static bool GetKeyDown(string name) => TryKey(name, out var k) && GetKeyDown(k);
        public static bool GetKeyUp(string name) => TryKey(name, out var k) && GetKeyUp(k);
        static bool TryKey(string n, out KeyCode k) => Enum.TryParse(n, true, out k);
        public static bool GetMouseButton(int b) => held.Contains(MouseBase + b);
        public static bool GetMouseButtonDown(int b) => down.Contains(MouseBase + b);
        public static bool GetMouseButtonUp(int b) => up.Contains(MouseBase + b);
        public static bool anyKey => held.Count > 0;
        public static bool anyKeyDown => down.Count > 0;
        public static string inputString => "";
        public static int touchCount => 0;
        public static bool touchSupported => false;
        public static bool mousePresent => true;
        public static bool multiTouchEnabled { get; set; }
        public static Vector2 mouseScrollDelta => Vector2.zero;
        public static float GetAxis(string axis) => 0f;
        public static float GetAxisRaw(string axis) => 0f;
        public static bool GetButton(string b) => false;
        public static bool GetButtonDown(string b) => false;
        public static bool GetButtonUp(string b) => false;

        internal static void Queue(KeyCode k, bool press) => queue.Add(((int)k, press));
        internal static void QueueMouse(int b, bool press) => queue.Add((MouseBase + b, press));
        internal static void BeginFrame()
        {
            var touched = new HashSet<int>();
            int i = 0;
            for (; i < queue.Count; i++)
            {
                var (code, press) = queue[i];
                if (!touched.Add(code)) break;
                if (press) { if (held.Add(code)) down.Add(code); }
                else if (held.Remove(code)) up.Add(code);
            }
            queue.RemoveRange(0, i);
        }
        internal static void EndFrame() { down.Clear(); up.Clear(); lastMouse = _mouse; }
        internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); queue.Clear(); _mouse = lastMouse = Vector3.zero; }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static bool isDebugBuild => true;
        public static void Log(object message) => EngineHost.Print(Str(message));
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => EngineHost.Print("warning: " + Str(message));
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) => EngineHost.Print("error: " + Str(message));
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception e) => Engine.LogException(e);
        public static void LogException(Exception e, Object context) => Engine.LogException(e);
        public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) LogError("Assertion failed: " + Str(message)); }
        public static void DrawLine(Vector3 a, Vector3 b, Color c = default, float duration = 0) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c = default, float duration = 0) { }
        public static void Break() { }
        static string Str(object m) => m == null ? "Null" : m.ToString();
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown, Hungarian = 18
    }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>Tells the host the game asked to quit (EngineHost.quitRequested) and prints "application quit".</summary>
        public static void Quit() { EngineHost.quitRequested = true; EngineHost.Print("application quit"); }
        public static void Quit(int exitCode) => Quit();
        public static void OpenURL(string url) => EngineHost.Print("open url: " + url);
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string dataPath => AppContext.BaseDirectory;
        public static string persistentDataPath => EngineHost.dataDir ?? Path.GetTempPath();
        public static string temporaryCachePath => Path.GetTempPath();
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isMobilePlatform => false;
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static bool isFocused { get; internal set; } = true;
        public static bool runInBackground { get; set; }
        public static string version => "1.0";
        public static string productName => "Game";
        public static string companyName => "";
        public static string identifier => "com.game";
        public static string unityVersion => "2018.4.0f1";
        public static NetworkReachability internetReachability => NetworkReachability.NotReachable;
        public static event Action<string, string, LogType> logMessageReceived { add { } remove { } }
    }

    public struct Resolution { public int width, height, refreshRate; }
    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }

    public static class Screen
    {
        public static int width => EngineHost.screenWidth;
        public static int height => EngineHost.screenHeight;
        public static float dpi => 96f;
        public static bool fullScreen { get; set; } = true;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; }
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static Resolution[] resolutions => new[] { currentResolution };
        public static Rect safeArea => new Rect(0, 0, width, height);
        /// <summary>Prints a line and keeps fullScreen; the host's screen (EngineHost.screenWidth/Height,
        /// which width, height and the cameras report) stays as the host set it.</summary>
        public static void SetResolution(int w, int h, bool full)
        {
            fullScreen = full;
            EngineHost.Print("screen: " + w + "x" + h + (full ? " fullscreen" : " windowed"));
        }
        public static void SetResolution(int w, int h, bool full, int refreshRate) => SetResolution(w, h, full);
    }

    public static class SystemInfo
    {
        public static string deviceName => "stand-in";
        public static string deviceModel => "plain";
        public static string deviceUniqueIdentifier => "0000";
        public static string operatingSystem => Environment.OSVersion.ToString();
        public static int systemMemorySize => 4096;
        public static int processorCount => Environment.ProcessorCount;
        public static string graphicsDeviceName => "none";
    }

    public enum CursorMode { Auto, ForceSoftware }
    public enum CursorLockMode { None, Locked, Confined }
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
        /// <summary>Prints a line for the host.</summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
            => EngineHost.Print("cursor: " + (texture == null ? "default" : texture.name.Length > 0 ? texture.name : "custom"));
    }

    public static class Resources
    {
        /// <summary>The Resources folder beside the program (bin/Resources).</summary>
        public static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");
        /// <summary>TextAsset from Resources/path(.txt/.json/.csv/.bytes), SpriteAtlas from a folder or
        /// file Resources/path(.*), Texture2D/Sprite from an image file; null when absent.</summary>
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));
        public static Object Load(string path, Type type)
        {
            string full = Path.Combine(Root, path);
            string file = File.Exists(full) ? full : null;
            if (file == null && Directory.Exists(Path.GetDirectoryName(full)))
                foreach (var f in Directory.GetFiles(Path.GetDirectoryName(full), Path.GetFileName(full) + ".*")) { file = f; break; }
            if (type == typeof(U2D.SpriteAtlas))
            {
                if (Directory.Exists(full)) return U2D.SpriteAtlas.FromFolder(full, Path.GetFileName(path));
                return file != null ? U2D.SpriteAtlas.FromFile(file, Path.GetFileName(path)) : null;
            }
            if (file == null) return null;
            if (type == typeof(Texture2D) || type == typeof(Texture)) return Texture2D.FromFile(file);
            if (type == typeof(Sprite))
            {
                var t = Texture2D.FromFile(file);
                return Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
            }
            if (type == typeof(TextAsset) || type == typeof(Object)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            return null;
        }
        public static T[] LoadAll<T>(string path) where T : Object { var o = Load<T>(path); return o == null ? new T[0] : new[] { o }; }
        public static void UnloadUnusedAssets() { }
        public static void UnloadAsset(Object o) { }
    }

    public static class RemoteSettings
    {
        public static void ForceUpdate() { }
        public static int GetInt(string key) => 0;
        public static int GetInt(string key, int defaultValue) => defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => defaultValue;
        public static bool GetBool(string key) => false;
        public static bool GetBool(string key, bool defaultValue) => defaultValue;
        public static string GetString(string key, string defaultValue = "") => defaultValue;
        public static bool HasKey(string key) => false;
        public static event Action Updated { add { } remove { } }
    }

    /// <summary>Loads at once from a file path or a file:// URL; other URLs give an error.</summary>
    public class WWW : IDisposable
    {
        public string url { get; }
        public byte[] bytes { get; } = new byte[0];
        public string error { get; }
        public bool isDone => true;
        public float progress => 1f;
        public WWW(string url)
        {
            this.url = url;
            string path = url;
            if (path.StartsWith("file://")) path = Uri.UnescapeDataString(path.Substring(7));
            else if (path.Contains("://")) { error = "Cannot connect to destination host"; return; }
            try { bytes = File.ReadAllBytes(path); }
            catch (Exception e) { error = e.Message; }
        }
        public string text => System.Text.Encoding.UTF8.GetString(bytes);
        public Texture2D texture => Texture2D.FromBytes(bytes);
        public static string EscapeURL(string s) => Uri.EscapeDataString(s ?? "").Replace("%20", "+");
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString((s ?? "").Replace("+", " "));
        public void Dispose() { }
    }

    public static class GUI
    {
        /// <summary>Nothing is drawn; the last label text is kept for the host.</summary>
        public static string lastLabel;
        public static Color color { get; set; } = Color.white;
        public static void Label(Rect position, string text) => lastLabel = text;
        public static void Label(Rect position, string text, GUIStyle style) => lastLabel = text;
        public static bool Button(Rect position, string text) => false;
        public static void Box(Rect position, string text) { }
    }
    public class GUIStyleState { public Color textColor; public Texture2D background; }
    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
        public bool wordWrap;
        public FontStyle fontStyle;
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { fontSize = other.fontSize; normal = new GUIStyleState { textColor = other.normal.textColor }; alignment = other.alignment; }
    }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
}
