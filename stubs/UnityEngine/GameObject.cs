// Part of the plain stand-in for the Unity engine: GameObject. The hierarchy and the local
// transform values live here; a Transform is a view on its GameObject, so a Transform taken
// before the object gained a RectTransform still works.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal GameObject parentGo;
        internal readonly List<GameObject> childGos = new List<GameObject>();
        internal Vector3 lpos;
        internal Quaternion lrot = Quaternion.identity;
        internal Vector3 lscale = Vector3.one;
        internal Vector2 sizeDelta = new Vector2(100, 100), pivot = new Vector2(0.5f, 0.5f);
        internal Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f);
        internal bool dontDestroy;
        bool _active = true;
        Transform _transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = components != null && Array.IndexOf(components, typeof(RectTransform)) >= 0;
            _transform = rect ? new RectTransform() : new Transform();
            _transform.gameObject = this;
            this.components.Add(_transform);
            Engine.AddRoot(this);
            Engine.Created(this);
            if (components != null)
                foreach (var t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public Transform transform => _transform;
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && !destroyed && (parentGo == null || parentGo.activeInHierarchy);

        /// <summary>Deactivating stops the coroutines of the object's and its children's components
        /// and sends OnDisable; activating sends Awake (first time) and OnEnable.</summary>
        public void SetActive(bool value)
        {
            if (_active == value || destroyed) return;
            bool was = activeInHierarchy;
            _active = value;
            bool now = activeInHierarchy;
            if (was && !now) Engine.Deactivate(this);
            else if (!was && now) Engine.Activate(this);
        }

        internal void SetActiveRaw(bool value) => _active = value;

        internal void ReplaceTransform(Transform t)
        {
            int i = components.IndexOf(_transform);
            _transform = t;
            t.gameObject = this;
            if (i >= 0) components[i] = t; else components.Insert(0, t);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return transform;
            if (type == typeof(RectTransform))
            {
                if (!(_transform is RectTransform)) ReplaceTransform(new RectTransform());
                return _transform;
            }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var r in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (r != null && GetComponent(r) == null && !r.IsAbstract) AddComponent(r);
            var c = (Component)Activator.CreateInstance(type, true);
            Engine.Attach(this, c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() { var l = new List<T>(); Collect(l, false, true); return l.ToArray(); }
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            // The object's own components answer even while it is inactive (the panels' Close
            // runs on hidden panels); children only when active or includeInactive.
            var own = GetComponent<T>(); if (own != null) return own;
            var l = new List<T>(); Collect(l, true, includeInactive);
            return l.Count > 0 ? l[0] : default;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) { var l = new List<T>(); Collect(l, true, includeInactive); return l.ToArray(); }
        public T GetComponentInParent<T>()
        {
            for (var g = this; g != null; g = g.parentGo)
                if (g.activeInHierarchy) { var c = g.GetComponent<T>(); if (c != null) return c; }
            return default;
        }

        /// <summary>Components of type T here (and in children when deep), hierarchy order; inactive
        /// objects are skipped unless includeInactive.</summary>
        internal void Collect<T>(List<T> into, bool deep, bool includeInactive)
        {
            if (destroyed || (!includeInactive && !activeInHierarchy)) return;
            foreach (var c in components) if (!c.destroyed && c is T t) into.Add(t);
            if (deep) foreach (var ch in childGos.ToArray()) ch.Collect(into, true, includeInactive);
        }

        /// <summary>Active object by name, or by path "a/b/c" (each a direct child of the one before;
        /// a leading "/" anchors the first name at a root).</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool anchored = name.StartsWith("/");
            var parts = name.Trim('/').Split('/');
            // The open scene is searched before the objects kept across loads (the HUD's frames
            // and pointers are named after the level's heroes).
            GameObject found = null, kept = null;
            Engine.Walk(g =>
            {
                if (found != null || !g.activeInHierarchy || g.name != parts[parts.Length - 1]) return;
                var p = g.parentGo;
                for (int i = parts.Length - 2; i >= 0; i--, p = p.parentGo)
                    if (p == null || p.name != parts[i]) return;
                if (anchored && p != null) return;
                var r = g;
                while (r.parentGo != null) r = r.parentGo;
                if (!r.dontDestroy) found = g;
                else if (kept == null) kept = g;
            });
            return found ?? kept;
        }
    }

}
