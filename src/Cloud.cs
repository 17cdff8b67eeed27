/*
 * Holds one cloud's state apart from any scene object and drives a sprite object lent to it.
 * Assign attaches a GameObject, Update fades its sprite towards alpha, and Revoke releases it.
 */
using UnityEngine;

public class Cloud
{
    public Cloud()
    {
        // Range(0, 100) returns 0..99, so flipX is true with a 49% chance.
        flipX = UnityEngine.Random.Range(0, 100) > 50;
        alpha = 1;
    }

    [HideInInspector]
    public float speed = 2;
    [HideInInspector]
    public ObstacleGroup obstacle;
    SpriteRenderer sr;
    [HideInInspector]
    public float alpha;
    [HideInInspector]
    public SphereCollider collider;
    [HideInInspector]
    public bool disableAutoOpen;
    Vector3 defaultSize;
    public GameObject gameObject;
    public Transform parent;
    public Vector3 position;
    public Vector3 localScale;
    bool flipX;

    public void Assign(GameObject c)
    {
        // A cloud that already holds an object keeps it.
        if (this.gameObject != null)
            return;

        if (obstacle.group == -1)
            defaultSize *= 1.3f;

        gameObject = c;
        gameObject.transform.position = position;
        gameObject.transform.localScale = localScale * 0.8f;

        sr = gameObject.GetComponent<SpriteRenderer>();
        collider = gameObject.GetComponent<SphereCollider>();

        sr.color = new Color(1, 1, 1, alpha);

        sr.enabled = alpha > 0;

        gameObject.SetActive(true);

        // Forces the next Update to run even if alpha equals the last faded value.
        prevAlpha = -1;

        Update(Time.deltaTime);
    }

    public void Revoke()
    {
        if (gameObject == null)
            return;

        gameObject.SetActive(false);
        gameObject = null;
        sr = null;
        collider = null;
    }

    void Start()
    {
    }

    float prevAlpha;
    public void Update(float dt)
    {
        if (sr == null)
            return;

        // Once the sprite has reached alpha, prevAlpha equals it and updates stop until alpha
        // changes.
        if (prevAlpha == alpha)
            return;

        if (sr.color.a > alpha)
        {
            // Fades at speed * 3 per second: with the default speed 2 and dt 0.05, alpha 1 drops
            // to 0.7.
            var a = sr.color.a - dt * speed * 3;
            if (a < alpha)
                a = alpha;
            prevAlpha = a;
            sr.color = new Color(1, 1, 1, a);

            if (a == 0)
            {
                sr.enabled = false;
            }
        }
        else if (sr.color.a < alpha)
        {
            var a = sr.color.a + dt * speed * 3;
            if (a > alpha)
                a = alpha;
            prevAlpha = a;
            sr.color = new Color(1, 1, 1, a);
            sr.enabled = true;
        }
    }
}
