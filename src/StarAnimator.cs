/*
 * Grows and fades the image in over one second, then keeps it wobbling around full size through
 * sine and cosine scaling.
 */
using UnityEngine;

public class StarAnimator : MonoBehaviour {
	float t;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		t += Time.deltaTime;

		float val = t;
		if (val > 1) {
			val = 1;
		}

		transform.localScale = new Vector2 (((Mathf.Sin (t*4) * 0.1f) + 1.0f) * val, ((Mathf.Cos (t*5) * 0.1f) + 1.0f) * val);

		GetComponent<UnityEngine.UI.Image>().color = new Color (1, 1, 1, val);
	}
}
