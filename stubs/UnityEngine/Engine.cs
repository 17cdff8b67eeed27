// Part of the plain stand-in for the Unity engine: the core that EngineHost drives. It keeps the
// objects, sends the life-cycle messages by reflection (private and inherited methods, the
// most-derived wins), runs coroutines, applies deferred destroys and scene loads, clones objects
// for Instantiate, and reports exceptions from game code without stopping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double due)> pendingDestroy = new List<(Object, double)>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        internal static bool building, inFrame;
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static string activeScene = "";
        internal static int activeSceneIndex = -1;
        internal static string pendingScene;
        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static readonly List<GameObject> allObjects = new List<GameObject>();

        /// <summary>Destroys every object (OnDisable/OnDestroy sent) and forgets the scenes.</summary>
        internal static void Reset()
        {
            building = false;
            foreach (var r in roots.ToArray()) DestroyNow(r);
            foreach (var r in roots.ToArray()) MarkDestroyed(r); // made by OnDestroy handlers
            roots.Clear(); allObjects.Clear(); components.Clear(); behaviours.Clear(); coroutines.Clear();
            pendingDestroy.Clear(); pendingAwake.Clear(); scenes.Clear();
            building = false; activeScene = ""; activeSceneIndex = -1; pendingScene = null;
        }

        // ---- hierarchy ----
        internal static void AddRoot(GameObject g) { if (!roots.Contains(g)) roots.Add(g); }
        internal static void Created(GameObject g) => allObjects.Add(g);
        internal static void Unlink(GameObject g)
        {
            if (g.parentGo != null) g.parentGo.childGos.Remove(g); else roots.Remove(g);
            g.parentGo = null;
        }
        /// <summary>Every live GameObject, pre-order, roots in order (inactive ones too).</summary>
        internal static void Walk(Action<GameObject> f)
        {
            foreach (var r in roots.ToArray()) WalkFrom(r, f);
        }
        static void WalkFrom(GameObject g, Action<GameObject> f)
        {
            if (g.destroyed) return;
            f(g);
            foreach (var c in g.childGos.ToArray()) WalkFrom(c, f);
        }

        // ---- messages ----
        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            var key = (type, name, argc);
            if (methodCache.TryGetValue(key, out var m)) return m;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == argc && !mi.IsGenericMethodDefinition) { m = mi; break; }
                if (m != null) break;
            }
            methodCache[key] = m;
            return m;
        }

        /// <summary>Calls the named message if the script has it; exceptions are printed, not thrown.</summary>
        internal static bool Send(MonoBehaviour mb, string name, object[] args = null, bool complain = false)
        {
            var m = FindMethod(mb.GetType(), name, args == null ? 0 : args.Length);
            if (m == null)
            {
                if (complain) Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
                return false;
            }
            try
            {
                var r = m.Invoke(mb, args);
                if (r is IEnumerator routine) StartCoroutine(mb, routine); // IEnumerator Start() runs as a coroutine
            }
            catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
            catch (Exception e) { LogException(e); }
            return true;
        }

        /// <summary>
        /// Prints the exception's type and message and at most two stack lines: the top frame and,
        /// when that frame lies in System or Microsoft code, the first frame outside it. Unity's
        /// console log keeps the whole stack trace.
        /// </summary>
        internal static void LogException(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            EngineHost.Print(e.GetType().FullName + ": " + e.Message);
            try
            {
                var frames = new StackTrace(e, true).GetFrames();
                if (frames == null || frames.Length == 0) return;
                // the top line; when that is inside the framework, the first line of the project's code as well
                var top = frames[0];
                EngineHost.Print("  at " + Where(top));
                if (Framework(top))
                    foreach (var f in frames)
                        if (!Framework(f)) { EngineHost.Print("  at " + Where(f)); break; }
            }
            catch { }
        }

        static bool Framework(StackFrame f)
        {
            var ns = f.GetMethod()?.DeclaringType?.Namespace ?? "";
            return ns.StartsWith("System") || ns.StartsWith("Microsoft");
        }
        static string Where(StackFrame f)
        {
            var m = f.GetMethod();
            string file = f.GetFileName() != null ? " (" + System.IO.Path.GetFileName(f.GetFileName()) + ":" + f.GetFileLineNumber() + ")" : "";
            return (m?.DeclaringType?.FullName ?? "?") + "." + (m?.Name ?? "?") + file;
        }

        // ---- life cycle ----
        internal static void Attach(GameObject g, Component c)
        {
            c.gameObject = g;
            g.components.Add(c);
            components.Add(c);
            if (building) InitSerialized(c, 0); // a scene object: as deserialized from the scene
            if (c is Graphic || c is Selectable || c is CanvasGroup || c is Canvas) g.AddComponent(typeof(RectTransform));
            if (c is MonoBehaviour mb)
            {
                behaviours.Add(mb);
                if (building) pendingAwake.Add(mb);
                else WakeAndEnable(mb);
            }
        }

        static void WakeAndEnable(MonoBehaviour mb)
        {
            if (mb.destroyed || mb.gameObject == null || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled && !mb.enableSent) { mb.enableSent = true; Send(mb, "OnEnable"); }
        }

        internal static void Activate(GameObject g)
        {
            if (g.destroyed) return;
            foreach (var c in g.components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    if (!building) WakeAndEnable(mb);
                    else if (!pendingAwake.Contains(mb)) pendingAwake.Add(mb); // a builder activated it: wake it with the scene
                }
            foreach (var ch in g.childGos.ToArray()) if (ch.activeSelf && ch.activeInHierarchy) Activate(ch);
        }

        internal static void Deactivate(GameObject g)
        {
            foreach (var c in g.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    StopAll(mb);
                    if (mb.enableSent) { mb.enableSent = false; Send(mb, "OnDisable"); }
                }
            foreach (var ch in g.childGos.ToArray()) if (ch.activeSelf) Deactivate(ch);
            if (InputField.focused != null && InputField.focused.gameObject == g) InputField.focused = null;
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.gameObject == null || !mb.awoken || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled && !mb.enableSent) { mb.enableSent = true; Send(mb, "OnEnable"); }
            else if (!mb.enabled && mb.enableSent) { mb.enableSent = false; Send(mb, "OnDisable"); }
        }

        /// <summary>After a scene builder: Awake/OnEnable for what it made, in the order it was added.</summary>
        static void WakePending()
        {
            var l = pendingAwake.ToArray();
            pendingAwake.Clear();
            foreach (var mb in l) WakeAndEnable(mb);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (mb.destroyed) return null;
            if (mb.gameObject != null && !mb.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = mb, root = routine, methodName = routine.GetType().Name };
            int lt = c.methodName.IndexOf('<'), gt = c.methodName.IndexOf('>');
            if (lt >= 0 && gt > lt) c.methodName = c.methodName.Substring(lt + 1, gt - lt - 1);
            c.stack.Push(routine);
            mb.coroutines.Add(c);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutine(Coroutine c)
        {
            c.done = true;
            c.owner?.coroutines.Remove(c);
        }
        internal static void StopAll(MonoBehaviour mb) { foreach (var c in mb.coroutines.ToArray()) StopCoroutine(c); }

        static void Step(Coroutine c)
        {
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); StopCoroutine(c); return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { StopCoroutine(c); return; }
                    continue;
                }
                object y = top.Current;
                c.waitFrame = inFrame ? Time.frameCount + 1 : Time.frameCount; // between frames: the coming one is next
                c.waitTime = double.NegativeInfinity;
                c.waitFor = null;
                switch (y)
                {
                    case IEnumerator sub: c.stack.Push(sub); continue;
                    case WaitForSeconds w: c.waitTime = Time.timeD + w.seconds; return;
                    case Coroutine other: if (!other.done) c.waitFor = other; return;
                    // WaitForFixedUpdate is handled like null and resumes on the next frame,
                    // whereas Unity resumes it after the next FixedUpdate.
                    default: return; // null, WaitForFixedUpdate, a loaded WWW: next frame
                }
            }
        }

        static void ResumeCoroutines()
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                var o = c.owner;
                if (o == null || o.destroyed || (o.gameObject != null && !o.gameObject.activeInHierarchy)) { StopCoroutine(c); continue; }
                if (c.waitFor != null ? !c.waitFor.done : (Time.frameCount < c.waitFrame || Time.timeD + 1e-6 < c.waitTime)) continue;
                Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- destroy ----
        internal static void Destroy(Object o, float t)
        {
            if (o == null) return;
            if (o is Transform) { Debug.LogError("Destroying the Transform component is not permitted; destroy the GameObject."); return; }
            pendingDestroy.Add((o, t <= 0 ? double.NegativeInfinity : Time.timeD + t));
        }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            if (o is GameObject g)
            {
                var all = new List<GameObject>();
                WalkFrom(g, all.Add);
                foreach (var x in all)
                    foreach (var c in x.components.ToArray())
                        if (c is MonoBehaviour mb && !mb.destroyed)
                        {
                            StopAll(mb);
                            if (mb.enableSent) { mb.enableSent = false; Send(mb, "OnDisable"); }
                        }
                foreach (var x in all)
                    foreach (var c in x.components.ToArray())
                        if (c is MonoBehaviour mb && !mb.destroyed && mb.awoken) Send(mb, "OnDestroy");
                Unlink(g);
                MarkDestroyed(g);
            }
            else if (o is Component c)
            {
                if (c is Transform) return;
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    StopAll(mb);
                    if (mb.enableSent) { mb.enableSent = false; Send(mb, "OnDisable"); }
                    if (mb.awoken) Send(mb, "OnDestroy");
                }
                c.gameObject?.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true;
            foreach (var c in g.components) { c.destroyed = true; if (c is MonoBehaviour mb) StopAll(mb); }
            foreach (var ch in g.childGos) MarkDestroyed(ch);
        }

        static void ApplyDestroys()
        {
            if (pendingDestroy.Count == 0) return;
            var due = pendingDestroy.FindAll(p => p.due <= Time.timeD + 1e-6);
            pendingDestroy.RemoveAll(p => p.due <= Time.timeD + 1e-6);
            foreach (var p in due) DestroyNow(p.obj);
        }

        internal static void DontDestroyOnLoad(Object o)
        {
            var g = o as GameObject ?? (o as Component)?.gameObject;
            if (g == null) return;
            while (g.parentGo != null) g = g.parentGo;
            g.dontDestroy = true;
        }

        // ---- finding ----
        internal static List<T> FindObjectsOfType<T>() where T : Object
        {
            var l = new List<T>();
            if (typeof(T) == typeof(GameObject) || typeof(T) == typeof(Object))
                Walk(g => { if (g.activeInHierarchy && g is T t) l.Add(t); });
            foreach (var c in components.ToArray())
                if (!c.destroyed && c is T t && c.gameObject != null && c.gameObject.activeInHierarchy) l.Add(t);
            return l;
        }

        // ---- scenes ----
        internal static bool LoadSceneNow(string name)
        {
            int index = scenes.FindIndex(s => s.name == name);
            if (index < 0)
            {
                EngineHost.Print("error: Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return false;
            }
            foreach (var r in roots.ToArray()) if (!r.dontDestroy) DestroyNow(r);
            activeScene = name;
            activeSceneIndex = index;
            building = true;
            try { scenes[index].build?.Invoke(); }
            catch (Exception e) { LogException(e); }
            finally { building = false; }
            WakePending();
            foreach (var mb in behaviours.ToArray())
                if (!mb.destroyed && mb.awoken && mb.gameObject != null && mb.gameObject.activeInHierarchy)
                    Send(mb, "OnLevelWasLoaded", new object[] { index });
            SceneManagement.SceneManager.RaiseLoaded();
            return true;
        }

        // ---- frame ----
        internal static void RunFrame()
        {
            inFrame = true;
            try { FrameBody(); } finally { inFrame = false; }
        }

        static void FrameBody()
        {
            Input.BeginFrame();
            EventSystem.Process();
            var snapshot = behaviours.ToArray();
            foreach (var mb in snapshot)
                if (!mb.destroyed && mb.awoken && !mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
                { mb.started = true; Send(mb, "Start"); }
            foreach (var mb in snapshot)
                if (!mb.destroyed && mb.started && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "Update");
            foreach (var c in components.ToArray())
                if (c.ticks && !c.destroyed && (!(c is Behaviour b) || b.enabled) && c.gameObject.activeInHierarchy)
                {
                    try { c.EngineTick(); } catch (Exception e) { LogException(e); }
                }
            ResumeCoroutines();
            foreach (var mb in snapshot)
                if (!mb.destroyed && mb.started && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "LateUpdate");
            // OnGUI is sent once per frame here, whereas Unity can call it several times a frame,
            // once for each GUI event such as layout and repaint.
            foreach (var mb in behaviours.ToArray())
                if (!mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnGUI");
            ApplyDestroys();
            if (pendingScene != null) { var s = pendingScene; pendingScene = null; LoadSceneNow(s); ApplyDestroys(); }
            Compact();
            Input.EndFrame();
            Time.Advance();
        }

        static void Compact()
        {
            components.RemoveAll(c => c.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            allObjects.RemoveAll(g => g.destroyed);
        }

        /// <summary>EngineHost.Open: the end of a frame with this scene load pending.</summary>
        internal static void OpenNow(string scene)
        {
            ApplyDestroys();
            pendingScene = null;
            LoadSceneNow(scene);
            ApplyDestroys();
            Compact();
        }

        internal static void Broadcast(string message, object[] args)
        {
            foreach (var mb in behaviours.ToArray())
                if (!mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, message, args);
        }

        // ---- Instantiate ----
        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject g) return CloneTree(g, parent, worldPositionStays, out _);
            if (original is Component c)
            {
                CloneTree(c.gameObject, parent, worldPositionStays, out var map);
                return (Object)map[c];
            }
            // An object that is neither a GameObject nor a Component is copied with
            // MemberwiseClone, so its arrays, lists and class-typed fields stay shared with the
            // original. Unity copies an instantiated asset through serialization, which gives the
            // copy its own instances of those fields.
            var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
            copy.NewId();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CloneTree(GameObject src, Transform parent, bool worldStays, out Dictionary<object, object> map)
        {
            map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var wasBuilding = building;
            var root = CloneGo(src, map, null);
            root.name = src.name + "(Clone)";
            foreach (var kv in new List<KeyValuePair<object, object>>(map))
                if (kv.Key is Component sc && !(sc is Transform)) { CopyFields(sc, kv.Value, map, 0); InitSerialized(kv.Value, 0); }
            if (parent != null)
            {
                if (worldStays) root.transform.SetParent(parent, true);
                else { Unlink(root); root.parentGo = parent.gameObject; parent.gameObject.childGos.Add(root); }
            }
            var newOnes = new List<MonoBehaviour>();
            WalkFrom(root, x => { foreach (var c in x.components) if (c is MonoBehaviour mb) newOnes.Add(mb); });
            foreach (var mb in newOnes) { behaviours.Add(mb); if (building) pendingAwake.Add(mb); }
            foreach (var x in map.Values) if (x is Component c && !(c is Transform)) components.Add(c);
            if (!building) foreach (var mb in newOnes) WakeAndEnable(mb);
            return root;
        }

        static GameObject CloneGo(GameObject src, Dictionary<object, object> map, GameObject parentClone)
        {
            var g = new GameObject(src.name);
            if (src.transform is RectTransform) g.ReplaceTransform(new RectTransform());
            g.SetActiveRaw(src.activeSelf);
            g.tag = src.tag; g.layer = src.layer;
            g.lpos = src.lpos; g.lrot = src.lrot; g.lscale = src.lscale;
            g.sizeDelta = src.sizeDelta; g.pivot = src.pivot; g.anchorMin = src.anchorMin; g.anchorMax = src.anchorMax;
            map[src] = g;
            map[src.transform] = g.transform;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = g;
                g.components.Add(nc);
                if (c is Behaviour b) ((Behaviour)nc).SetEnabledRaw(b.enabled);
                map[c] = nc;
            }
            if (parentClone != null) { Unlink(g); g.parentGo = parentClone; parentClone.childGos.Add(g); }
            foreach (var ch in src.childGos.ToArray()) if (!ch.destroyed) CloneGo(ch, map, g);
            return g;
        }

        static readonly Assembly engineAssembly = typeof(Engine).Assembly;
        static readonly object Skip = new object();

        /// <summary>Copies what Unity serializes: public and [SerializeField] fields of game scripts
        /// (all non-[NonSerialized] fields of engine components), remapping references into the clone.</summary>
        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            for (var t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == engineAssembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    var v = CopyValue(f.GetValue(src), f.FieldType, map, depth, engine);
                    if (v != Skip) f.SetValue(dst, v);
                }
            }
        }

        static object CopyValue(object v, Type ft, Dictionary<object, object> map, int depth, bool engine)
        {
            if (v == null)
                return Serializable(ft) && !ft.IsArray && !IsList(ft) && !engine ? Skip : null;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            var vt = v.GetType();
            if (vt.IsPrimitive || vt.IsEnum || v is string || vt.IsValueType) return v;
            if (v is Events.UnityEventBase ev) return ev.CloneForInstantiate();
            if (depth > 10) return Skip;
            if (v is Array a)
            {
                var et = vt.GetElementType();
                var na = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++) { var e = CopyValue(a.GetValue(i), et, map, depth + 1, engine); na.SetValue(e == Skip ? null : e, i); }
                return na;
            }
            if (IsList(vt))
            {
                var et = vt.GetGenericArguments()[0];
                var nl = (IList)Activator.CreateInstance(vt);
                foreach (var e in (IList)v) { var ce = CopyValue(e, et, map, depth + 1, engine); nl.Add(ce == Skip ? null : ce); }
                return nl;
            }
            if (Serializable(vt))
            {
                object n;
                try { n = Activator.CreateInstance(vt, true); }
                catch { n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(vt); }
                CopyFields(v, n, map, depth + 1);
                return n;
            }
            return engine ? v : Skip;
        }

        /// <summary>As Unity's serializer leaves a scene object or an Instantiate clone: null
        /// serialized fields of a game script become "" (strings), empty lists and arrays, and new
        /// instances of [Serializable] classes (filled the same way, a few levels deep).</summary>
        internal static void InitSerialized(object o, int depth)
        {
            if (depth > 7 || o.GetType().Assembly == engineAssembly) return;
            for (var t = o.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                    var ft = f.FieldType;
                    var v = f.GetValue(o);
                    if (v == null)
                    {
                        if (ft == typeof(string)) v = "";
                        else if (ft.IsArray && ft.GetArrayRank() == 1) v = Array.CreateInstance(ft.GetElementType(), 0);
                        else if (IsList(ft)) v = Activator.CreateInstance(ft);
                        else if (Serializable(ft) && !typeof(Object).IsAssignableFrom(ft) && ft.GetConstructor(Type.EmptyTypes) != null) v = Activator.CreateInstance(ft);
                        else continue;
                        f.SetValue(o, v);
                    }
                    if (Serializable(ft) && !typeof(Object).IsAssignableFrom(ft)) InitSerialized(v, depth + 1);
                }
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        /// <summary>A plain [Serializable] class of the game's (not the framework's: Unity serializes neither).</summary>
        static bool Serializable(Type t) => t.IsSerializable && t.IsClass && !typeof(Delegate).IsAssignableFrom(t) && !t.IsArray && !t.IsGenericType
            && !(t.Namespace ?? "").StartsWith("System");
    }
}
