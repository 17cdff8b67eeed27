/*
 * Load always reports false, and Start does nothing.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {



void Start() {
    
}


public bool Load() {
    
    return false;
    
}

}
