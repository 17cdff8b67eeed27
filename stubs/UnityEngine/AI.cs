// Part of the plain stand-in for the Unity engine: UnityEngine.AI. A NavMeshAgent moves its
// nextPosition in a straight line toward its destination at speed each frame (no mesh); the
// transform follows when updatePosition is on and turns to the motion when updateRotation is on.
using System;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float radius = 0.5f;
        public bool updatePosition = true, updateRotation = true;
        [NonSerialized] bool placed, hasPath;
        [NonSerialized] Vector3 next, dest;
        [NonSerialized] public bool isStopped;

        Vector3 Next { get { if (!placed && transform != null) { next = transform.position; placed = true; } return next; } }
        public Vector3 nextPosition { get => Next; set { next = value; placed = true; } }
        public Vector3 destination
        {
            get => hasPath ? dest : Next;
            set => SetDestination(value);
        }
        public bool SetDestination(Vector3 target) { dest = target; hasPath = true; isStopped = false; return true; }
        public Vector3 velocity { get; set; }
        /// <summary>Straight-line distance left (0 without a path).</summary>
        public float remainingDistance => hasPath ? Vector3.Distance(Next, dest) : 0f;
        public bool Warp(Vector3 p) { next = p; placed = true; if (transform != null) transform.position = p; hasPath = false; velocity = Vector3.zero; return true; }
        public void ResetPath() { hasPath = false; velocity = Vector3.zero; }

        internal override bool ticks => true;
        internal override void EngineTick()
        {
            var cur = Next;
            if (hasPath && !isStopped)
            {
                var to = dest - cur;
                float step = speed * Time.deltaTime;
                Vector3 moved = to.magnitude <= step ? dest : cur + to.normalized * step;
                velocity = Time.deltaTime > 0 ? (moved - cur) / Time.deltaTime : Vector3.zero;
                next = moved;
                if (updateRotation && transform != null)
                {
                    var flat = new Vector3(to.x, 0, to.z);
                    if (flat.sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(flat);
                }
            }
            else velocity = Vector3.zero;
            if (updatePosition && transform != null) transform.position = next;
        }
    }
}
