/*
 * Stores a cloud area's group number, auto-open flag and size.
 */
using UnityEngine;

public class CloudField : MonoBehaviour
{
    public int group;
    public bool disableAutoOpen;
    public Vector3 size = new Vector3(1, 1, 1);
}
