/*
 * Fades a canvas group out for nine seconds, then fades it back in; once alpha reaches full, the
 * active profile is deleted and the menu scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Outro : MonoBehaviour {
  private CanvasGroup cg;
  private float t;

  private void Start() {
    cg = GetComponent<CanvasGroup>();
  }

  private void Update() {
    t += Time.deltaTime;

    if (t < 9.0f) {
      cg.alpha -= Time.deltaTime;
    }
    else {
      cg.alpha += Time.deltaTime;

      if (cg.alpha == 1) {
        Profiles.DeleteActiveProfile();
        SceneManager.LoadScene("menu");
      }
    }
  }
}
