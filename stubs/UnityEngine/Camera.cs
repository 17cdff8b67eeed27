// Part of the plain stand-in for the Unity engine: Camera, a perspective (or orthographic)
// camera on its transform, covering the host's screen; WorldToScreenPoint and
// ScreenPointToRay are exact inverses of each other.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;

        public int pixelWidth => EngineHost.screenWidth;
        public int pixelHeight => EngineHost.screenHeight;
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
        /// <summary>The ray from the camera's position through the screen point (orthographic: parallel to forward).</summary>
        public Ray ScreenPointToRay(Vector3 s)
        {
            float hh = HalfH, hw = hh * aspect;
            float nx = s.x / pixelWidth * 2 - 1, ny = s.y / pixelHeight * 2 - 1;
            if (orthographic)
                return new Ray(transform.position + transform.rotation * new Vector3(nx * hw, ny * hh, 0), transform.forward);
            return new Ray(transform.position, transform.rotation * new Vector3(nx * hw, ny * hh, 1));
        }
    }

    public class RenderTexture : Texture
    {
    }
}
