/*
 * Tracks the target's X and Z at ground height plus an offset, and drops 10 units lower while the
 * target is inactive.
 */
using UnityEngine;

public class FollowObject : MonoBehaviour {


public GameObject objectToFollow;
public Vector3 offset;

void Start() {
    
}



void Update() {

    if(objectToFollow != null) {
        transform.position = new Vector3(objectToFollow.transform.position.x, 0f, objectToFollow.transform.position.z) + offset + ( !objectToFollow.gameObject.activeSelf ? Vector3.down * 10f : Vector3.zero );
    }
    
}

}
