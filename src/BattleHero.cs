/*
 * Drives one combatant in a battle, either a player hero or an enemy depending on the enemy flag.
 * Charge adds collected colour to count and turns each full hitCount into a DamageEnemy call,
 * which strikes a random entry of enemies through Hit. On an enemy, Hit lowers health and starts
 * the Death fade at zero; on a player hero it costs coins instead. Update keeps the position
 * scaled to the screen aspect, creates the three UI labels once and refreshes their numbers every
 * frame, and OnDestroy removes those labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleHero : MonoBehaviour
{
    public bool enemy;
    public int health;
    public int colorId;
    public int hitCount;
    public int damageAmount = 1;
    public float attackFxDelay = 0;
    public float hitFxDelay;
    public float dieFxDelay;
    public float chargeFxDelay;
    public float healthIconY = 0.5f;
    public float colorIconY = -0.5f;
    public float iconsOffsetX = 0.5f;
    public float damageOffsetY = -1f;
    public GameObject attackFx;
    public GameObject hitFx;
    public GameObject dieFx;
    public GameObject chargeFx;
    public float damageOffsetX;
    /// <summary>
    /// Local position captured in Start; Update rescales from it every frame, so it must keep the
    /// unscaled value.
    /// </summary>
    Vector3 defaultPos;

    /// <summary>
    /// Clamps to 0..1, records the value in currentAlpha and tints every child renderer's material
    /// white with that alpha, which is how Death fades the model.
    /// </summary>
    void SetAlpha(float alpha)
    {
        if (alpha < 0) alpha = 0;
        if (alpha > 1) alpha = 1;
        currentAlpha = alpha;

        var renders = gameObject.GetComponentsInChildren<Renderer>();
        foreach (var r in renders)
            foreach (var m in r.materials)
                m.SetColor("_Color", new Color(1, 1, 1, alpha));
    }

    void Start()
    {
        defaultPos = transform.localPosition;

        animator = GetComponentInChildren<Animator>();

        // The fx objects act as templates: they stay inactive, and SpawnFx shows clones of them.
        if (attackFx != null) attackFx.SetActive(false);
        if (hitFx != null) hitFx.SetActive(false);
        if (chargeFx != null) chargeFx.SetActive(false);
        if (dieFx != null) dieFx.SetActive(false);
    }

    /// <summary>
    /// The labels are created through GameUI rather than as children, so they are destroyed here or
    /// they would outlive the hero.
    /// </summary>
    void OnDestroy()
    {
        if (energy != null) Destroy(energy.gameObject);
        if (collected != null) Destroy(collected.gameObject);
        if (fight != null) Destroy(fight.gameObject);
    }

    [HideInInspector]
    public List<BattleHero> enemies = new List<BattleHero>();

    /// <summary>
    /// Every full hitCount in count becomes one strike and the remainder carries over. Example:
    /// hitCount 3, count 1, Charge(5) gives count 6, two DamageEnemy calls and count 0. The
    /// animation flag is set only when it is off, so charges within 0.5 s share one animation and
    /// one charge fx.
    /// </summary>
    public void Charge(int amount, bool enemyTurn)
    {
        count += amount;

        while (count >= hitCount)
        {
            count -= hitCount;
            DamageEnemy(damageAmount);
        }

        if (!animator.GetBool("charge"))
        {
            animator.SetBool("charge", true);
            StartCoroutine(waitThenCallback(0.5f, () =>
            {
                animator.SetBool("charge", false);
            }));
            if (chargeFx != null) SpawnFx(chargeFxDelay, chargeFx);
        }
    }

    public Vector3 GetTargetForCharge()
    {
        // The net offset is up by colorIconY + 0.5 and right by iconsOffsetX - 1.5. With the
        // defaults of -0.5 and 0.5, that is one unit left of the hero at its own height.
        return transform.position + Vector3.up * colorIconY + (Vector3.right * iconsOffsetX) - Vector3.right + Vector3.up * 0.5f - Vector3.right * 0.5f;
    }

    Vector3 GetTargetForEnergy()
    {
        // Screen point of the health icon, the same point Update uses to place the energy label.
        return Camera.main.WorldToScreenPoint(transform.position + Vector3.up * healthIconY + (Vector3.right * iconsOffsetX));
    }

    public void Hit(int amount)
    {
        if (enemy)
        {
            // A hit on an enemy already at 0 health leaves health unchanged but still plays the
            // hit animation and fx below.
            if(health > 0)
            {
                health -= amount;
                if (health <= 0)
                {
                    health = 0;

                    StartCoroutine(Death());
                }

                StartCoroutine(waitThenCallback(hitFxDelay, () =>
                {
                    // Anchored on the energy label, which only enemies have; the -amount label
                    // appears after hitFxDelay.
                    GameUI.instance.CreateLabel(energy.transform.position, "heart", true, 1.5f).text = "-" + amount.ToString();
                }));
            }
        }
        else
        {
            StartCoroutine(waitThenCallback(hitFxDelay, () =>
            {
                GameUI.instance.CreateLabel(Camera.main.WorldToScreenPoint(transform.position + Vector3.up * healthIconY + (Vector3.right * iconsOffsetX)), "coin", true, 1.5f).text = "-" + (amount * 5);
            }));
            // A blow on a player hero costs 5 coins per damage point, so amount 2 takes 10 coins,
            // and it flags GameUI to save.
            CloudOnce.CloudVariables.Coins -= amount * 5;
            GameUI.instance.needSave = true;
        }

        animator.SetBool("hit", true);
        StartCoroutine(waitThenCallback(0.5f, () =>
        {
            animator.SetBool("hit", false);
        }));
        if (hitFx != null) SpawnFx(hitFxDelay, hitFx);
    }

    /// <summary>
    /// Saves the grid first, then fades the model and its three labels together at 2 alpha units
    /// per second, so a full fade takes about 0.5 s, and finally deactivates the hero.
    /// </summary>
    IEnumerator Death()
    {
        if (Grid.instance != null) Grid.instance.Save();

        if (dieFx != null) SpawnFx(dieFxDelay, dieFx);

        animator.SetBool("dead", true);

        CanvasGroup cg1 = null, cg2 = null, cg3 = null;
        if (energy != null) cg1 = energy.gameObject.GetComponent<CanvasGroup>();
        if (collected != null) cg2 = collected.gameObject.GetComponent<CanvasGroup>();
        if (fight != null) cg3 = fight.gameObject.GetComponent<CanvasGroup>();

        while (currentAlpha > 0)
        {
            currentAlpha -= Time.deltaTime * 2;
            if (currentAlpha < 0) currentAlpha = 0;

            if (cg1 != null) cg1.alpha = currentAlpha;
            if (cg2 != null) cg2.alpha = currentAlpha;
            if (cg3 != null) cg3.alpha = currentAlpha;
            SetAlpha(currentAlpha);
            yield return new WaitForFixedUpdate();
        }

        gameObject.SetActive(false);
    }

    public void DamageEnemy(int amount)
    {
        if (attackFx != null) SpawnFx(attackFxDelay, attackFx);

        // Requires at least one entry in enemies; each strike picks one at random with equal
        // chance.
        int max = enemies.Count;
        int index = UnityEngine.Random.Range(0, max);
        enemies[index].Hit(amount);

        if (!animator.GetBool("attack"))
        {
            animator.SetBool("attack", true);
            StartCoroutine(waitThenCallback(0.5f, () =>
            {
                animator.SetBool("attack", false);
            }));
        }
    }

    private float currentAlpha = 1;
    void Update()
    {
        float width = Camera.main.pixelWidth;
        float height = Camera.main.pixelHeight;

        float aspect = width / height;

        // Halves x and divides the shift by the aspect ratio. Example: defaultPos.x 4 gives x 2 at
        // aspect 1 and x 3 at aspect 2.
        Vector3 target = defaultPos;
        target.x /= 2;

        transform.localPosition = (target - defaultPos) / aspect + defaultPos;

        // Labels are created on the first Update rather than in Start; only enemies get a health
        // label.
        if (!init)
        {
            if (enemy)
            {
                energy = GameUI.instance.CreateLabel(Camera.main.WorldToScreenPoint(transform.position + Vector3.up * healthIconY + (Vector3.right * iconsOffsetX)), "heart", false, 1.5f);
            }

                collected = GameUI.instance.CreateLabel(Camera.main.WorldToScreenPoint(transform.position + Vector3.up * colorIconY + (Vector3.right * iconsOffsetX)), "color" + colorId, false, 1.5f);
            fight = GameUI.instance.CreateLabel(Camera.main.WorldToScreenPoint(transform.position + Vector3.up * damageOffsetY + (Vector3.right * damageOffsetX)), enemy ? "coin" : "fight", false, 1f);

            init = true;
        }

        if (energy != null)
            energy.text = health.ToString();

        // Enemies show what their blow costs in coins (damageAmount * 5); heroes show their
        // damage.
        if (fight != null)
            fight.text = (enemy ? damageAmount * 5 : damageAmount).ToString();

        if (collected != null)
            collected.text = (hitCount - count).ToString();
    }

    /// <summary>
    /// Runs callback after time seconds; every delayed fx, label and animation reset goes through
    /// this.
    /// </summary>
    private IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback)
    {
        yield return new WaitForSeconds(time);
        callback();
    }

    /// <summary>
    /// Clones the template after delay, puts it under the template's parent with the same local
    /// scale and position, and destroys the clone 2 s later.
    /// </summary>
    private void SpawnFx(float delay, GameObject template)
    {
        StartCoroutine(waitThenCallback(delay, () =>
        {
            GameObject fx = Instantiate(template);
            fx.SetActive(true);
            fx.transform.SetParent(template.transform.parent);
            fx.transform.localScale = template.transform.localScale;
            fx.transform.localPosition = template.transform.localPosition;
            Destroy(fx, 2);
        }));
    }

    bool init;
    [HideInInspector]
    public int count;
    Text energy, collected, fight;
    Animator animator;
}
