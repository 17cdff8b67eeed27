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
