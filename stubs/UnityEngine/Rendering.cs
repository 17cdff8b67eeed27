// Part of the plain stand-in for the Unity engine: renderers, materials, sprites, textures,
// text assets, TextMesh, Animator (keeps its parameters) and audio (keeps its play state).
// Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Renderer : Component
    {
        bool _enabled = true;
        List<Material> mats;
        public bool enabled { get => _enabled; set => _enabled = value; }
        public bool isVisible => _enabled && gameObject != null && gameObject.activeInHierarchy;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public bool receiveShadows { get; set; }
        /// <summary>Local size of what is drawn before scaling (a sprite's size in units; 1 unit otherwise).</summary>
        internal virtual Vector3 LocalSize => Vector3.one;
        /// <summary>Centred on the object, LocalSize scaled by the lossy scale.</summary>
        public Bounds bounds => new Bounds(transform.position, Collider.Abs(Vector3.Scale(transform.lossyScale, LocalSize)));
        List<Material> M { get { if (mats == null) mats = new List<Material> { new Material((Shader)null) }; return mats; } }
        public Material material { get => M[0]; set => M[0] = value; }
        public Material sharedMaterial { get => M[0]; set => M[0] = value; }
        public Material[] materials { get => M.ToArray(); set => mats = new List<Material>(value ?? new Material[0]); }
        public Material[] sharedMaterials { get => materials; set => materials = value; }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public enum SpriteDrawMode { Simple, Sliced, Tiled }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
        public SpriteDrawMode drawMode;
        public Vector2 size = Vector2.one;
        internal override Vector3 LocalSize => sprite != null ? (Vector3)sprite.bounds.size : Vector3.one;
    }

    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
        public static int PropertyToID(string name) => name.GetHashCode();
    }

    /// <summary>Keeps the colours, floats and textures set on it.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? "Default-Material"; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name;
            colors = new Dictionary<string, Color>(source.colors); floats = new Dictionary<string, float>(source.floats); textures = new Dictionary<string, Texture>(source.textures);
        }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void SetColor(string n, Color c) => colors[n] = c;
        public Color GetColor(string n) => colors.TryGetValue(n, out var c) ? c : Color.white;
        public void SetFloat(string n, float v) => floats[n] = v;
        public float GetFloat(string n) => floats.TryGetValue(n, out var v) ? v : 0;
        public void SetInt(string n, int v) => floats[n] = v;
        public int GetInt(string n) => (int)GetFloat(n);
        public void SetTexture(string n, Texture t) => textures[n] = t;
        public Texture GetTexture(string n) => textures.TryGetValue(n, out var t) ? t : null;
        public bool HasProperty(string n) => colors.ContainsKey(n) || floats.ContainsKey(n) || textures.ContainsKey(n);
        public void EnableKeyword(string k) { }
        public void DisableKeyword(string k) { }
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror }

    public class Texture : Object
    {
        protected int w, h;
        public Texture() { }
        protected Texture(int width, int height) { w = width; h = height; }
        public virtual int width { get => w; set => w = value; }
        public virtual int height { get => h; set => h = value; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
    }

    /// <summary>A size without pixels; image files give their width and height from the PNG or JPEG header.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) : base(width, height) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : base(width, height) { this.format = format; }
        public TextureFormat format { get; } = TextureFormat.RGBA32;
        public static Texture2D whiteTexture => new Texture2D(4, 4) { name = "white" };
        public static Texture2D blackTexture => new Texture2D(4, 4) { name = "black" };
        public void SetPixel(int x, int y, Color c) { }
        public Color GetPixel(int x, int y) => Color.white;
        public void SetPixels(Color[] c) { }
        public Color[] GetPixels() => new Color[w * h];
        public void Apply() { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
        public bool Resize(int width, int height) { w = width; h = height; return true; }
        /// <summary>Takes the size from PNG or JPEG bytes; false (size unchanged) for anything else.</summary>
        public bool LoadImage(byte[] data)
        {
            if (!ImageSize(data, out int iw, out int ih)) return false;
            w = iw; h = ih; return true;
        }
        public byte[] EncodeToPNG() => new byte[0];
        public byte[] EncodeToJPG() => new byte[0];
        internal static Texture2D FromBytes(byte[] data)
        {
            var t = new Texture2D(8, 8);
            t.LoadImage(data);
            return t;
        }
        internal static Texture2D FromFile(string path)
        {
            var t = FromBytes(File.ReadAllBytes(path));
            t.name = Path.GetFileNameWithoutExtension(path);
            return t;
        }
        static bool ImageSize(byte[] d, out int width, out int height)
        {
            width = height = 0;
            if (d == null || d.Length < 24) return false;
            if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                width = d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19];
                height = d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23];
                return true;
            }
            if (d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    int m = d[i + 1];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        height = d[i + 5] << 8 | d[i + 6];
                        width = d[i + 7] << 8 | d[i + 8];
                        return true;
                    }
                    if (m == 0xD8 || m == 0x01 || (m >= 0xD0 && m <= 0xD7) || m == 0xFF) { i += m == 0xFF ? 1 : 2; continue; }
                    i += 2 + (d[i + 2] << 8 | d[i + 3]);
                }
            }
            return false;
        }
    }

    public enum SpriteMeshType { FullRect, Tight }
    public class Sprite : Object
    {
        public Rect rect { get; private set; }
        public Texture2D texture { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Vector4 border { get; private set; }
        public Rect textureRect => rect;
        /// <summary>Size in world units (rect size / pixelsPerUnit), centred on the pivot.</summary>
        public Bounds bounds
        {
            get
            {
                var s = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0);
                var c = new Vector3((0.5f - pivot.x / Math.Max(1, rect.width)) * s.x, (0.5f - pivot.y / Math.Max(1, rect.height)) * s.y, 0);
                return new Bounds(c, s);
            }
        }
        /// <summary>pivot is normalized (0.5, 0.5 = centre), as in Unity's Create; Sprite.pivot is in pixels.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
            => new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, name = texture?.name ?? "" };
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType = SpriteMeshType.Tight, Vector4 border = default)
        { var s = Create(texture, rect, pivot, pixelsPerUnit); s.border = border; return s; }
        /// <summary>A blank sprite of that size in pixels (for the host's placeholders).</summary>
        public static Sprite Blank(string name, int width, int height)
        {
            var s = Create(new Texture2D(width, height) { name = name }, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
            s.name = name;
            return s;
        }
    }

    public class TextAsset : Object
    {
        readonly string _text;
        readonly byte[] _bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { _text = text ?? ""; _bytes = System.Text.Encoding.UTF8.GetBytes(_text); }
        public string text => _text;
        public byte[] bytes => _bytes;
        public override string ToString() => _text;
    }

    public enum TextAlignment { Left, Center, Right }
    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1, lineSpacing = 1, offsetZ;
        public TextAnchor anchor;
        public TextAlignment alignment;
        public Font font;
        public FontStyle fontStyle;
    }

    public class RuntimeAnimatorController : Object { }
    public struct AnimatorStateInfo
    {
        internal string stateName;
        public float normalizedTime, length, speed;
        public int fullPathHash, shortNameHash;
        public bool loop;
        public bool IsName(string name) => stateName == name;
        public bool IsTag(string tag) => false;
    }

    /// <summary>Keeps its parameters; Play remembers the state name; no animation runs.</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] Dictionary<string, object> p = new Dictionary<string, object>();
        [NonSerialized] string state = "";
        public float speed = 1f;
        public RuntimeAnimatorController runtimeAnimatorController;
        public bool applyRootMotion;
        public bool isInitialized => true;
        public void SetBool(string n, bool v) => p[n] = v;
        public bool GetBool(string n) => p.TryGetValue(n, out var v) && v is bool b && b;
        public void SetInteger(string n, int v) => p[n] = v;
        public int GetInteger(string n) => p.TryGetValue(n, out var v) && v is int i ? i : 0;
        public void SetFloat(string n, float v) => p[n] = v;
        public void SetFloat(string n, float v, float dampTime, float deltaTime) => p[n] = v;
        public float GetFloat(string n) => p.TryGetValue(n, out var v) && v is float f ? f : 0f;
        public void SetTrigger(string n) => p[n] = "trigger";
        public void ResetTrigger(string n) => p.Remove(n);
        public void Play(string stateName, int layer = -1, float normalizedTime = 0) => state = stateName;
        public void CrossFade(string stateName, float duration, int layer = -1) => state = stateName;
        public void Rebind() { p.Clear(); state = ""; }
        public void Update(float dt) { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { stateName = state, normalizedTime = 1 };
    }

    public class AudioClip : Object
    {
        public AudioClip() { }
        /// <summary>A silent clip of that many seconds (0: endless).</summary>
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
        public float length { get; set; }
        public int samples => (int)(length * frequency);
        public int frequency { get; set; } = 44100;
        public int channels { get; set; } = 2;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
            => new AudioClip(name, (float)lengthSamples / Math.Max(1, frequency)) { channels = channels, frequency = frequency };
    }

    /// <summary>Keeps its play state; a clip with a length stops when it ends (unless loop).</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, spatialBlend, panStereo;
        public bool loop, mute, playOnAwake = true, ignoreListenerPause;
        [NonSerialized] bool playing, paused;
        public float time { get; set; }
        public bool isPlaying => playing && !paused;
        public void Play() { playing = true; paused = false; time = 0; }
        public void PlayDelayed(float delay) => Play();
        public void Pause() { if (playing) paused = true; }
        public void UnPause() => paused = false;
        public void Stop() { playing = false; paused = false; time = 0; }
        public void PlayOneShot(AudioClip c, float volumeScale = 1f) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume = 1f) { }
        internal override bool ticks => true;
        internal override void EngineTick()
        {
            if (!playing || paused) return;
            time += Time.deltaTime * pitch;
            if (clip != null && clip.length > 0 && time >= clip.length) { if (loop) time %= clip.length; else Stop(); }
        }
    }
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
