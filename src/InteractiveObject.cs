/*
 * Makes a scene sprite clickable. Activate either runs its script and completes its task, or swaps
 * to an active sprite and runs the script directly or after a message box, restoring the old
 * sprite afterwards. Update waits for LevelManager and hides objects saved as hidden. It fades the
 * object in as clouds clear and runs the appear script once. For treasure objects it also places
 * the shared tooltip showing a ten-minute cooldown from a saved start time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class InteractiveObject : MonoBehaviour {

	public string script;
	public string messageBox;
	public string task;
	public Sprite active;
	public Vector3 hintOffset;
	public bool checkClouds;
	public bool hideByClouds;
	public bool treasures;
	[TextAreaAttribute(3,10)]
	public string scriptOnAppear;
	[HideInInspector]
	public Collider collider;

	List<Cloud> cachedClouds = new List<Cloud>();
	float currentAlpha = 1;
	float maxAlpha = 1;
	float prevMaxAlpha = 1;

	float updateTime;

	SpriteRenderer sr;
	Sprite oldSprite;
	bool init;

	public bool IsVisible() {
		return maxAlpha == 1;
	}

	/// <summary>
	/// No early-out, unlike the hero's version, so calling it with the current alpha still
	/// reapplies a changed maxAlpha. For example, maxAlpha 0 makes the sprite fully transparent.
	/// </summary>
	void SetAlpha(float alpha) {
		if (alpha < 0)
			alpha = 0;
		if (alpha > 1)
			alpha = 1;

		currentAlpha = alpha;
		var r = gameObject.GetComponent<SpriteRenderer>();
		r.color = new UnityEngine.Color(1,1,1,alpha * maxAlpha);
	}

	void Start() {
		collider = GetComponentInChildren<Collider>();
		sr = GetComponent<SpriteRenderer>();
	}

	public void Activate() {
		// Only fully uncovered objects respond, and treasures ignore clicks while their cooldown
		// key exists.
		if (maxAlpha != 1)
			return;

		if (treasures && GetComponent<Guid>().Contains("treasuresDelayStart"))
			return;


		// Without a renderer or active sprite, activation is immediate and can repeat on every
		// click.
		if (sr == null || active == null) {
			GameUI.instance.ParseScript(script,GetComponent<Guid>());
			GameUI.instance.CompleteTask(task,false,false);
			return;
		}

		// A non-null oldSprite means a swap is still showing, so clicks are ignored until it is
		// restored.
		if (oldSprite != null || active == null)
			return;

		// Sprite-swapping objects also need the "enabled" key in their Guid.
		if (!GetComponent<Guid>().Contains("enabled"))
			return;

		oldSprite = sr.sprite;

		if (active != null) {
			sr.sprite = active;
			if (messageBox.Length == 0)
				GameUI.instance.ParseScript(script,GetComponent<Guid>());
		}
	
		// Here the script runs only on confirmation and without the Guid argument. Both callbacks
		// restore the sprite and set a 0.5 click delay.
		if (messageBox.Length > 0) {
			GameUI.instance.ShowMessageBox(messageBox,() => {
				if (oldSprite != null)
					sr.sprite = oldSprite;
				oldSprite = null;

				GameUI.instance.ParseScript(script);
				LevelManager.instance.clickDelay = 0.5f;
			},() => {
				if (oldSprite != null)
					sr.sprite = oldSprite;
				oldSprite = null;
				LevelManager.instance.clickDelay = 0.5f;
			});
		}
	}

	void Update () {
		if (!LevelManager.instance.init)
			return;

		// init stays false for hidden objects, which are deactivated instead.
		if (!init) {
			if (GetComponent<Guid>().Contains("hidden")) {
				gameObject.SetActive(false);
				return;
			}
			init = true;
		}

		if (hideByClouds) {
			// Same cover rule as the hero: below 0.5 becomes 0, and on a change above 0.5 becomes
			// 1.
			maxAlpha = 1.0f - LevelManager.instance.HaveCloud(transform.position,cachedClouds, false);

			if (maxAlpha < 0.5f)
				maxAlpha = 0;

			if (cachedClouds.Count == 0)
				hideByClouds = false;

			if (prevMaxAlpha != maxAlpha) {
				if (maxAlpha > 0.5f)
					maxAlpha = 1.0f;
				prevMaxAlpha = maxAlpha;
				SetAlpha(currentAlpha);
				if (prevMaxAlpha == 1) {
					// The "appear" key keeps the appear script from running again after reload.
					if (!GetComponent<Guid>().Contains("appear")) {
						GameUI.instance.ParseScript(scriptOnAppear);
						GetComponent<Guid>().Add("appear");
					}
					hideByClouds = false;
				}
			}
		}

		if (treasures && maxAlpha == 1) {
			var tooltip = GameUI.instance.treasuresTooltip;
			// Places the shared tooltip at the screen point one unit above the object. It counts
			// as visible up to 100 pixels beyond the screen edges.
			var screenPos = Camera.main.WorldToScreenPoint(transform.position + Vector3.up * 1.0f);
			tooltip.transform.position = screenPos;
			bool visible = screenPos.x > -100 && screenPos.y > -100 && screenPos.x < Camera.main.pixelWidth + 100 && screenPos.y < Camera.main.pixelHeight + 100;
			if (visible) {
				if (!tooltip.activeSelf) {
					tooltip.SetActive(true);
				}
			} else {
				if (tooltip.activeSelf) {
					tooltip.SetActive(false);
				}
			}
			updateTime -= Time.deltaTime;
			// Refreshes the timer text at most once a second while the tooltip is on screen.
			if (visible && updateTime <= 0) {
				updateTime = 1;
				if (GetComponent<Guid>().Contains("treasuresDelayStart")) {
					// The start is stored as a DateTime binary long and expires ten minutes later.
					// Past expiry the key is removed and a save is requested. Otherwise the
					// remaining time shows in whole hours and minutes, so a cooldown started 3.5
					// minutes ago shows 0 and 6.
					var delay = System.DateTime.FromBinary(long.Parse(GetComponent<Guid>().Get("treasuresDelayStart"))).AddMinutes(10);
					if (System.DateTime.Compare (delay, Backend.currentTime) < 0) {
						GetComponent<Guid>().Remove("treasuresDelayStart");
						GameUI.instance.needSave = true;
					} else {
						var subtract = delay - Backend.currentTime; 
						tooltip.transform.Find("timericon").GetComponent<Image>().enabled = true;
						tooltip.transform.Find("time").GetComponent<Text>().enabled = true;
						tooltip.transform.Find("chest").GetComponent<Image>().enabled = false;
						tooltip.transform.Find("time").GetComponent<Text>().text = subtract.Hours.ToString() + LocalizedString.Localize("hourshort") + " " + subtract.Minutes.ToString() + LocalizedString.Localize("minshort");
					}
				} else {
					tooltip.transform.Find("timericon").GetComponent<Image>().enabled = false;
					tooltip.transform.Find("time").GetComponent<Text>().enabled = false;
					tooltip.transform.Find("chest").GetComponent<Image>().enabled = true;
				}
			} 
		}

		// A swap without a message box reverts whenever the left button is down.
		if (oldSprite != null && messageBox.Length == 0 && Input.GetMouseButton(0)) {
			sr.sprite = oldSprite;
			oldSprite = null;
		}
	}
}
