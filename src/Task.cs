/*
 * Fills a task panel with one row per required item of a task from Data.tasks. Requirements come
 * as "item:count" entries separated by commas, and crystal prices come as a parallel comma list.
 * Each row shows owned/required and can buy its items with crystals and then rebuild the panel by
 * calling Show again. A missing item's icon closes the panel and asks LevelManager for a hint. The
 * bottom button calls build directly when everything is owned, or charges the summed price of all
 * missing rows and then calls build.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;
using UnityEngine.Advertisements;
using CloudOnce;

public class Task : MonoBehaviour {
	public Button taskComplete;
	public TaskSlot slot;
	public Image taskIcon;
	public Transform container;
	public Text header;
	public Text button;
	public Text buttonCount;
	public Button blocker;
	public GameObject buyall;
	public GameObject buttonCrystal;

	// Use this for initialization
	void Start () {
		slot.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Close ();
		}
	}

	void Close() {
		transform.GetComponentInChildren<UIAnimation>().Hide (delegate() {
			gameObject.SetActive (false);
			LevelManager.instance.clickDelay = 0.5f;
			GameUI.instance.uiContainer.SetActive (true);
		}, false);
	}

	public void Show(Vector3 pos, string _task, Sprite avatar, UnityEngine.Events.UnityAction build, int maxGroup) {
		DataTypes.Tasks task = Data.tasks.ContainsKey(_task) ? Data.tasks [_task] : null;
		// An unknown task id leaves the panel untouched.
		if (task == null) {
			return;
		}
			
		GameUI.instance.uiContainer.SetActive(false);
		gameObject.SetActive (true);

		transform.GetComponentInChildren<UIAnimation>().Show (1.0f, 0.0f, false, false);

		blocker.onClick.RemoveAllListeners ();
		blocker.onClick.AddListener (delegate() {
			Close();
		});

		foreach (Transform t in container) {
			Destroy (t.gameObject);
		}

		string[] requirements = task.requiements.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
		string[] prices = task.crystals.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

		header.text = LocalizedString.Localize(_task);
		taskIcon.sprite = avatar;
		if (avatar != null) {
			// Keeps the avatar's aspect ratio by scaling the shorter side from the icon's current
			// scale; a 50×100 sprite at scale y 1 gets x 0.5.
			if (avatar.rect.width < avatar.rect.height) {
				taskIcon.transform.localScale = new Vector2 (taskIcon.transform.localScale.y * avatar.rect.width / avatar.rect.height, taskIcon.transform.localScale.y);
			} else {
				taskIcon.transform.localScale = new Vector2 (taskIcon.transform.localScale.x, taskIcon.transform.localScale.x * avatar.rect.height / avatar.rect.width);
			}
		}

		int totalCrystals = 0;
		int n = 0;

		bool haveAll = true;

		string[] descSplit = task.descRequirements.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

		foreach (string r in requirements) {
			int requiredCount = 1;
			// "wood:3" requires 3, and a bare "wood" requires 1.
			string[] itemCount = r.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

			if (itemCount.Length > 1) {
				requiredCount = int.Parse(itemCount[1]);
			}

			TaskSlot ts = GameObject.Instantiate (slot);
			ts.gameObject.SetActive (true);
			ts.transform.SetParent (container);
			ts.transform.localScale = Vector3.one;
			ts.transform.localPosition = Vector3.zero;

			// Item ids must match child names under GameUI.instance.loot.
			Sprite sprite = GameUI.instance.loot.transform.Find (itemCount [0]).GetComponent<Image>().sprite;
			ts.icon.GetComponent<Image> ().sprite = sprite;

			if (sprite.rect.width > sprite.rect.height) {
				ts.icon.transform.localScale = new Vector2 (1.0f, 1.0f * sprite.rect.height / sprite.rect.width);
			} else {
				ts.icon.transform.localScale = new Vector2 (1.0f * sprite.rect.width / sprite.rect.height, 1.0f);
			}

			int haveItem = GameUI.instance.GetItemCount (itemCount [0]);

			ts.iconCount.text = "" + haveItem + "/" + requiredCount;
			ts.iconCount.color = haveItem >= requiredCount ? new Color (0.5f, 1.0f, 0.5f) : new Color (1.0f, 0.5f, 0.5f);
			ts.desc.text = LocalizedString.Localize(itemCount[0]);

			// Prices go by position and stick at the last one: crystals "5,8" with three rows
			// gives 5, 8, 8. An empty price list makes every price 0, so no buy buttons show.
			int buyCount = 0;
			if (n < prices.Length && n >= 0) {
				buyCount = int.Parse(prices [n]);
			}
			if (haveItem >= requiredCount) {
				ts.icon.enabled = false;
				ts.find.SetActive (false);
			}
			else {
				// itemCount is declared inside the loop, so each row's closure keeps its own item.
				ts.icon.onClick.AddListener (delegate() {
					transform.GetComponentInChildren<UIAnimation>().Hide (delegate() {
						GameUI.instance.uiContainer.SetActive (true);
						gameObject.SetActive (false);
						LevelManager.instance.clickDelay = 0.5f;
						LevelManager.instance.ShowHint (pos, itemCount[0], maxGroup);
					}, false);
				});
			}

			ts.check.SetActive (haveItem >= requiredCount);
			ts.buy.gameObject.SetActive (haveItem < requiredCount && buyCount > 0);
			ts.buyCount.text = "" + buyCount;

			// Only missing rows add to the buy-all price.
			if (haveItem < requiredCount)
			{
				totalCrystals += buyCount;
			}

			// On a successful buy, the full required count is added, not just the shortfall, and
			// Show then rebuilds every row; with too few crystals, nothing happens.
			ts.buy.onClick.AddListener (delegate() {
				if (CloudVariables.Crystals >= buyCount) {
					CloudVariables.Crystals -= buyCount;

					GameUI.instance.needSave = true;

					ts.buy.gameObject.SetActive (false);
					ts.check.gameObject.SetActive (true);
					LevelManager.instance.clickDelay = 0.5f;

					GameUI.instance.AddItem (itemCount [0], requiredCount);

					Show (pos, _task, avatar, build, maxGroup);
				}
			});

			if (haveItem < requiredCount) {
				haveAll = false;
			}
			n++;
			if (n >= prices.Length) {
				n = prices.Length - 1;
			}
		}

		buyall.SetActive(!haveAll && totalCrystals > 0);
		button.text = task.taskButton.Length > 0 ? LocalizedString.Localize(task.taskButton) : LocalizedString.Localize("task_build");
		buttonCount.text = totalCrystals.ToString ();
		buttonCount.gameObject.SetActive(!haveAll);
		buttonCrystal.SetActive (!haveAll);
		button.gameObject.SetActive (haveAll);

		// The bottom button shows when everything is owned or when the missing rows have a price.
		taskComplete.gameObject.SetActive(totalCrystals > 0 && !haveAll || haveAll);
		taskComplete.onClick.RemoveAllListeners ();
		taskComplete.onClick.AddListener(delegate(){
			// haveAll and totalCrystals are captured when Show runs. Missing rows priced 5 and 8
			// cost 13 crystals, and build runs without any items being added.
			if (!haveAll) {
				if ((totalCrystals > 0) && CloudVariables.Crystals >= totalCrystals) {
					CloudVariables.Crystals -= totalCrystals;

					GameUI.instance.needSave = true;

					// Hides the panel at once, without the Hide animation that Close uses.
					gameObject.SetActive (false);
					GameUI.instance.uiContainer.SetActive (true);
					LevelManager.instance.clickDelay = 0.5f;

					build ();
				}
			} else {
				GameUI.instance.uiContainer.SetActive (true);
				gameObject.SetActive (false);
				LevelManager.instance.clickDelay = 0.5f;
				build ();
			}
		});
	}
}
