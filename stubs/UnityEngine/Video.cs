// Part of the plain stand-in for the Unity engine: UnityEngine.Video. A VideoPlayer is prepared at
// once and plays its clip's length (set by the host) in game time; nothing is decoded.
using System;

namespace UnityEngine.Video
{
    public enum VideoRenderMode { CameraFarPlane, CameraNearPlane, RenderTexture, MaterialOverride, APIOnly }
    public enum VideoSource { VideoClip, Url }
    public enum VideoAudioOutputMode { None, AudioSource, Direct, APIOnly }

    public class VideoClip : Object
    {
        public VideoClip() { }
        public VideoClip(string name, double length) { this.name = name; this.length = length; }
        /// <summary>Seconds; the host sets it.</summary>
        public double length { get; set; }
        public ulong frameCount => (ulong)(length * frameRate);
        public double frameRate { get; set; } = 30;
        public uint width { get; set; } = 1920;
        public uint height { get; set; } = 1080;
        public string originalPath => name;
    }

    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public VideoClip clip;
        public string url = "";
        public VideoSource source;
        public bool playOnAwake = true, isLooping, waitForFirstFrame = true, skipOnDrop = true;
        public float playbackSpeed = 1f;
        public VideoRenderMode renderMode = VideoRenderMode.RenderTexture;
        public RenderTexture targetTexture;
        public Camera targetCamera;
        public VideoAudioOutputMode audioOutputMode;
        [NonSerialized] bool prepared, playing, paused;
        [NonSerialized] double t;
        [NonSerialized] Texture tex;
        [field: NonSerialized] public event EventHandler prepareCompleted, started, loopPointReached;
        [field: NonSerialized] public event ErrorEventHandler errorReceived;

        public bool isPrepared => prepared;
        public bool isPlaying => playing && !paused;
        public bool isPaused => paused;
        public double time { get => t; set => t = Math.Max(0, value); }
        public long frame => (long)(t * (clip?.frameRate ?? 30));
        public ulong frameCount => clip?.frameCount ?? 0;
        public double length => clip?.length ?? 0;
        public Texture texture => prepared ? tex ?? (tex = targetTexture ?? (Texture)new Texture2D((int)(clip?.width ?? 1920), (int)(clip?.height ?? 1080)) { name = "video" }) : null;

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
        public void Pause() { if (playing) paused = true; }
        public void Stop() { playing = false; paused = false; t = 0; prepared = false; tex = null; }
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
