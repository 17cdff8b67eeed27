/*
 * Timed activation: every target starts inactive, then turns on once the elapsed time t reaches
 * delay plus its own delay, and turns off on the frame before its window ends. A duration of zero
 * or less means a 1000-second window.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ActivatingObject
{
    public GameObject target;
    public float delay;
    public float duration;
}

public class ObjectsActivator : MonoBehaviour
{
    private float t = 0;
    public float delay;
    public List<ActivatingObject> obj;

    private void Start()
    {
        foreach (ActivatingObject o in obj)
        {
            o.target.SetActive(false);
        }
    }

    private void Update()
    {
        foreach (ActivatingObject o in obj)
        {
            if (t >= delay + o.delay)
            {
                if (t <= delay + o.delay + (o.duration > 0 ? o.duration : 1000))
                {
                    if (o.target.activeSelf == false)
                    {
                        o.target.SetActive(true);
                    }
                    else
                    {
                        // Example: delay 2, o.delay 1 and duration 3 show the target from t = 3
                        // until the frame where t + deltaTime passes 6.
                        if (t + Time.deltaTime > delay + o.delay + (o.duration > 0 ? o.duration : 1000))
                        {
                            o.target.SetActive(false);
                        }
                    }
                }
            }
        }
        t += Time.deltaTime;
    }
}
