/*
 * Moves a sprite again and again along its up axis from its start point, picking a new distance,
 * speed and width each cycle, and fades it in over the first 10% and out over the last 20%.
 */
using UnityEngine;

public class Foam : MonoBehaviour {
public float minMove = 1f;
public float maxMove = 2f;
public float minScale = 1f;
public float maxScale = 2f;
public float minSpeed = 0.3f;
public float maxSpeed = 0.5f;
float speed = 1f;

Vector3 startPos;
Vector3 endPos;

SpriteRenderer sr;

float t = 0f;
void Start() {
    startPos = transform.position;
    endPos = startPos + transform.up * Random.Range(1f, 2f);
    // t starts at 1 so that the first Update picks random values.
    t = 1f;

    sr = GetComponent<SpriteRenderer>();
}



void Update() {
    
    t += Time.deltaTime * speed;
    if(t > 1f) {
        speed = Random.Range(minSpeed, maxSpeed);
        endPos = startPos + transform.up * Random.Range(minMove, maxMove);
        transform.localScale = new Vector3( Random.Range(minScale, maxScale), 1f, 1f);
        t = 0f;
    }

    transform.position = (endPos - startPos) * t + startPos;

    if(t < 0.1f) {
        sr.color = new Color(1f, 1f, 1f, t / 0.1f);
    } else if(t > 0.8f) {
            // At t = 0.9, alpha is 0.1 / 0.2 = 0.5.
            sr.color = new Color(1f, 1f, 1f, (1f-t) / (0.2f));
    } else {
        sr.color = new Color(1f, 1f, 1f, 1f);
    }

}



}
