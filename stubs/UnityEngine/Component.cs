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

        public T GetComponent<T>() => _go != null ? _go.GetComponent<T>() : default;
        public T GetComponentInChildren<T>() => _go != null ? _go.GetComponentInChildren<T>(false) : default;
        public T[] GetComponentsInChildren<T>() => _go != null ? _go.GetComponentsInChildren<T>(false) : new T[0];
        public T GetComponentInParent<T>() => _go != null ? _go.GetComponentInParent<T>() : default;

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

        /// <summary>Runs the routine at once up to its first yield, then on each frame's coroutine step.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopAllCoroutines() { foreach (var c in coroutines.ToArray()) Engine.StopCoroutine(c); }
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
        internal Coroutine waitFor;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
}
