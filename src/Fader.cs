    /*
     * Single overlay that persists across scenes and fades a CanvasGroup. Fadeout lowers alpha by
     * 1 per second and, at zero, runs its callback once and deactivates. Fadein raises alpha by 2
     * per second and, at full, runs its callback and flips back to fading out.
     */
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

public class Fader : MonoBehaviour {

public static Fader instance;
[HideInInspector]
public bool fade = false;

CanvasGroup cg;
public UnityAction fadeoutEvent;
public UnityAction fadeinEvent;

public static bool IsFadedout() {
    return instance!= null && instance.CompleteFadeout();
}

public static bool IsFadedin() {
    return instance!= null && instance.CompleteFadein();
}

public static void Fadeout(UnityAction ev=null) {
    if(instance != null) {
        instance.gameObject.SetActive(true);
        instance.fade = true;
        instance.fadeoutEvent = ev;
        
    }
}

public static void Fadein(UnityAction ev=null) {
    if(instance != null ) {
        instance.gameObject.SetActive(true);
        instance.fade = false;
        instance.fadeinEvent = ev;
    }
}

bool CompleteFadeout() {
    return cg.alpha == 0f && fade == true;
}

bool CompleteFadein() {
    return cg.alpha == 1f && fade == false;
}

void Awake() {
    // The first instance starts opaque and fading out, so a scene opens with the overlay clearing
    // over one second; later copies destroy themselves.
    if(instance == null) {
        instance = this;
        DontDestroyOnLoad(gameObject);

        cg = GetComponent<CanvasGroup>();
        cg.alpha = 1f;
        fade = true;
    } else {
        if(instance != this) {
            Destroy(gameObject);
        }
    }
}

void Update() {

    if(fade) {
        cg.alpha -= Time.deltaTime * 1f;
        // CanvasGroup keeps alpha within 0 to 1, so the exact comparison is reached.
        if(cg.alpha == 0) {
            if(fadeoutEvent != null) {
                fadeoutEvent();
                fadeoutEvent = null;
            }
            gameObject.SetActive(false);
        }
    } else {
        // Alpha reaches 1 a frame before the flip, so IsFadedin can see the full overlay.
        if(cg.alpha == 1f) {
            fade = true;
            if(fadeinEvent != null) {
                fadeinEvent();
                fadeinEvent = null;
            }
        }
        cg.alpha += Time.deltaTime * 2f;
    }
}

}
