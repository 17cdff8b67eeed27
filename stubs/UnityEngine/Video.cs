// Part of the plain stand-in for the Unity engine: UnityEngine.Video. A VideoPlayer is prepared at
// once and plays its clip's length (set by the host) in game time; nothing is decoded.
using System;

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public VideoClip() { }
        public VideoClip(string name, double length) { this.name = name; this.length = length; }
        /// <summary>Seconds; the host sets it.</summary>
        public double length { get; set; }
        public uint width { get; set; } = 1920;
        public uint height { get; set; } = 1080;
    }

    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public VideoClip clip;
        public bool isLooping;
        public float playbackSpeed = 1f;
        public RenderTexture targetTexture;
        [NonSerialized] bool prepared, playing, paused;
        [NonSerialized] double t;
        [NonSerialized] Texture tex;
        [field: NonSerialized] public event EventHandler prepareCompleted, started, loopPointReached;

        public bool isPrepared => prepared;
        public bool isPlaying => playing && !paused;
        public double time { get => t; set => t = Math.Max(0, value); }
        public double length => clip?.length ?? 0;
        public Texture texture => prepared ? tex ?? (tex = targetTexture ?? (Texture)new Texture2D((int)(clip?.width ?? 1920), (int)(clip?.height ?? 1080)) { name = "video" }) : null;

        /// <summary>
        /// Raises prepareCompleted inside this call; Unity prepares asynchronously and raises it
        /// later, so here a handler attached after Prepare never sees it, while in Unity it would.
        /// </summary>
        public void Prepare()
        {
            if (prepared) return;
            prepared = true;
            try { prepareCompleted?.Invoke(this); } catch (Exception e) { Engine.LogException(e); }
        }
        public void Play()
        {
            Prepare();
            if (playing && !paused) return;
            playing = true; paused = false;
            try { started?.Invoke(this); } catch (Exception e) { Engine.LogException(e); }
        }
        internal override bool ticks => true;
        internal override void EngineTick()
        {
            if (!playing || paused) return;
            t += Time.deltaTime * playbackSpeed;
            double len = length;
            if (len > 0 && t >= len)
            {
                if (isLooping) t %= len; else { t = len; playing = false; }
                try { loopPointReached?.Invoke(this); } catch (Exception e) { Engine.LogException(e); }
            }
        }
    }
}
