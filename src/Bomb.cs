/*
 * Counts a placed bomb down from 5 seconds and, at zero, consumes one bomb item and destroys
 * nearby destroyable obstacles. Moving the bomb restarts the timer and shows its range, and a
 * cancelled move removes it without exploding.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{
    public TextMesh textMesh;
    public GameObject range, fx;
    MoveableObject moveableObject;

    float time;
    private void Awake()
    {
        moveableObject = GetComponent<MoveableObject>();
        time = 5;
        fx.SetActive(false);
    }

    private void Start()
    {
    }

    private void Update()
    {
        // Once the move has stopped in the cancelled state, the bomb is removed and never counts
        // down.
        if (!moveableObject.IsMoving() && moveableObject.IsCancelled())
        {
            Destroy(gameObject);
            return;
        }

        if (moveableObject.IsMoving())
        {
            textMesh.gameObject.SetActive(false);
            time = 5;
            range.SetActive(true);
            return;
        }

        // Holds the previous time, so the explosion fires only on the frame the timer crosses
        // zero.
        var previousTime = time;

        time -= Time.deltaTime;
        textMesh.gameObject.SetActive(time > 0);
        // The cast truncates, so 4.7 s shows 4 and the last second shows 0.
        textMesh.text = ((int)time).ToString();

        if(time <= 0 && previousTime > 0)
        {
            GameUI.instance.RemoveItem("bomb", 1);
            fx.SetActive(true);
            // Detached so the effect survives the bomb's own Destroy; it is removed 3 s later.
            fx.transform.SetParent(null);
            Destroy(fx, 3);

            Destroy(gameObject);

            foreach(var e in LevelManager.instance.obstacles)
            {
                if(e.IsEnabled() == false || e.enemy == true)
                    continue;
                if (e.energy <= 0)
                    continue;
                if (LevelManager.instance.CanDestroyCloudGroup(e.group) == false)
                    continue;
                // Distance is measured on the ground plane only, and obstacles less than 2 units
                // away are destroyed.
                var bombPos = transform.position;
                bombPos.y = 0;

                var obstaclePos = e.transform.position;
                obstaclePos.y = 0;

                if ((obstaclePos - bombPos).magnitude < 2)
                    LevelManager.instance.DestroyObstacle(e, false, true);
            }
        }

        range.SetActive(false);
    }
}
