// The scene builders of the start: the objects a designer would have placed in the scenes
// menu, loading, intro, outro and empty, with the game's components and their fields set.
// Art is blank placeholder sprites; UI objects sit at screen points (pixels, origin bottom-left).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public static partial class Scenes
{
    // ---- helpers -------------------------------------------------------------------------

    public static GameObject Obj(string name, Transform parent, float x, float y, float w = 120, float h = 50)
    {
        var go = new GameObject(name);
        // The RectTransform is looked up first and added only when missing, so sizeDelta below
        // always has one to size.
        var rt = go.GetComponent<RectTransform>();
        if (rt == null) rt = go.AddComponent<RectTransform>();
        // With a null parent the object stays at the scene's root, which is how the canvases, the
        // Fader and the HUD root are built.
        if (parent != null) go.transform.SetParent(parent);
        // The position is set after parenting and is the world position, so x and y are screen
        // points whatever the parent. Obj("ok", panel, 860, 400) lands at (860, 400) wherever the
        // panel sits.
        go.transform.position = new Vector3(x, y, 0);
        rt.sizeDelta = new Vector2(w, h);
        return go;
    }

    public static Sprite Art(int w = 64, int h = 64)
    {
        // A blank w by h texture with the whole texture as the sprite's rect and the pivot at its
        // bottom-left corner (Vector2.zero); Art() with no arguments is 64 by 64.
        return Sprite.Create(new Texture2D(w, h), new Rect(0, 0, w, h), Vector2.zero);
    }

    public static Text Label(string name, Transform parent, float x, float y, string text, bool localize = false)
    {
        // Labels are always 300 by 50. With localize, a LocalizedString goes on the same object,
        // and the text passed is then a key, as Btn passes the button's own name.
        var t = Obj(name, parent, x, y, 300, 50).AddComponent<Text>();
        t.text = text;
        if (localize) t.gameObject.AddComponent<LocalizedString>();
        return t;
    }

    public static Button Btn(string name, Transform parent, float x, float y, float w = 120, float h = 50)
    {
        var go = Obj(name, parent, x, y, w, h);
        // The Image goes on before the Button, so the button has a graphic on its own object.
        go.AddComponent<Image>();
        var b = go.AddComponent<Button>();
        // A button whose name is a text key carries its localized caption.
        if (Data.lang.ContainsKey(name)) Label("label", go.transform, x, y, name, true);
        return b;
    }

    public static T Panel<T>(string name, Transform parent, bool animated = true) where T : Component
    {
        // Every panel sits at the centre of the 1920 by 1080 layout (960, 540), is 1000 by 700 and
        // has an Image as its background.
        var go = Obj(name, parent, 960, 540, 1000, 700);
        go.AddComponent<Image>();
        // The Inspector and the bank panels pass false and get no UIAnimation.
        if (animated) go.AddComponent<UIAnimation>();
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Counts the automatic children placed so far under each parent. It is static and never
    /// cleared, so a parent keeps its count across later Fill and Make calls.
    /// </summary>
    static readonly Dictionary<Transform, int> slots = new Dictionary<Transform, int>();

    // The next free spot for an automatic child: rows of six around the parent's point.
    static Vector3 NextSpot(Transform parent)
    {
        int i;
        // For a parent not seen yet, TryGetValue leaves i at 0, so the first child takes the first
        // spot.
        slots.TryGetValue(parent, out i);
        slots[parent] = i + 1;
        Vector3 p = parent.position;
        // Six columns 150 apart, centred on the parent, start 250 above it, and each further row
        // is 60 lower. For i = 0 the spot is (p.x - 375, p.y + 250); i = 5 gives p.x + 375; i = 6
        // starts the second row at (p.x - 375, p.y + 190).
        return new Vector3(p.x + (i % 6 - 2.5f) * 150, p.y + 250 - (i / 6) * 60, 0);
    }

    static IEnumerable<FieldInfo> Fields(Type t)
    {
        // Keeps the fields an inspector would show: instance fields that are public or marked
        // [SerializeField].
        foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            // [HideInInspector] is checked first, so it excludes even a public field.
            if (f.IsDefined(typeof(HideInInspector), true)) continue;
            if (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) yield return f;
        }
    }

    // Gives the unset UI fields of c (all of them, or the named ones) a child object named after
    // the field, under parent (default: c's own object).
    public static void Fill(Component c, Transform parent = null, params string[] only)
    {
        parent = parent ?? c.transform;
        foreach (var f in Fields(c.GetType()))
        {
            // With names given, every other field is skipped; with none, all kept fields are
            // considered.
            if (only.Length > 0 && Array.IndexOf(only, f.Name) < 0) continue;
            object v = f.GetValue(c);
            // Fields that already hold a value are kept. A Unity object goes through
            // UnityEngine.Object's own != operator rather than a plain reference check.
            if (v is UnityEngine.Object uo ? uo != null : v != null) continue;
            Type ft = f.FieldType;
            // Arrays and Lists of UI types get an empty collection and no children. Single UI
            // fields get a new child named after the field (a Button field "close" becomes a Btn
            // called "close" at the parent's next spot). Fields of any other type are left unset.
            if (ft.IsArray && IsUi(ft.GetElementType())) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
            else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && IsUi(ft.GetGenericArguments()[0])) f.SetValue(c, Activator.CreateInstance(ft));
            else if (IsUi(ft)) f.SetValue(c, Make(ft, f.Name, parent));
        }
    }

    static bool IsUi(Type t)
    {
        // These nine types are the only ones Fill creates. Texture2D, TextAsset or game components
        // are left to the builders, as OptionsPanel does with cursor.
        return t == typeof(Button) || t == typeof(Text) || t == typeof(Image) || t == typeof(RawImage) || t == typeof(InputField)
            || t == typeof(GameObject) || t == typeof(Transform) || t == typeof(RectTransform) || t == typeof(CanvasGroup);
    }

    public static object Make(Type t, string name, Transform parent)
    {
        // Placement is automatic: each call takes the next spot in the parent's rows of six.
        Vector3 p = NextSpot(parent);
        return Make(t, name, parent, p.x, p.y);
    }

    static object Make(Type t, string name, Transform parent, float x, float y, float w = 120, float h = 50)
    {
        // Buttons go through Btn, so they get their Image and, when the name is a text key, a
        // localized label.
        if (t == typeof(Button)) return Btn(name, parent, x, y, w, h);
        var go = Obj(name, parent, x, y, w, h);
        // GameObject, Transform and RectTransform fields get the bare object or one of its
        // transforms; no component is added.
        if (t == typeof(GameObject)) return go;
        if (t == typeof(Transform)) return go.transform;
        if (t == typeof(RectTransform)) return go.GetComponent<RectTransform>();
        // An InputField first gets an Image for its background. Text, Image, RawImage and
        // CanvasGroup are simply added as components.
        if (t == typeof(InputField)) go.AddComponent<Image>();
        return go.AddComponent(t);
    }

    // Sets field `name` of c to a new child of the field's type (see Make) and returns it.
    public static T Put<T>(Component c, string name, Transform parent, float x, float y, float w = 120, float h = 50) where T : class
    {
        // Creates at the given point, unlike Fill's automatic spots. Set fields are skipped by a
        // later Fill, so Put calls must come before it.
        object o = Make(typeof(T), name, parent, x, y, w, h);
        // GetField(name) finds only a public field, so name must match one exactly; otherwise
        // GetField returns null and SetValue throws.
        c.GetType().GetField(name).SetValue(c, o);
        return (T)o;
    }

    public static GameObject Camera()
    {
        var go = new GameObject("Main Camera");
        go.AddComponent<Camera>();
        // A default placement: the battle and level builders then move or turn this camera.
        go.transform.position = new Vector3(0, 10, -10);
        return go;
    }

    // ---- menu ----------------------------------------------------------------------------

    // The atlas the menu's button sprites are packed in (src/Resources/ui.txt).
    public const string menuAtlas = "ui";

    public static void BuildMenu()
    {
        Camera();
        // A full-screen canvas. Its AtlasLoader is given the menu's atlas name for the button
        // sprites.
        var canvas = Obj("Canvas", null, 960, 540, 1920, 1080).transform;
        canvas.gameObject.AddComponent<AtlasLoader>().atlas = menuAtlas;

        var loc = new GameObject("LocalizationLoader").AddComponent<LocalizationLoader>();
        // lang.txt is read from a Resources folder next to the running program; File.ReadAllText
        // throws if it is absent.
        loc.lang = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "lang.txt")));
        var music = new GameObject("MusicPlayer");
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicPlayer>();
        new GameObject("Backend").AddComponent<Backend>();
        // A root-level Fader, separate from the menu's own "fader" overlay made below.
        Fader();

        var menu = Obj("Menu", canvas, 960, 540, 1920, 1080).AddComponent<Menu>();
        Put<Button>(menu, "play", menu.transform, 960, 600, 300, 80);
        Put<Button>(menu, "options", menu.transform, 960, 500, 300, 80);
        Put<Button>(menu, "quit", menu.transform, 960, 400, 300, 80);
        // Assumes "quit" is a text key, so that Btn gave the button a "label" child; otherwise
        // Find returns null. The caption's key is then replaced by "quitgame".
        menu.quit.transform.Find("label").GetComponent<Text>().text = "quitgame";
        Put<Button>(menu, "profiles", menu.transform, 960, 150, 900, 60);
        // The current profile's name is shown on the profiles button, with empty text until set.
        menu.profile = Label("profile", menu.profiles.transform, 960, 150, "");
        var fader = Obj("fader", menu.transform, 960, 540, 1920, 1080);
        fader.AddComponent<Image>();
        menu.fader = fader.AddComponent<CanvasGroup>();
        // The menu's overlay starts fully transparent.
        menu.fader.alpha = 0;

        menu.optionsWnd = OptionsPanel(canvas);
        var pw = menu.profilesWnd = Panel<Profiles>("Profiles", canvas);
        // The slot is a template row, 400 by 60, holding a name text and a delete button; Fill
        // then completes the Profiles panel around it.
        pw.slot = Btn("slot", pw.transform, 960, 600, 400, 60);
        Obj("name", pw.slot.transform, 900, 600, 300, 50).AddComponent<Text>();
        Btn("delete", pw.slot.transform, 1200, 600);
        Fill(pw);
        menu.newProfile = Panel<NewProfile>("NewProfile", canvas);
        Put<Button>(menu.newProfile, "ok", menu.newProfile.transform, 960, 400);
        // The ok button's caption text is set before Fill, so Fill leaves okButtonText alone.
        menu.newProfile.okButtonText = Label("text", menu.newProfile.ok.transform, 960, 400, "");
        Fill(menu.newProfile);
        menu.messageBox = MessageBoxPanel(canvas);

        var splash = Obj("Splash", canvas, 960, 540, 1920, 1080);
        splash.AddComponent<Image>();
        splash.AddComponent<Splash>();
    }

    public static void Fader()
    {
        var go = Obj("Fader", null, 960, 540, 1920, 1080);
        go.AddComponent<Image>();
        go.AddComponent<CanvasGroup>();
        go.AddComponent<Fader>();
    }

    public static MessageBox MessageBoxPanel(Transform parent)
    {
        var mb = Panel<MessageBox>("MessageBox", parent);
        // Ok and cancel sit 200 apart at y 400, and the ok caption is made before Fill fills the
        // rest.
        Put<Button>(mb, "ok", mb.transform, 860, 400);
        Put<Button>(mb, "cancel", mb.transform, 1060, 400);
        mb.okButtonText = Label("text", mb.ok.transform, 860, 400, "");
        Fill(mb);
        return mb;
    }

    public static Options OptionsPanel(Transform parent)
    {
        var o = Panel<Options>("Options", parent);
        // cursor is a Texture2D, which Fill does not make, so it is set here.
        o.cursor = new Texture2D(32, 32);
        Fill(o);
        return o;
    }

    // ---- intro, outro, empty -----------------------------------------------------------

    static readonly string[] subtitleKeys = { "intro1", "intro2", "intro3", "intro4" };

    public static void BuildIntro()
    {
        Camera();
        var canvas = Obj("Canvas", null, 960, 540, 1920, 1080).transform;
        var v = Obj("Video", canvas, 960, 540, 1920, 1080).AddComponent<GameVideoPlayer>();
        v.videoPlayer = v.gameObject.AddComponent<VideoPlayer>();
        // Only this clip is set on the VideoPlayer; the GameVideoPlayer gets the player, its audio
        // source, a RawImage to draw into and a subtitle text.
        v.videoPlayer.clip = new VideoClip("intro", 42);
        v.audioSource = v.gameObject.AddComponent<AudioSource>();
        v.texture = Obj("texture", v.transform, 960, 540, 1920, 1080).AddComponent<RawImage>();
        v.subtitle = Obj("subtitle", v.transform, 960, 120, 1600, 100).AddComponent<Text>();
        v.subtitles = new List<GameVideoPlayerSubtitle>();
        for (int i = 0; i < subtitleKeys.Length; i++)
            v.subtitles.Add(new GameVideoPlayerSubtitle { start = 1 + i * 10, end = 10 + i * 10, subtitle = subtitleKeys[i] });
        var intro = Obj("IntroMenu", canvas, 960, 540, 10, 10).AddComponent<IntroMenu>();
        // One skip button serves both: the video's (after 3 s) and the menu's (after 5 s).
        intro.skip = v.skip = Btn("skip", canvas, 1800, 60);
    }

    public static void BuildOutro()
    {
        Camera();
        var go = Obj("Outro", null, 960, 540, 1920, 1080);
        go.AddComponent<CanvasGroup>();
        go.AddComponent<Outro>();
        // The outro's only text is the localized key "outro".
        Label("text", go.transform, 960, 540, "outro", true);
    }

    public static void BuildEmpty()
    {
        // The empty scene holds just a camera.
        Camera();
    }
}
