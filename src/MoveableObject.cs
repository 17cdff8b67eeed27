/*
 * Drag-and-drop placement for one object: Move records its starting position and sort order,
 * Update then snaps it to the pointer's ground hit while the mouse is held, and Accept or Cancel
 * ends the drag. Overlap with any non-ground, non-cloud collider tints the sprite red and lifts
 * its sort order. Accept succeeds only when nothing overlaps and cloud cover is at most 0.5, and
 * it flags the game for saving if the object moved.
 */
using UnityEngine;

public class MoveableObject : MonoBehaviour
{
    [HideInInspector]
    public Collider collider;

    public bool inventory;
    public string scriptOnPlace;

    private bool move;
    private Vector3 defaultPos;
    private int defaultOrder;
    private SpriteRenderer sr;
    /// <summary>
    /// Reused buffer for the sphere query; only the first 16 colliders found within radius 1 are
    /// tested.
    /// </summary>
    private Collider[] neighbours = new Collider[16];
    private bool canceled;

    private bool Collide()
    {
        Collider col = collider;

        int len = Physics.OverlapSphereNonAlloc(col.transform.position, 1, neighbours);

        for (int i = 0; i < len; ++i)
        {
            Collider other = neighbours[i];

            if (other == col)
            {
                continue;
            }

            if (LevelManager.instance.IsGround(other))
            {
                continue;
            }

            if (other.name.Contains("cloud"))
            {
                continue;
            }

            Vector3 otherPosition = other.gameObject.transform.position;
            Quaternion otherRotation = other.gameObject.transform.rotation;

            Vector3 depenetrationDirection;
            float depenetrationDistance;


            // Any reported penetration counts, whatever its depth.
            bool penetrated = Physics.ComputePenetration(
                col, col.transform.position, col.transform.rotation,
                other, otherPosition, otherRotation,
                out depenetrationDirection, out depenetrationDistance
            );

            if (penetrated)
            {
                return true;
            }
        }

        return false;
    }

    private void Awake()
    {
        sr = GetComponent<SpriteRenderer>();
        collider = GetComponent<Collider>();
        if (collider == null)
        {
            collider = GetComponentInChildren<Collider>();
        }
    }

    public bool IsCancelled()
    {
        return canceled;
    }

    public bool IsMoving()
    {
        return move;
    }

    public void Move()
    {
        canceled = false;
        move = true;
        // Saved for Cancel to restore and for Accept to detect an actual move.
        defaultPos = transform.position;
        if (sr != null)
        {
            defaultOrder = sr.sortingOrder;
        }

        CheckCollide();
    }

    public void Cancel()
    {
        canceled = true;
        transform.position = defaultPos;
        move = false;
        if (sr != null)
        {
            sr.color = Color.white;
            sr.sortingOrder = defaultOrder;
        }
    }

    public bool CanAccept()
    {
        if (Collide() == false && LevelManager.instance.HaveCloud(transform.position) <= 0.5f)
            return true;
        return false;
    }

    public bool Accept()
    {
        if (CanAccept() == false)
            return false;

        move = false;
        if (defaultPos != transform.position)
        {
            GameUI.instance.needSave = true;
        }
        if (sr != null)
        {
            sr.color = Color.white;
        }
        return true;
    }

    private void CheckCollide()
    {
        if (Collide())
        {
            if (sr != null)
            {
                sr.color = new Color(1, 0, 0, 0.5f);
                sr.sortingOrder = 1;
            }
        }
        else
        {
            if (sr != null)
            {
                sr.color = Color.white;
                sr.sortingOrder = defaultOrder;
            }
        }
    }

    private void Update()
    {
        if (move)
        {
            // Dragging pauses while the pointer is over UI, the mouse button is up, or the ray
            // hits a cloud or misses the ground.
            if (Input.GetMouseButton(0) && !GameUI.instance.OverlapUI())
            {
                RaycastHit groundHit;

                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                bool hitGround  = LevelManager.instance.GroundRaycast(ray, out groundHit);
                bool hitCloud   = LevelManager.instance.HitCloud(ray);

                if (hitGround && !hitCloud)
                {
                    // Snaps to a quarter-unit grid offset by 0.5 and keeps the original height.
                    // For example, x = 2.37 gives (int)9.48 = 9, then 9/4 + 0.5 = 2.75. Truncation
                    // toward zero makes -0.3 give -0.25 + 0.5 = 0.25.
                    transform.position = new Vector3(
                    (int)(groundHit.point.x * 4) / 4.0f + 0.5f,

                    defaultPos.y,
                        (int)(groundHit.point.z * 4) / 4.0f + 0.5f
                    );

                    // Re-tinted every step so the red overlap cue tracks the new spot.
                    CheckCollide();
                }
            }
        }
    }
}
