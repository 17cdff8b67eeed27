/*
 * Shows a modal reward panel after a level-up or victory, builds one icon per reward from a
 * comma-separated "name:count" string, and grants those rewards as animated loot when claimed.
 * Show fills the list and hides the main HUD. The claim button closes the panel through its hide
 * animation and then calls Claim, which parses the same stored string again. A callback passed to
 * Show runs once the panel has finished hiding. While the panel is open, Update animates the star
 * and flare and keeps the HUD hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUp : MonoBehaviour
{
    public GameObject reward;
    public Transform content;
    public Text lvl;
    public Text header;
    public Button claim;
    public GameObject flare, star;

    /// <summary>
    /// Seconds since Show; drives the fade-in and the star and flare animation.
    /// </summary>
    float t;

    private void Start()
    {
        // The reward object serves as a template, so it stays inactive and only its clones are
        // shown.
        reward.SetActive(false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Set only when empty, so if Show is called again before Close, the first callback is kept;
    /// Close runs it once and then clears it.
    /// </summary>
    UnityEngine.Events.UnityAction claimEvent = null;
    string[] rewardsString;
    void FillReward(string newLevelReward)
    {
        // Removes the icons from any earlier call before building new ones.
        foreach (Transform child in content)
        {
            Destroy(child.gameObject);
        }
        rewardsString = newLevelReward.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
        foreach (string s in rewardsString)
        {
            string[] reward = s.Split(new string[] { ":" }, System.StringSplitOptions.RemoveEmptyEntries);
            // Energy entries get no icon here, but Claim still grants them unless their count is
            // "max".
            if (reward[0] != "energy")
            {
                GameObject go = Instantiate(this.reward);
                Image icon = go.transform.Find("icon").GetComponent<Image>();
                Sprite sprite = GameUI.instance.GetLootSprite(reward[0]);
                icon.sprite = sprite;
                // A count of "max" shows a localized text instead of a number, and Claim skips
                // that entry; an entry without a count shows nothing after the icon.
                if (reward.Length < 2 || reward[1] != "max")
                {
                    go.transform.Find("count").GetComponent<Text>().text = reward.Length > 1 ? " x " + reward[1] : "";
                }
                else
                {
                    go.transform.Find("count").GetComponent<Text>().text = LocalizedString.Localize("plus1energy");
                }
                go.transform.SetParent(content);
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                go.SetActive(true);

                if (sprite != null)
                {
                    // Stretches the icon horizontally to the sprite's aspect ratio, so a 200x100
                    // sprite with y scale 1 gets x scale 2.
                    icon.transform.localScale = new Vector3(icon.transform.localScale.y * sprite.rect.width / sprite.rect.height, icon.transform.localScale.y);
                }
            }
        }

        // Removes listeners from earlier calls so that one click does not grant the rewards
        // several times.
        claim.onClick.RemoveAllListeners();
        claim.onClick.AddListener(() =>
        {
            Close();
            Claim();
            return;
        });
    }

    void Claim()
    {
        foreach (string s in rewardsString)
        {
            string[] reward = s.Split(new string[] { ":" }, System.StringSplitOptions.RemoveEmptyEntries);
            // Entries without a count grant 1, and counts go through int.Parse, so they must be
            // integers; the loot flies from the claim button's position.
            if (reward.Length < 2 || reward[1] != "max")
                GameUI.instance.AddLoot(claim.transform.position, reward[0], 1, reward.Length > 1 ? int.Parse(reward[1]) : 1);
        }
    }

    public void Show(bool victory = false, string reward = "", UnityEngine.Events.UnityAction ev = null)
    {
        // Grants the rewards still pending on the panel that is already showing, because
        // FillReward is about to overwrite them.
        if (gameObject.activeSelf)
        {
            Claim();
        }

        if(claimEvent == null)
        {
            claimEvent = ev;
        }

        if (reward.Length == 0)
        {
            // Default reward when the caller passes none.
            reward = "coin:100,fertilizer:1";
        }

        FillReward(reward);

        header.text = victory ? LocalizedString.Localize("victory") : LocalizedString.Localize("newlevel");
        t = 0;
        lvl.text = CloudOnce.CloudVariables.Lvl.ToString();
        lvl.gameObject.SetActive(!victory);

        // On a level-up, as opposed to a victory, energy is raised to the maximum for the current
        // level and is never lowered.
        if (!victory)
            if (CloudOnce.CloudVariables.Energy < GameUI.instance.GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl))
                CloudOnce.CloudVariables.Energy = GameUI.instance.GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl);

        if (LevelManager.instance != null)
        {
            LevelManager.instance.clickDelay = 0.5f;
        }

        gameObject.SetActive(true);
        GameUI.instance.uiContainer.SetActive(false);
        GameUI.instance.uiCurrency.SetActive(false);
        transform.GetComponentInChildren<UIAnimation>().Show(1f, 0f, false, false);
    }

    void Close()
    {
        transform.GetComponentInChildren<UIAnimation>().Hide(() => {
            if (LevelManager.instance != null)
                LevelManager.instance.clickDelay = 0.5f;
            gameObject.SetActive(false);
            GameUI.instance.uiContainer.SetActive(true);
            GameUI.instance.uiCurrency.SetActive(true);
            if (claimEvent != null)
            {
                claimEvent.Invoke();
                claimEvent = null;
            }
        }, false);
    }

    private void Update()
    {
        // Escape calls Close without Claim, so the listed rewards are not granted this way,
        // although the callback still runs.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Close();
        }

        t += Time.deltaTime;

        // Repeated every frame so the HUD stays hidden for as long as the panel is open.
        GameUI.instance.uiContainer.SetActive(false);
        GameUI.instance.uiCurrency.SetActive(false);

        // Ramps from 0 to 1 over the first second and then holds.
        float fade = t;
        if (fade > 1) fade = 1;

        // The star pulses between 0.9 and 1.1 times fade; sin(4t) gives a period of about 1.57
        // seconds.
        float p = (Mathf.Sin(t * 4) * 0.1f + 1) * fade;

        star.transform.localScale = new Vector2(p, p);
        star.GetComponent<Image>().color = new Color(1, 1, 1, fade);
        flare.GetComponent<Image>().color = new Color(1, 1, 1, fade);

        // The flare turns clockwise at 10 degrees per second.
        flare.transform.localEulerAngles = new Vector3(0, 0, -t * 10);
    }
}
