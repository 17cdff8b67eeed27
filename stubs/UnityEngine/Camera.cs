// Part of the plain stand-in for the Unity engine: Camera, a perspective (or orthographic)
// camera on its transform, covering the host's screen; WorldToScreenPoint and
// ScreenPointToRay are exact inverses of each other.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f, farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0);
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public RenderTexture targetTexture;

        public int pixelWidth => EngineHost.screenWidth;
        public int pixelHeight => EngineHost.screenHeight;
        public Rect pixelRect => new Rect(0, 0, pixelWidth, pixelHeight);
        public float aspect => pixelHeight == 0 ? 1 : (float)pixelWidth / pixelHeight;

        /// <summary>The enabled camera of the first active object tagged "MainCamera" or named "Main Camera".</summary>
        public static Camera main
        {
            get
            {
                if (IsMain(cached)) return cached;
                cached = null;
                foreach (var c in Engine.components)
                    if (c is Camera cam && IsMain(cam)) return cached = cam;
                return null;
            }
        }
        static Camera cached;
        static bool IsMain(Camera cam) => cam != null && !cam.destroyed && cam.enabled && cam.gameObject.activeInHierarchy &&
            (cam.gameObject.tag == "MainCamera" || cam.gameObject.name == "Main Camera" || cam.gameObject.tag == "Main Camera");
        public static Camera current => main;
        public static Camera[] allCameras
        {
            get
            {
                var l = new List<Camera>();
                foreach (var c in Engine.components) if (c is Camera cam && !cam.destroyed && cam.enabled && cam.gameObject.activeInHierarchy) l.Add(cam);
                return l.ToArray();
            }
        }
        public static int allCamerasCount => allCameras.Length;

        float HalfH => orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        /// <summary>Screen pixels (origin bottom left); z is the depth along the camera's forward.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float hh = HalfH, hw = hh * aspect;
            float nx, ny;
            if (orthographic) { nx = l.x / hw; ny = l.y / hh; }
            else
            {
                float z = Math.Abs(l.z) < 1e-6f ? 1e-6f : l.z;
                nx = l.x / (z * hw); ny = l.y / (z * hh);
            }
            return new Vector3((nx + 1) * 0.5f * pixelWidth, (ny + 1) * 0.5f * pixelHeight, l.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p) { var s = WorldToScreenPoint(p); return new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z); }
        /// <summary>The point at depth z (screen.z) under a screen point.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            float hh = HalfH, hw = hh * aspect;
            float nx = s.x / pixelWidth * 2 - 1, ny = s.y / pixelHeight * 2 - 1;
            var l = orthographic ? new Vector3(nx * hw, ny * hh, s.z) : new Vector3(nx * hw * s.z, ny * hh * s.z, s.z);
            return transform.position + transform.rotation * l;
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) => ScreenToWorldPoint(new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z));
        public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z);
        public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        /// <summary>The ray from the camera's position through the screen point (orthographic: parallel to forward).</summary>
        public Ray ScreenPointToRay(Vector3 s)
        {
            float hh = HalfH, hw = hh * aspect;
            float nx = s.x / pixelWidth * 2 - 1, ny = s.y / pixelHeight * 2 - 1;
            if (orthographic)
                return new Ray(transform.position + transform.rotation * new Vector3(nx * hw, ny * hh, 0), transform.forward);
            return new Ray(transform.position, transform.rotation * new Vector3(nx * hw, ny * hh, 1));
        }
        public Ray ViewportPointToRay(Vector3 v) => ScreenPointToRay(ViewportToScreenPoint(v));
        public void Render() { }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : base(width, height) { }
        public static RenderTexture active { get; set; }
        public bool Create() => true;
        public void Release() { }
    }
}
