/*
 * Switches its own GameObject off when play starts.
 */
using UnityEngine;

public class DisableOnPlay : MonoBehaviour {

void Start() {
    gameObject.SetActive(false);
}

void Update() {
    
}

}
