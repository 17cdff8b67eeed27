// Part of the plain stand-in for the Unity engine: UnityEngine.U2D. A SpriteAtlas is a set of
// named sprites, made from a folder of images (or a text file naming "sprite width height" per
// line) by Resources.Load, or filled by the host with Add.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        readonly List<Sprite> sprites = new List<Sprite>();
        public SpriteAtlas() { }
        public SpriteAtlas(string tag) { name = tag; }
        public void Add(Sprite s) { if (s != null) sprites.Add(s); }
        public Sprite GetSprite(string n) => sprites.Find(s => s.name == n || s.name == n + "(Clone)");

        internal static SpriteAtlas FromFolder(string dir, string tag)
        {
            var a = new SpriteAtlas(tag);
            foreach (var f in Directory.GetFiles(dir))
            {
                var ext = Path.GetExtension(f).ToLowerInvariant();
                if (ext != ".png" && ext != ".jpg" && ext != ".jpeg") continue;
                var t = Texture2D.FromFile(f);
                var s = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f));
                s.name = Path.GetFileNameWithoutExtension(f);
                a.Add(s);
            }
            return a;
        }
        internal static SpriteAtlas FromFile(string file, string tag)
        {
            var a = new SpriteAtlas(tag);
            foreach (var line in File.ReadAllLines(file))
            {
                var p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length == 0 || p[0].StartsWith("#")) continue;
                int w = p.Length > 1 && int.TryParse(p[1], out var x) ? x : 100, h = p.Length > 2 && int.TryParse(p[2], out var y) ? y : w;
                a.Add(Sprite.Blank(p[0], w, h));
            }
            return a;
        }
    }

    public static class SpriteAtlasManager
    {
        /// <summary>Raised when a sprite asks for an atlas not yet loaded; the host calls RequestAtlas.</summary>
        public static event Action<string, Action<SpriteAtlas>> atlasRequested;
        public static event Action<SpriteAtlas> atlasRegistered;
        /// <summary>Asks the listeners for the atlas of that tag; returns the atlases they hand back.</summary>
        public static List<SpriteAtlas> RequestAtlas(string tag)
        {
            var got = new List<SpriteAtlas>();
            try { atlasRequested?.Invoke(tag, a => { if (a != null) { got.Add(a); atlasRegistered?.Invoke(a); } }); }
            catch (Exception e) { Engine.LogException(e); }
            return got;
        }
    }
}
