// Part of the plain stand-in for the Unity engine: Component, Behaviour, MonoBehaviour,
// coroutines and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        GameObject _go;
        /// <summary>Null for a component made with new and never attached.</summary>
        public GameObject gameObject { get => _go; internal set => _go = value; }
        public Transform transform => _go?.transform;
        /// <summary>The GameObject's name; setting it renames the GameObject.</summary>
        public override string name
        {
            get => _go != null ? _go.name : base.name;
            set { if (_go != null) _go.name = value; else base.name = value; }
        }
        public string tag { get => _go?.tag; set { if (_go != null) _go.tag = value; } }
        public bool CompareTag(string t) => _go != null && _go.tag == t;

        public T GetComponent<T>() => _go != null ? _go.GetComponent<T>() : default;
        public Component GetComponent(Type type) => _go?.GetComponent(type);
        public bool TryGetComponent<T>(out T c) { c = GetComponent<T>(); return c != null; }
        public T[] GetComponents<T>() => _go != null ? _go.GetComponents<T>() : new T[0];
        public void GetComponents<T>(List<T> results) { results.Clear(); _go?.Collect(results, false, true); }
        public T GetComponentInChildren<T>() => _go != null ? _go.GetComponentInChildren<T>(false) : default;
        public T GetComponentInChildren<T>(bool includeInactive) => _go != null ? _go.GetComponentInChildren<T>(includeInactive) : default;
        public T[] GetComponentsInChildren<T>() => _go != null ? _go.GetComponentsInChildren<T>(false) : new T[0];
        public T[] GetComponentsInChildren<T>(bool includeInactive) => _go != null ? _go.GetComponentsInChildren<T>(includeInactive) : new T[0];
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); _go?.Collect(results, true, includeInactive); }
        public T GetComponentInParent<T>() => _go != null ? _go.GetComponentInParent<T>() : default;
        public T[] GetComponentsInParent<T>(bool includeInactive = false) => _go != null ? _go.GetComponentsInParent<T>(includeInactive) : new T[0];

        /// <summary>Engine components that act each frame (NavMeshAgent, VideoPlayer) override this.</summary>
        internal virtual void EngineTick() { }
        internal virtual bool ticks => false;
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        /// <summary>Switching sends OnEnable/OnDisable to an awoken MonoBehaviour of an active object;
        /// it does not stop coroutines.</summary>
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour mb) Engine.EnabledChanged(mb);
            }
        }
        internal void SetEnabledRaw(bool v) => _enabled = v;
        public bool isActiveAndEnabled => _enabled && gameObject != null && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, enableSent;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        readonly Dictionary<string, List<Coroutine>> invokes = new Dictionary<string, List<Coroutine>>();

        public bool useGUILayout { get; set; } = true;

        /// <summary>Runs the routine at once up to its first yield, then on each frame's coroutine step.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }));
        }
        public void StopCoroutine(Coroutine c) { if (c != null) Engine.StopCoroutine(c); }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in coroutines.ToArray()) if (c.root == routine) Engine.StopCoroutine(c);
        }
        public void StopCoroutine(string methodName)
        {
            foreach (var c in coroutines.ToArray()) if (c.methodName == methodName) Engine.StopCoroutine(c);
        }
        public void StopAllCoroutines() { foreach (var c in coroutines.ToArray()) Engine.StopCoroutine(c); }

        public void Invoke(string methodName, float time)
        {
            var c = StartCoroutine(InvokeRoutine(methodName, time, -1));
            if (c != null) Remember(methodName, c);
        }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            var c = StartCoroutine(InvokeRoutine(methodName, time, repeatRate));
            if (c != null) Remember(methodName, c);
        }
        void Remember(string name, Coroutine c)
        {
            if (!invokes.TryGetValue(name, out var l)) invokes[name] = l = new List<Coroutine>();
            l.Add(c);
        }
        IEnumerator InvokeRoutine(string methodName, float time, float repeat)
        {
            if (time > 0) yield return new WaitForSeconds(time); else yield return null;
            while (true)
            {
                Engine.Send(this, methodName, null, true);
                if (repeat < 0) yield break;
                yield return new WaitForSeconds(repeat);
            }
        }
        public void CancelInvoke() { foreach (var k in new List<string>(invokes.Keys)) CancelInvoke(k); }
        public void CancelInvoke(string methodName)
        {
            if (invokes.TryGetValue(methodName, out var l)) { foreach (var c in l) Engine.StopCoroutine(c); invokes.Remove(methodName); }
        }
        public bool IsInvoking() { foreach (var k in invokes.Keys) if (IsInvoking(k)) return true; return false; }
        public bool IsInvoking(string methodName) => invokes.TryGetValue(methodName, out var l) && l.Exists(c => !c.done);

        public static void print(object message) => Debug.Log(message);
    }

    public class YieldInstruction { }

    /// <summary>A running coroutine: a stack of iterators (nested IEnumerators run as sub-coroutines).</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int waitFrame;
        internal double waitTime = double.NegativeInfinity;
        internal bool waitRealtime;
        internal Coroutine waitFor;
        internal CustomYieldInstruction waitCustom;
        internal WWW waitWww;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting => Time.realtimeSinceStartup < until;
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> pred;
        public WaitUntil(Func<bool> predicate) { pred = predicate; }
        public override bool keepWaiting => !pred();
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> pred;
        public WaitWhile(Func<bool> predicate) { pred = predicate; }
        public override bool keepWaiting => pred();
    }
}
