/*
 * Click-to-walk: a left click on the ground collider within 100 units sets the NavMeshAgent
 * destination. Because agent.updatePosition is off, the character's transform is eased toward the
 * agent's simulated position each frame, and the Animator's move flag follows the smoothed local
 * velocity.
 */
using UnityEngine;
using UnityEngine.AI;

public class MoveToClickPoint : MonoBehaviour
{
    private NavMeshAgent agent;
    public Collider ground;
    Animator anim;

    private void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        anim = GetComponentInChildren<Animator>();
        agent.updatePosition = false;
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            if (ground.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100))
                agent.destination = hit.point;
        }


        Vector3 worldDeltaPosition = agent.nextPosition - transform.position;

        // Map 'worldDeltaPosition' to local space
        float dx = Vector3.Dot(transform.right, worldDeltaPosition);
        float dy = Vector3.Dot(transform.forward, worldDeltaPosition);
        Vector2 deltaPosition = new Vector2(dx, dy);

        // Low-pass filter the deltaMove
        float smooth = Mathf.Min(1.0f, Time.deltaTime / 0.15f);
        // At 60 fps smooth is about 0.0167/0.15 = 0.11, so the delta settles over roughly 0.15
        // seconds; long frames clamp it to 1.
        smoothDeltaPosition = Vector2.Lerp(smoothDeltaPosition, deltaPosition, smooth);

        // Update velocity if delta time is safe
        if (Time.deltaTime > 1e-5f)
            velocity = smoothDeltaPosition / Time.deltaTime;

        // Walking also continues while the body lags more than 0.1 behind the agent.
        bool shouldMove = velocity.magnitude > 0.5f && agent.remainingDistance > agent.radius || (transform.position - agent.nextPosition).magnitude > 0.1f;

        // Update animation parameters
        anim.SetBool("move", shouldMove);

        transform.position = Vector3.Lerp(transform.position, agent.nextPosition, Time.deltaTime * 10);
    }

    Vector2 smoothDeltaPosition = Vector2.zero;
    Vector2 velocity = Vector2.zero;
}
