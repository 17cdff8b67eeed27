// Part of the plain stand-in for the Unity engine: UnityEngine.AI. A NavMeshAgent moves its
// nextPosition in a straight line toward its destination at speed each frame (no mesh); the
// transform follows when updatePosition is on and turns to the motion when updateRotation is on.
using System;

namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType { NoObstacleAvoidance, LowQualityObstacleAvoidance, MedQualityObstacleAvoidance, GoodQualityObstacleAvoidance, HighQualityObstacleAvoidance }
    public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }

    public class NavMeshPath
    {
        public Vector3[] corners = new Vector3[0];
        public NavMeshPathStatus status;
        public void ClearCorners() => corners = new Vector3[0];
    }

    public struct NavMeshHit { public Vector3 position; public float distance; public bool hit; public Vector3 normal; }

    public static class NavMesh
    {
        public const int AllAreas = -1;
        /// <summary>Everywhere is walkable: the point itself.</summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        { hit = new NavMeshHit { position = sourcePosition, hit = true }; return true; }
        public static bool CalculatePath(Vector3 from, Vector3 to, int areaMask, NavMeshPath path)
        { path.corners = new[] { from, to }; path.status = NavMeshPathStatus.PathComplete; return true; }
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f, angularSpeed = 120f, acceleration = 8f, stoppingDistance;
        public float radius = 0.5f, height = 2f, baseOffset;
        public bool updatePosition = true, updateRotation = true, updateUpAxis = true, autoBraking = true, autoRepath = true;
        public ObstacleAvoidanceType obstacleAvoidanceType;
        public int avoidancePriority = 50, areaMask = -1;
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
        public Vector3 desiredVelocity => hasPath && !isStopped ? (dest - Next).normalized * speed : Vector3.zero;
        public Vector3 steeringTarget => hasPath ? dest : Next;
        public bool hasPath_ => hasPath;
        public bool pathPending => false;
        public bool isOnNavMesh => true;
        public bool isPathStale => false;
        public NavMeshPathStatus pathStatus => NavMeshPathStatus.PathComplete;
        /// <summary>Straight-line distance left (0 without a path).</summary>
        public float remainingDistance => hasPath ? Vector3.Distance(Next, dest) : 0f;
        public bool Warp(Vector3 p) { next = p; placed = true; if (transform != null) transform.position = p; hasPath = false; velocity = Vector3.zero; return true; }
        public void ResetPath() { hasPath = false; velocity = Vector3.zero; }
        public void Stop() => isStopped = true;
        public void Resume() => isStopped = false;
        public void Move(Vector3 offset) { nextPosition = Next + offset; if (updatePosition && transform != null) transform.position = next; }
        public bool CalculatePath(Vector3 target, NavMeshPath path) => NavMesh.CalculatePath(Next, target, areaMask, path);
        public NavMeshPath path { get { var p = new NavMeshPath(); if (hasPath) p.corners = new[] { Next, dest }; return p; } set { if (value?.corners?.Length > 0) SetDestination(value.corners[value.corners.Length - 1]); } }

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

    public class NavMeshObstacle : Behaviour { public bool carving; public Vector3 size = Vector3.one, center; public float radius = 0.5f; }
}
