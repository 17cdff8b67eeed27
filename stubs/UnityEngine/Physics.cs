// Part of the plain stand-in for the Unity engine: colliders as world-space boxes and spheres
// (following the transform's position and lossy scale; rotation ignored), and Physics queries
// over the enabled colliders of active objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
    }

    public class Collider : Component
    {
        bool _enabled = true;
        public bool enabled { get => _enabled; set => _enabled = value; }
        /// <summary>World axis-aligned box (a 1-unit box around the object for a plain Collider).</summary>
        public virtual Bounds bounds => new Bounds(transform.position, Abs(transform.lossyScale));
        internal static Vector3 Abs(Vector3 v) => new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
        internal bool Live => !destroyed && _enabled && gameObject != null && gameObject.activeInHierarchy;

        /// <summary>Nearest hit of the ray on this collider within maxDistance (origin inside: no hit, as in Unity).</summary>
        public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            if (!Intersect(ray, out float d, out Vector3 n) || d > maxDistance) return false;
            hit = new RaycastHit { point = ray.GetPoint(d), distance = d, normal = n, collider = this };
            return true;
        }
        internal virtual bool Intersect(Ray ray, out float d, out Vector3 normal)
        {
            var b = bounds;
            normal = Vector3.zero;
            if (b.Contains(ray.origin) || !b.IntersectRay(ray, out d)) { d = 0; return false; }
            var p = ray.GetPoint(d) - b.center;
            var e = b.extents;
            float bx = e.x > 0 ? Math.Abs(p.x) / e.x : 0, by = e.y > 0 ? Math.Abs(p.y) / e.y : 0, bz = e.z > 0 ? Math.Abs(p.z) / e.z : 0;
            normal = bx >= by && bx >= bz ? new Vector3(Math.Sign(p.x), 0, 0) : by >= bz ? new Vector3(0, Math.Sign(p.y), 0) : new Vector3(0, 0, Math.Sign(p.z));
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(Abs(transform.lossyScale), Abs(size)));
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        float WorldRadius { get { var s = Abs(transform.lossyScale); return radius * Math.Max(s.x, Math.Max(s.y, s.z)); } }
        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.one * (2 * WorldRadius));
        internal override bool Intersect(Ray ray, out float d, out Vector3 normal)
        {
            Vector3 c = transform.TransformPoint(center), oc = ray.origin - c;
            float r = WorldRadius, b = Vector3.Dot(oc, ray.direction), cc = oc.sqrMagnitude - r * r;
            d = 0; normal = Vector3.zero;
            if (cc <= 0) return false;
            float disc = b * b - cc;
            if (disc < 0) return false;
            d = -b - (float)Math.Sqrt(disc);
            if (d < 0) return false;
            normal = (ray.GetPoint(d) - c).normalized;
            return true;
        }
    }

    public static class Physics
    {
        public const int AllLayers = -1;

        static IEnumerable<Collider> Live(int layerMask)
        {
            foreach (var c in Engine.components.ToArray())
                if (c is Collider col && col.Live && (layerMask & (1 << col.gameObject.layer)) != 0) yield return col;
        }

        /// <summary>Colliders whose bounds come within radius of position.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            var l = new List<Collider>();
            foreach (var c in Live(layerMask)) if (c.bounds.SqrDistance(position) <= radius * radius) l.Add(c);
            return l.ToArray();
        }
        public static int OverlapSphereNonAlloc(Vector3 position, float radius, Collider[] results, int layerMask = AllLayers)
        {
            var a = OverlapSphere(position, radius, layerMask);
            int n = Math.Min(a.Length, results.Length);
            Array.Copy(a, results, n);
            return n;
        }

        /// <summary>Overlap of the two colliders' bounds with each placed at the given position:
        /// the direction and distance that move A out of B along the axis of least overlap.</summary>
        public static bool ComputePenetration(Collider colliderA, Vector3 positionA, Quaternion rotationA,
            Collider colliderB, Vector3 positionB, Quaternion rotationB, out Vector3 direction, out float distance)
        {
            direction = Vector3.zero; distance = 0;
            if (colliderA == null || colliderB == null) return false;
            // rotationA and rotationB are never read, so each collider stays an axis-aligned box
            // at its bounds; Unity orients both colliders by the given rotations and tests their
            // real shapes.
            var a = colliderA.bounds; a.center += positionA - colliderA.transform.position;
            var b = colliderB.bounds; b.center += positionB - colliderB.transform.position;
            if (!a.Intersects(b)) return false;
            float best = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float push = a.max[i] - b.min[i], pull = b.max[i] - a.min[i];
                if (push < best) { best = push; direction = Vector3.zero; direction[i] = -1; }
                if (pull < best) { best = pull; direction = Vector3.zero; direction[i] = 1; }
            }
            distance = best;
            return best > 0;
        }
    }
}
