/*
 * Screen-space label that grows in over about a sixth of a second, follows a world position every
 * frame, and shrinks away before destroying itself; pos must be set before Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnergyUsageLabel : MonoBehaviour {

public Text amount;
public Text amountHealth;
public Text amountDamage;
public GameObject energy;
public GameObject health;
public GameObject damage;

[HideInInspector]
public Vector3 pos;

float scale = 1f;


void Start() {
    StartCoroutine(Show());
    UpdatePos();
}

public void DestroyLabel() {
    StartCoroutine(Hide());
}

IEnumerator Show() {
    float s = 0f;
    while(s < 1f) {
        s += Time.deltaTime * 6f;
        if(s > 1f) { s = 1f; }
        transform.localScale = new Vector3(s * scale, s * scale, s * scale);


        yield return new WaitForFixedUpdate();
    }
}

IEnumerator Hide() {
    float s = 1f;
    while(s > 0f) {
        s -= Time.deltaTime * 6f;
        if(s < 0f) { s = 0f; }
        transform.localScale = new Vector3(s * scale, s * scale, s * scale);


        yield return new WaitForFixedUpdate();
    }

    Destroy(gameObject);
}

void UpdatePos() {
    // The main camera's screen coordinates for pos are used directly as the label's position.
    transform.position = Camera.main.WorldToScreenPoint(pos);
}

void Update() {
    UpdatePos();
}

}
