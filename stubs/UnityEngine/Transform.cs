// Part of the plain stand-in for the Unity engine: Transform and RectTransform, views on the
// hierarchy data kept in their GameObject. World = parent's (position, rotation, scale) applied
// to the local values; lossyScale ignores rotation.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform() { }
        GameObject G => gameObject;

        public Transform parent { get => G.parentGo?.transform; set => SetParent(value); }
        public int childCount => G.childGos.Count;
        public Transform GetChild(int index) => G.childGos[index].transform;
        /// <summary>
        /// Iterates over a copy of the child list, so every child is still visited even if children
        /// are moved or reparented during the loop; Unity's enumerator reads children by index and
        /// can skip them.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (var c in G.childGos.ToArray()) yield return c.transform;
        }

        public Vector3 localPosition { get => G.lpos; set => G.lpos = value; }
        public Vector3 localScale { get => G.lscale; set => G.lscale = value; }
        public Vector3 localEulerAngles { get => G.lrot.eulerAngles; set => G.lrot = Quaternion.Euler(value); }

        public Vector3 position
        {
            get => G.parentGo == null ? G.lpos : G.parentGo.transform.TransformPoint(G.lpos);
            set => G.lpos = G.parentGo == null ? value : G.parentGo.transform.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => G.parentGo == null ? G.lrot : G.parentGo.transform.rotation * G.lrot;
            set => G.lrot = (G.parentGo == null ? value : Quaternion.Inverse(G.parentGo.transform.rotation) * value).normalized;
        }
        public Vector3 lossyScale => G.parentGo == null ? G.lscale : Vector3.Scale(G.parentGo.transform.lossyScale, G.lscale);

        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
        public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
        public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }

        public Vector3 TransformPoint(Vector3 p)
        {
            var w = G.lpos + G.lrot * Vector3.Scale(G.lscale, p);
            return G.parentGo == null ? w : G.parentGo.transform.TransformPoint(w);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (G.parentGo != null) p = G.parentGo.transform.InverseTransformPoint(p);
            var l = Quaternion.Inverse(G.lrot) * (p - G.lpos);
            return new Vector3(Div(l.x, G.lscale.x), Div(l.y, G.lscale.y), Div(l.z, G.lscale.z));
        }
        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public void SetParent(Transform p) => SetParent(p, true);
        /// <summary>Moves this object under p (null: to the scene roots), last among its siblings.</summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            var g = G;
            var np = p?.gameObject;
            for (var a = np; a != null; a = a.parentGo)
                if (a == g) { Debug.LogError("SetParent: would make " + g.name + " its own child"); return; }
            Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
            bool was = g.activeInHierarchy;
            Engine.Unlink(g);
            g.parentGo = np;
            if (np != null) np.childGos.Add(g); else Engine.AddRoot(g);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                if (np != null)
                {
                    var ps = np.transform.lossyScale;
                    g.lscale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
                }
                else g.lscale = ws;
            }
            bool now = g.activeInHierarchy;
            if (was && !now) Engine.Deactivate(g);
            else if (!was && now) Engine.Activate(g);
        }
        List<GameObject> Siblings => G.parentGo != null ? G.parentGo.childGos : Engine.roots;
        public void SetSiblingIndex(int index)
        {
            var l = Siblings; l.Remove(G);
            l.Insert(Math.Max(0, Math.Min(index, l.Count)), G);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public bool IsChildOf(Transform p)
        {
            for (var g = G; g != null; g = g.parentGo) if (g == p?.gameObject) return true;
            return false;
        }

        /// <summary>Descendant by name path "a/b" (each a direct child of the one before), inactive ones included.</summary>
        public Transform Find(string n)
        {
            if (n == null) return null;
            var g = G;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                GameObject next = null;
                foreach (var c in g.childGos) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                g = next;
            }
            return g.transform;
        }
    }

    public sealed class RectTransform : Transform
    {
        GameObject G => gameObject;
        /// <summary>
        /// This stub has only sizeDelta and pivot, and rect comes from them alone; in Unity rect
        /// also depends on the anchors, so the two agree only when anchorMin equals anchorMax.
        /// </summary>
        public Vector2 sizeDelta { get => G.sizeDelta; set => G.sizeDelta = value; }
        public Vector2 pivot { get => G.pivot; set => G.pivot = value; }
        /// <summary>Local rectangle around the pivot, of size sizeDelta.</summary>
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
        /// <summary>Screen rectangle (screen-space canvas: world units are pixels), rotation ignored.</summary>
        internal Rect ScreenRect
        {
            get
            {
                var s = lossyScale; var p = position; var sd = sizeDelta;
                float w = Math.Abs(sd.x * s.x), h = Math.Abs(sd.y * s.y);
                return new Rect(p.x - w * pivot.x, p.y - h * pivot.y, w, h);
            }
        }
    }
}
