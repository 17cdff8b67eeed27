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
        public int sortingOrder { get; set; }
        /// <summary>Local size of what is drawn before scaling (a sprite's size in units; 1 unit otherwise).</summary>
        internal virtual Vector3 LocalSize => Vector3.one;
        /// <summary>Centred on the object, LocalSize scaled by the lossy scale.</summary>
        public Bounds bounds => new Bounds(transform.position, Collider.Abs(Vector3.Scale(transform.lossyScale, LocalSize)));
        List<Material> M { get { if (mats == null) mats = new List<Material> { new Material((Shader)null) }; return mats; } }
        public Material material { get => M[0]; set => M[0] = value; }
        public Material[] materials { get => M.ToArray(); set => mats = new List<Material>(value ?? new Material[0]); }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
        internal override Vector3 LocalSize => sprite != null ? (Vector3)sprite.bounds.size : Vector3.one;
    }

    public class Shader : Object
    {
    }

    /// <summary>Keeps the colours set on it.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Shader shader { get; set; }
        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? "Default-Material"; }
        public void SetColor(string n, Color c) => colors[n] = c;
    }

    public class Texture : Object
    {
        protected int w, h;
        public Texture() { }
        protected Texture(int width, int height) { w = width; h = height; }
        public virtual int width { get => w; set => w = value; }
        public virtual int height { get => h; set => h = value; }
    }

    /// <summary>A size without pixels; image files give their width and height from the PNG or JPEG header.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) : base(width, height) { }
        /// <summary>Takes the size from PNG or JPEG bytes; false (size unchanged) for anything else.</summary>
        public bool LoadImage(byte[] data)
        {
            if (!ImageSize(data, out int iw, out int ih)) return false;
            w = iw; h = ih; return true;
        }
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

    public class Sprite : Object
    {
        public Rect rect { get; private set; }
        public Texture2D texture { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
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
        public TextAsset() : this("") { }
        public TextAsset(string text) { _text = text ?? ""; }
        public string text => _text;
        public override string ToString() => _text;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    /// <summary>Keeps its parameters; no animation runs.</summary>
    public class Animator : Behaviour
    {
        [NonSerialized] Dictionary<string, object> p = new Dictionary<string, object>();
        public void SetBool(string n, bool v) => p[n] = v;
        public bool GetBool(string n) => p.TryGetValue(n, out var v) && v is bool b && b;
    }

    public class AudioClip : Object
    {
        public AudioClip() { }
        public float length { get; set; }
    }

    /// <summary>Keeps its play state; a clip with a length stops when it ends (unless loop). As
    /// with Unity's default play-on-awake, a source with a clip starts on its first frame enabled
    /// and active.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public bool loop;
        [NonSerialized] bool playing, paused, woke;
        public float time { get; set; }
        public bool isPlaying => playing && !paused;
        public void Play() { playing = true; paused = false; time = 0; }
        public void Pause() { if (playing) paused = true; }
        public void Stop() { playing = false; paused = false; time = 0; }
        internal override bool ticks => true;
        internal override void EngineTick()
        {
            if (!woke) { woke = true; if (clip != null) Play(); }
            if (!playing || paused) return;
            time += Time.deltaTime * pitch;
            if (clip != null && clip.length > 0 && time >= clip.length) { if (loop) time %= clip.length; else Stop(); }
        }
    }
}
