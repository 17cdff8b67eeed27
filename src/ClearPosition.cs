/*
 * Pins the object one unit above its parent's origin every frame.
 */
using UnityEngine;

public class ClearPosition : MonoBehaviour
{
    private void Start()
    {
        
    }

    private void Update()
    {
        transform.localPosition = new Vector3(0, 1, 0);
    }
}
