/*
 * Fades an object in as the clouds over it clear and runs its scriptOnAppear once it is revealed.
 * Each frame after LevelManager is ready, the visible amount is 1 minus what HaveCloud returns for
 * this position, and the displayed alpha moves towards it at 2 per second. A ScriptOnAppear entry
 * in the Guid records that the script ran, so it is not repeated and a later load removes the
 * fader at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class CloudFader : MonoBehaviour
{
    List<SpriteRenderer> sr = new List<SpriteRenderer>();
    List<Transform> allChilds = new List<Transform>();
    private float currentAlpha = 1, targetAlpha = 1;
    public float maxAlpha = 1;
    private float prevMaxAlpha = 1;
    List<Cloud> cachedClouds = new List<Cloud>();
    public string scriptOnAppear;

    void Start()
    {
        if (GetComponent<SpriteRenderer>() != null)
            sr.Add(GetComponent<SpriteRenderer>());
        foreach (Transform child in transform)
            if(child.gameObject.activeSelf)
                allChilds.Add(child);

        var list = GetComponentsInChildren<SpriteRenderer>();
        foreach (var s in list)
            sr.Add(s);
    }

    bool init;
    public bool IsVisible()
    {
        // Counts as visible once the target alpha, not the displayed one, exceeds 0.7.
        return targetAlpha > 0.7f;
    }

    void SetAlpha( float alpha)
    {
        if (alpha < 0) alpha = 0;
        if (alpha > 1) alpha = 1;

        currentAlpha = alpha;

        foreach (var s in sr)
            s.color = new Color(1, 1, 1, alpha);

        // Children that were active at Start are hidden outright while fully transparent.
        foreach (var s in allChilds)
            s.gameObject.SetActive(currentAlpha > 0);

        foreach (var s in sr)
            s.enabled = currentAlpha > 0;
    }

    void Update()
    {
        if (!LevelManager.instance.init)
            return;

        if (!init)
        {
            if (GetComponent<Guid>() != null && GetComponent<Guid>().Contains("ScriptOnAppear"))
            {
                Destroy(this);
                return;
            }
            init = true;
        }

        maxAlpha = 1f - LevelManager.instance.HaveCloud(transform.position, cachedClouds, false);

        // Below 0.3 the object snaps to invisible instead of fading. Example: HaveCloud returning
        // 0.8 gives 0.2, so alpha becomes 0.
        if(maxAlpha < 0.3f) { 
            maxAlpha = 0;
            targetAlpha = maxAlpha;
            currentAlpha = targetAlpha;
            SetAlpha(0);
        }

        if (cachedClouds.Count == 0)
        {
            if (scriptOnAppear.Length > 0 && GetComponent<Guid>() != null && !GetComponent<Guid>().Contains("ScriptOnAppear"))
            {
                GetComponent<Guid>().Add("ScriptOnAppear");
                GameUI.instance.ParseScript(scriptOnAppear, null);
            }
            this.enabled = false;
        }

        if( prevMaxAlpha != maxAlpha)
        {
            // Objects with a script are fully revealed once more than half is clear, so 0.6
            // becomes 1.
            if(scriptOnAppear.Length > 0 && maxAlpha > 0.5f) maxAlpha = 1;

            prevMaxAlpha = maxAlpha;

            targetAlpha = maxAlpha;
        }

        if (currentAlpha != targetAlpha)
        {
            if (currentAlpha < targetAlpha)
            {
                currentAlpha += Time.deltaTime * 2;
                if (currentAlpha > targetAlpha)
                    currentAlpha = targetAlpha;
            }
            if (currentAlpha > targetAlpha)
            {
                currentAlpha -= Time.deltaTime * 2;
                if (currentAlpha < targetAlpha)
                    currentAlpha = targetAlpha;
            }

            SetAlpha(currentAlpha);

            // Reaching full alpha runs the script once, records it and removes the fader.
            if(targetAlpha == 1 && currentAlpha == 1 && 
                GetComponent<Guid>() != null && !GetComponent<Guid>().Contains("ScriptOnAppear"))
            {
                GetComponent<Guid>().Add("ScriptOnAppear");
                GameUI.instance.ParseScript(scriptOnAppear, null);
                Destroy(this);
            }
        }
    }
}
