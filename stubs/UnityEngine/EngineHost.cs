// Part of the plain stand-in for the Unity engine: the host side, through which the start
// (example/) and the tests play the engine's part.
//
// CONTRACT (fixed by the project lead; example/ and tests/ are written against exactly these
// signatures, keep them):
//   public static float step = 1f/30f;                 // game seconds per frame
//   public static int screenWidth = 1920, screenHeight = 1080;
//   public static Action<string> output;               // every line the engine prints (Debug.Log, Analytics.CustomEvent,
//                                                       // Application.Quit/OpenURL, Screen.SetResolution, Cursor.SetCursor, ...); default Console.WriteLine
//   public static string dataDir;                      // folder of the PlayerPrefs file (null: in memory only)
//   public static bool quitRequested;                  // set by Application.Quit()
//   public static void Reset();                        // destroy every object incl. DontDestroyOnLoad ones (OnDestroy sent), forget scene
//                                                       // builders, clear coroutines/input/focus, Time back to 0, PlayerPrefs reloaded from dataDir
//   public static void Register(string scene, System.Action build); // builder for a scene name; index = registration order (OnLevelWasLoaded(int))
//   public static void Open(string scene);             // load a scene now (as LoadScene + end of frame)
//   public static void Frame();                        // run one frame
//   public static void Run(float seconds);             // frames for that much game time
//   public static void PointerDown(Vector3 screen); PointerMove(Vector3 screen); PointerUp();  // mouse button 0 (down/up flags last one frame)
//   public static void KeyDown(KeyCode k);             // key down for the next frame (GetKeyDown true one frame, GetKey true that frame)
//   public static void HoldKey(KeyCode k, bool held);
//   public static void PressUI(GameObject go);         // EventSystem part: pointer to the UI object's screen point, PointerDown,
//                                                       // Selectable.OnPointerDown(eventData) on it (if it is a Selectable)
//   public static void ReleaseUI();                    // PointerUp; if released on the same pressed Button (active, enabled, interactable) its onClick is invoked
//   public static void Type(string text);              // text of the focused InputField (the last ActivateInputField); KeyDown(Return) while one
//                                                       // is focused also sends its onEndEdit(text)
//   public static void Focus(bool focus);              // OnApplicationFocus(focus) and OnApplicationPause(!focus) to every enabled component of active objects
//   public static void Quit();                         // writes PlayerPrefs to dataDir
//   public static IEnumerable<GameObject> Objects();   // every live GameObject, in creation order
// UI positions: a UI object's transform.position IS its screen point in pixels (origin bottom-left, like Input.mousePosition);
// RectTransform.sizeDelta is its size. A world object's screen point is Camera.main.WorldToScreenPoint(position).
// Scene builders: while a builder runs (Open / a scene load), Awake/OnEnable are deferred: AddComponent only records the
// component; when the builder returns, Awake then OnEnable run for all components of active objects in creation order (so the
// builder can set fields first, as a designer would). Outside builders AddComponent runs Awake/OnEnable at once (if active in hierarchy).
// Layout: src/Resources and src/StreamingAssets are copied to AppContext.BaseDirectory/Resources and /StreamingAssets.
// Packages: none beyond the framework (System.Text.Json is fine). Implicit usings are off. The lead writes stubs/CloudOnce.
//
// Timing of the calls (this stand-in): input calls are queued and take effect at the start of the next
// Frame(), at most one change per key or button a frame (a press then a release queued together come on
// two frames). PressUI/ReleaseUI dispatch their pointer events in the next frame, before Start/Update.
// A frame: input; UI pointer events and Return for the focused InputField; Start (components awoken
// before this frame); Update; engine components (NavMeshAgent, VideoPlayer, AudioSource);
// coroutines; LateUpdate; OnGUI; deferred Destroy; pending scene load; time advances.
// Exceptions thrown by game code are printed (type, message, top stack line) and the frame goes on.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float step = 1f / 30f;
        public static int screenWidth = 1920, screenHeight = 1080;
        public static Action<string> output = Console.WriteLine;
        /// <summary>Folder of the PlayerPrefs file prefs.json (null: in memory only).</summary>
        public static string dataDir;
        /// <summary>Set by Application.Quit().</summary>
        public static bool quitRequested;

        internal static void Print(string line) => output?.Invoke(line);

        public static void Reset()
        {
            Engine.Reset();
            Time.Reset();
            Input.Reset();
            InputField.focused = null;
            EventSystem.ResetPointer();
            quitRequested = false;
            Application.isFocused = true;
            Screen.fullScreen = true;
            PlayerPrefs.Load();
        }

        public static void Register(string scene, Action build)
        {
            int i = Engine.scenes.FindIndex(s => s.name == scene);
            if (i >= 0) Engine.scenes[i] = (scene, build); else Engine.scenes.Add((scene, build));
        }

        public static void Open(string scene) => Engine.OpenNow(scene);
        public static void Frame() => Engine.RunFrame();
        /// <summary>Frames for that much game time at step seconds each (rounded up).</summary>
        public static void Run(float seconds)
        {
            int n = (int)Math.Ceiling(seconds / step - 1e-4);
            for (int i = 0; i < n; i++) Engine.RunFrame();
        }

        public static void PointerDown(Vector3 screen) { Input.mousePosition = screen; Input.QueueMouse(0, true); }
        public static void PointerMove(Vector3 screen) => Input.mousePosition = screen;
        public static void PointerUp() => Input.QueueMouse(0, false);
        public static void KeyDown(KeyCode k) { Input.Queue(k, true); Input.Queue(k, false); }
        public static void HoldKey(KeyCode k, bool held) => Input.Queue(k, held);

        /// <summary>Pointer to the object's screen point and down; in the next frame OnPointerDown goes to the
        /// first pointer-down handler from go up its parents (a Selectable), and an InputField there gets focus.</summary>
        public static void PressUI(GameObject go)
        {
            if (go == null) return;
            PointerDown(go.transform.position);
            EventSystem.pendingPress = go;
        }
        /// <summary>Pointer up; in the next frame OnPointerUp, and OnPointerClick (a Button's onClick, when it is
        /// active, enabled and interactable) if the pointer is still on the pressed object.</summary>
        public static void ReleaseUI()
        {
            PointerUp();
            EventSystem.pendingRelease = true;
        }

        public static void Type(string text)
        {
            var f = InputField.focused;
            if (f != null && !f.destroyed && f.gameObject.activeInHierarchy) f.text = text;
        }

        public static void Focus(bool focus)
        {
            Application.isFocused = focus;
            Engine.Broadcast("OnApplicationFocus", new object[] { focus });
            Engine.Broadcast("OnApplicationPause", new object[] { !focus });
        }

        public static void Quit() => PlayerPrefs.Save();

        public static IEnumerable<GameObject> Objects() => Engine.allObjects.FindAll(g => !g.destroyed);
    }
}
