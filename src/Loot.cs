/*
 * Animates a reward icon that hops a few times away from its start and then flies to its end
 * point, destroying itself on arrival. Init grants the reward immediately: the listed resource
 * names change the cloud-saved energy, experience, coins or crystals, and any other name is added
 * as an item. Update first grows the icon to a size scaled to the screen, then runs the hops, then
 * the flight.
 */
using UnityEngine;

public class Loot : MonoBehaviour
{
    public Vector3 start;
    public Vector3 end;

    private Vector3 direction;
    private int jumps;

    public int count;

    float t = 0;
    int ping = 0;
    float scale = 0;
    float currentScale = 0;

    public int maxJumps = -1;

    public void Init()
    {
        // The horizontal part is 0.5 to 1 toward the left or right at random, and the vertical
        // part lies between -0.8 and 0.2; the vector is then normalized.
        direction = new Vector3(Random.Range(0, 100) > 50 ? -Random.Range(0.5f, 1f) : Random.Range(0.5f, 1f), Random.Range(0.2f, -0.8f), 0).normalized;
        // The int overload of Random.Range excludes its maximum, so this is always 2 unless
        // maxJumps overrides it.
        jumps = Random.Range(2, 3);

        if (maxJumps != -1)
        {
            jumps = maxJumps;
        }

        currentScale = 0f;
        
        

        // The object's name selects the reward.
        if (name != "berry" && name != "meat" && name != "energy" && name != "star" && name != "coin" && name != "crystal" && name != "mushroom")
        {
            GameUI.instance.AddItem(name, count);
            GameUI.instance.needSave = true;
        }
        else
            AddItems();

        transform.position = start;
        // The target size scales with screen width against a 1500-pixel reference, so local scale
        // 1 on a 3000-pixel-wide screen gives 2.
        scale = transform.localScale.x * Camera.main.pixelWidth / 1500f;

        transform.localScale = Vector3.zero;
    }

    void AddItems()
    {
        // Berries and mushrooms give 10 energy and meat gives 15, regardless of count.
        if(name == "berry" || name == "mushroom")
        {
            CloudOnce.CloudVariables.Energy += 10;
        }
        else
        if (name == "meat")
        {
            CloudOnce.CloudVariables.Energy += 15;
        }
        else
        if (name == "energy")
        {
            CloudOnce.CloudVariables.Energy += count;
        }
        else
        if (name == "star")
        {
            CloudOnce.CloudVariables.Exp += count;
        }
        else
        if (name == "coin")
        {
            CloudOnce.CloudVariables.Coins += count;
        }
        else
        if (name == "crystal")
        {
            CloudOnce.CloudVariables.Crystals += count;
        }
    }

    private void OnDestroy()
    {
    }

    private void Update()
    {
        // t grows by 2 per second, so each hop lasts half a second.
        t += Time.deltaTime * 2;

        //scale 

        if (currentScale < scale)
        {
            currentScale += Time.deltaTime * 2;
            if (currentScale > scale)
            {
                currentScale = scale;
            }
            transform.localScale = Vector3.one * currentScale;
        }

        if (t < jumps)
        {
            Vector3 lastPoint = start;
            Vector3 dir = start + direction * Camera.main.pixelWidth * 0.4f;
            float dist = (dir - start).magnitude;
            Vector3 dirN = (dir - start).normalized;
            float k = 0.25f;

            // Hops move along direction over a reach of 0.4 screen widths. The first hop covers a
            // quarter of that reach and each later hop 0.6 times the previous one, so a 1000-pixel
            // screen gives 100 and then 60 pixels. The loop replays the earlier hops to find the
            // current one.
            Vector3 newPoint = lastPoint + k * dist * dirN;
            for (int i = 0; i < (int)t; i++)
            {
                k *= 0.6f;
                lastPoint = newPoint;
                newPoint = lastPoint + k * dist * dirN;
            }
            float subT = t - (int)t;

            // Moves linearly within the hop and adds a sine arc whose height shrinks with k.
            transform.position = (newPoint - lastPoint) * subT + lastPoint + Mathf.Sin(subT * Mathf.PI) * Camera.main.pixelHeight * Vector3.up * k * 0.5f;
        } else
        {
            
            // Flies at one screen width per second and is destroyed within 2 units of end.
            transform.position = Vector3.MoveTowards(transform.position, end, Time.deltaTime * Camera.main.pixelWidth);

            if ((transform.position - end).magnitude < 2)
            {
                GameUI.instance.needSave = true;
                Destroy(gameObject);
            }
        }
    }
}
