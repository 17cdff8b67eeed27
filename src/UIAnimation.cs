/*
 * Fades a CanvasGroup in and out while scaling the object between 50% and 100% of its starting
 * scale. Show and Hide each act only from the fully opposite state unless forced, and each cancels
 * any running fade first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UIAnimation : MonoBehaviour
{
    CanvasGroup cg;
    Vector3 defaultScale;

    /// <summary>
    /// Alpha rises by deltaTime/0.25*speed, so at speed 1 the fade takes 0.25 s. At alpha 0.5 the
    /// scale is 0.75 of default. If hide is set, Hide follows after delay.
    /// </summary>
    IEnumerator ShowNow(float speed = 1, float delay = 0, bool hide = false)
    {
        cg.alpha = 0;
        while (cg.alpha < 1)
        {
            cg.alpha += Time.deltaTime / 0.25f * speed;
            transform.localScale = defaultScale*(cg.alpha * 0.5f + 0.5f);
            yield return new WaitForFixedUpdate();
        }

        if (hide)
        {
            yield return new WaitForSeconds(delay);
            Hide();
        }
    }

    /// <summary>
    /// Also true when the object is fully hidden (alpha 0), not only during a fade.
    /// </summary>
    public bool IsShowing()
    {
        return cg.alpha<1;
    }

    /// <summary>
    /// The callback runs only after the fade-out finishes. The call is ignored while alpha is below
    /// 1 unless forced.
    /// </summary>
    public void Hide(UnityAction ev = null, bool force = false)
    {
        if (cg.alpha < 1 && !force) return;
        StopAllCoroutines();
        StartCoroutine(HideNow(ev));
    }

    IEnumerator HideNow(UnityAction ev)
    {
        cg.alpha = 1;
        while (cg.alpha > 0)
        {
            cg.alpha -= Time.deltaTime / 0.25f;
            transform.localScale = defaultScale * (cg.alpha * 0.5f + 0.5f);
            yield return new WaitForFixedUpdate();
        }
        if (ev != null) ev();
    }

    public void Show(float speed = 1, float delay = 0, bool hide = false, bool force = false)
    {
        if (cg.alpha > 0 && !force) return;
        StopAllCoroutines();
        StartCoroutine(ShowNow(speed, delay, hide));
    }

    void Awake()
    {
        defaultScale = transform.localScale;
        cg = GetComponent<CanvasGroup>();
        // Adds a CanvasGroup when none exists, so cg is never null after Awake.
        if (cg == null) cg = gameObject.AddComponent<CanvasGroup>();
        cg.alpha = 0;
    }
}
