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
        internal static double levelLoadTime;
        public static float deltaTime => EngineHost.step * _timeScale;
        public static float unscaledDeltaTime => EngineHost.step;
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
        public static bool GetMouseButton(int b) => held.Contains(MouseBase + b);
        public static bool GetMouseButtonDown(int b) => down.Contains(MouseBase + b);
        public static bool GetMouseButtonUp(int b) => up.Contains(MouseBase + b);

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

    public static class Debug
    {
        public static void Log(object message) => EngineHost.Print(Str(message));
        /// <summary>
        /// Unity logs this as an error entry in its console; this stub only prints the message with
        /// an "error: " prefix through the host.
        /// </summary>
        public static void LogError(object message) => EngineHost.Print("error: " + Str(message));
        static string Str(object m) => m == null ? "Null" : m.ToString();
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown, Hungarian = 18
    }

    public static class Application
    {
        /// <summary>Tells the host the game asked to quit (EngineHost.quitRequested) and prints "application quit".</summary>
        public static void Quit() { EngineHost.quitRequested = true; EngineHost.Print("application quit"); }
        /// <summary>
        /// Nothing is opened here; Unity opens the URL in the system browser or handler, while this
        /// stub only prints it.
        /// </summary>
        public static void OpenURL(string url) => EngineHost.Print("open url: " + url);
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        /// <summary>
        /// Settable in this stub and English unless changed; in Unity the property is read-only and
        /// reports the operating system's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
        public static bool isFocused { get; internal set; } = true;
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; } = true;
        /// <summary>Prints a line and keeps fullScreen; the host's screen (EngineHost.screenWidth/Height,
        /// which the cameras report) stays as the host set it.</summary>
        public static void SetResolution(int w, int h, bool full)
        {
            fullScreen = full;
            EngineHost.Print("screen: " + w + "x" + h + (full ? " fullscreen" : " windowed"));
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Fixed strings in this stub; Unity reports the running device's name and model.
        /// </summary>
        public static string deviceName => "stand-in";
        public static string deviceModel => "plain";
    }

    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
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
    }

    public static class RemoteSettings
    {
        /// <summary>
        /// Empty here, so no fetch happens; Unity's ForceUpdate asks the service for fresh
        /// settings.
        /// </summary>
        public static void ForceUpdate() { }
        /// <summary>
        /// Each getter returns its default (or false) whatever the key; Unity returns the fetched
        /// remote value when the key exists.
        /// </summary>
        public static int GetInt(string key, int defaultValue) => defaultValue;
        public static bool GetBool(string key) => false;
        public static bool GetBool(string key, bool defaultValue) => defaultValue;
    }

    /// <summary>Loads at once from a file path or a file:// URL; other URLs give an error.</summary>
    public class WWW : IDisposable
    {
        public string url { get; }
        public byte[] bytes { get; } = new byte[0];
        public string error { get; }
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
        public void Dispose() { }
    }

    public static class GUI
    {
        /// <summary>Nothing is drawn; the last label text is kept for the host.</summary>
        public static string lastLabel;
        public static void Label(Rect position, string text, GUIStyle style) => lastLabel = text;
    }
    public class GUIStyleState { public Color textColor; }
    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyle() { }
    }
}
