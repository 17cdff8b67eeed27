// The start's command shell (DESIGN 3): registers the scene builders, opens the menu and runs
// one typed command at a time, returning what was printed since the last one (the first returns
// the start's lines too).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Shell
{
    /// <summary>
    /// Collects every line printed through Print until Run hands them back and empties it, so each
    /// Run returns only what came since the previous one.
    /// </summary>
    readonly StringBuilder buffer = new StringBuilder();
    readonly bool echo;

    /// <summary>
    /// Set only by Stop; once it is true, Run skips its command and returns whatever is still
    /// buffered.
    /// </summary>
    public bool Quit { get; private set; }

    public Shell(string dataDir) : this(dataDir, false) { }

    public Shell(string dataDir, bool echo)
    {
        this.echo = echo;
        // Directory.CreateDirectory makes any missing parent folders and does nothing when the
        // folder already exists; a null dataDir skips this step.
        if (dataDir != null) Directory.CreateDirectory(dataDir);
        // The objects of an earlier game go first (saving into their own folder), then the
        // PlayerPrefs of this one are read.
        EngineHost.Reset();
        EngineHost.dataDir = dataDir;
        EngineHost.Reset();
        // From here on, engine output lands in the buffer too, which is how the start's lines
        // reach the first Run.
        EngineHost.output = Print;
        // Cleared so that Screen reports no label drawn under an earlier shell.
        GUI.lastLabel = null;
        EngineHost.Register("menu", Scenes.BuildMenu);
        EngineHost.Register("loading", Scenes.BuildLoading);
        EngineHost.Register("intro", Scenes.BuildIntro);
        Levels.Register();
        Battle.Register();
        EngineHost.Register("outro", Scenes.BuildOutro);
        EngineHost.Register("empty", Scenes.BuildEmpty);
        // Removing before adding keeps a single handler when several shells are built in one
        // process, because the same static method is removed and re-added.
        SceneManager.sceneLoaded -= RequestAtlas;
        SceneManager.sceneLoaded += RequestAtlas;
        EngineHost.Open("menu");
    }

    // The engine's part for sprites packed in a late-bound atlas: once the menu is up, its atlas
    // is requested (AtlasLoader answers) and the menu's images take their sprites from it.
    static void RequestAtlas(Scene scene, LoadSceneMode mode)
    {
        if (scene.name != "menu") return;
        // Each requested atlas is checked against every Image, and a sprite is assigned only when
        // the atlas holds one named like the image.
        foreach (var atlas in UnityEngine.U2D.SpriteAtlasManager.RequestAtlas(Scenes.menuAtlas))
            foreach (var image in UnityEngine.Object.FindObjectsOfType<Image>())
                if (atlas.GetSprite(image.name) != null) image.sprite = atlas.GetSprite(image.name);
    }

    void Print(string line)
    {
        buffer.AppendLine(line);
        if (echo) Console.WriteLine(line);
    }

    public string Run(string command)
    {
        if (!Quit)
        {
            // Bad input, such as a missing argument or an unparsable number, throws; the exception
            // becomes an "error:" line instead of ending the session.
            try { Execute(command.Trim()); }
            catch (Exception e) { Print("error: " + e.Message); }
        }
        string printed = buffer.ToString();
        buffer.Clear();
        return printed;
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on any machine locale.
    /// </summary>
    static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    void Execute(string line)
    {
        // For example, "move 10 20" gives cmd "move", arg "10 20" and args ["10", "20"]; arg keeps
        // inner spaces, so names with spaces still reach Find whole.
        int sp = line.IndexOf(' ');
        string cmd = sp < 0 ? line : line.Substring(0, sp);
        string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
        string[] args = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        GameObject go;
        switch (cmd)
        {
            case "": break;
            case "wait": EngineHost.Run(Num(arg)); break;
            case "screen": Screen(); break;
            case "world": World(); break;
            // A press and its release each get their own frame, so the UI sees two separate
            // events.
            case "click":
                if ((go = Find(arg, true)) == null) break;
                EngineHost.PressUI(go); EngineHost.Frame();
                EngineHost.ReleaseUI(); EngineHost.Frame();
                break;
            case "press":
                // A world object is held at its screen point (the move tool's hold).
                if ((go = Find(arg, true, true)) != null) EngineHost.PressUI(go);
                else if ((go = Find(arg, false)) != null) EngineHost.PointerDown(Camera.main.WorldToScreenPoint(go.transform.position));
                else break;
                EngineHost.Frame();
                break;
            // Takes two numbers as screen coordinates; with fewer, args[1] throws and Run prints
            // the error.
            case "move": EngineHost.PointerMove(new Vector3(Num(args[0]), Num(args[1]), 0)); EngineHost.Frame(); break;
            case "release": EngineHost.ReleaseUI(); EngineHost.Frame(); break;
            case "tap":
                if ((go = Find(arg, false)) == null) break;
                EngineHost.PointerDown(Camera.main.WorldToScreenPoint(go.transform.position)); EngineHost.Frame();
                EngineHost.PointerUp(); EngineHost.Frame();
                break;
            case "key": EngineHost.KeyDown(Key(arg)); EngineHost.Frame(); break;
            case "hold":
                // For example, "hold space 0.5" keeps Space down while 0.5 seconds of game time
                // run, then releases it.
                EngineHost.HoldKey(Key(args[0]), true);
                EngineHost.Run(Num(args[1]));
                EngineHost.HoldKey(Key(args[0]), false);
                break;
            case "type": EngineHost.Type(arg); EngineHost.Frame(); break;
            case "pause": EngineHost.Focus(false); EngineHost.Frame(); break;
            case "resume": EngineHost.Focus(true); EngineHost.Frame(); break;
            case "quit": Stop(); break;
            default: Print("unknown command: " + cmd); break;
        }
        // Also stops when the game itself asked to quit; the Quit check prevents a second Stop
        // after the quit command.
        if (EngineHost.quitRequested && !Quit) Stop();
    }

    // Quitting: every object goes (OnDestroy, where the HUD saves), then PlayerPrefs are written.
    void Stop()
    {
        // Only roots are destroyed, since their children go with them; DestroyImmediate runs
        // OnDestroy before EngineHost.Quit writes the prefs.
        foreach (GameObject go in EngineHost.Objects())
            if (go != null && go.transform.parent == null) UnityEngine.Object.DestroyImmediate(go);
        EngineHost.Quit();
        Quit = true;
    }

    /// <summary>
    /// Matching ignores case, so "space" gives KeyCode.Space; an unknown name throws and is
    /// reported by Run.
    /// </summary>
    static KeyCode Key(string k) { return (KeyCode)Enum.Parse(typeof(KeyCode), k, true); }

    /// <summary>
    /// Builds the name chain from the root down, for example "Canvas/Menu/Play".
    /// </summary>
    static string Path(GameObject go)
    {
        string p = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
        return p;
    }

    /// <summary>
    /// An object counts as UI when it or any ancestor has a RectTransform.
    /// </summary>
    static bool IsUi(GameObject go)
    {
        for (Transform t = go.transform; t != null; t = t.parent)
            if (t.GetComponent<RectTransform>() != null) return true;
        return false;
    }

    // Hidden behind a fully transparent canvas group (a closed panel, a spent fade).
    static bool Hidden(GameObject go)
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            var cg = t.GetComponent<CanvasGroup>();
            if (cg != null && cg.alpha <= 0) return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first active match in EngineHost.Objects order. A full path matches, or a suffix
    /// after a slash: "Play" finds "Canvas/Menu/Play" but not "Canvas/Display".
    /// </summary>
    GameObject Find(string path, bool ui, bool quiet = false)
    {
        foreach (GameObject go in EngineHost.Objects())
        {
            if (!go.activeInHierarchy || IsUi(go) != ui) continue;
            string p = Path(go);
            if (p == path || p.EndsWith("/" + path)) return go;
        }
        if (!quiet) Print("not found: " + path);
        return null;
    }

    /// <summary>
    /// Rounds to at most two decimals with no trailing zeros, for example 0.333 gives "0.33" and 1
    /// gives "1".
    /// </summary>
    static string F(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }

    void Screen()
    {
        Print("scene " + SceneManager.GetActiveScene().name);
        foreach (GameObject go in EngineHost.Objects())
        {
            if (!IsUi(go) || !go.activeInHierarchy || Hidden(go)) continue;
            var sb = new StringBuilder();
            var text = go.GetComponent<Text>();
            // Newlines are escaped so that each object stays on one printed line.
            if (text != null && text.enabled && !string.IsNullOrEmpty(text.text)) sb.Append(" \"" + text.text.Replace("\n", "\\n") + "\"");
            var input = go.GetComponent<InputField>();
            if (input != null) sb.Append(" [input \"" + input.text + "\"]");
            var button = go.GetComponent<Button>();
            if (button != null && button.enabled) sb.Append(" [button]");
            var image = go.GetComponent<Image>();
            if (image != null && image.enabled)
            {
                if (image.sprite != null) sb.Append(" [image]");
                if (image.fillAmount < 1) sb.Append(" fill=" + F(image.fillAmount));
                // Only the red channel is printed, and only when the image is tinted or partly
                // transparent.
                if (image.sprite != null && (image.color.r < 1 || image.color.a < 1)) sb.Append(" color=" + F(image.color.r));
            }
            var cg = go.GetComponent<CanvasGroup>();
            if (cg != null && cg.alpha < 1) sb.Append(" alpha=" + F(cg.alpha));
            // Objects with nothing to report, such as bare containers, are left out.
            if (sb.Length > 0) Print(Path(go) + sb);
        }
        // What OnGUI drew since the last look (the fps label).
        if (GUI.lastLabel != null) Print("gui \"" + GUI.lastLabel + "\"");
        GUI.lastLabel = null;
    }

    /// <summary>
    /// Components of these types do not on their own make an object show up in World.
    /// </summary>
    static readonly HashSet<Type> managers = new HashSet<Type> { typeof(Backend), typeof(MusicPlayer), typeof(LocalizationLoader), typeof(SplashSettings) };

    void World()
    {
        foreach (GameObject go in EngineHost.Objects())
        {
            if (IsUi(go) || !go.activeInHierarchy || go.GetComponent<Camera>() != null) continue;
            bool shown = go.GetComponent<Renderer>() != null || go.GetComponent<Collider>() != null;
            foreach (var c in go.GetComponents<MonoBehaviour>())
                if (c != null && !managers.Contains(c.GetType()) && c.GetType().Assembly != typeof(MonoBehaviour).Assembly) shown = true;
            if (!shown) continue;
            Vector3 p = go.transform.position;
            string line = Path(go) + " (" + F(p.x) + ", " + F(p.y) + ", " + F(p.z) + ")";
            var sr = go.GetComponent<SpriteRenderer>();
            if (sr != null && sr.color.a < 1) line += " alpha=" + F(sr.color.a);
            // The null-conditional and the comparison with true treat a missing AudioSource as
            // silent.
            if (go.GetComponent<AudioSource>()?.isPlaying == true) line += " [sound]";
            Print(line);
        }
    }
}
