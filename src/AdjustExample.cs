/*
 * A MonoBehaviour with an empty Start and an InitAdjust(token) method.
 */
using UnityEngine;

public class AdjustExample : MonoBehaviour {

	void Start () {
    }
	void InitAdjust(string adjustAppToken) {
	}
}
