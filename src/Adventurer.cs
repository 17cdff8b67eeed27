/*
 * Runs the timed chest screen, where four chests unlock one by one as play time builds up. All
 * progress is kept as keys in a Guid component. UpdateTime adds twice Time.deltaTime on every call, so
 * it expects to run once per frame. It sets up the key store once, then adds play time, marks
 * chests ready and makes them wobble, and redraws the timer, fill bars and caption while the
 * screen is shown. Clicking a ready chest pays out the loot encoded in that chest's GameObject
 * name, and holding a press shows the same loot in a tooltip. After all four chests are collected,
 * the cycle restarts.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DataTypes;

/// <summary>
/// Pressing a chest shows its loot 200 units above it. On any frame where mouse button 0 is not
/// held, the tooltip closes, so it stays up only during a hold.
/// </summary>
public class AdventurerButton : Button
{
	public Adventurer instance;

	public void Start()
	{
		base.Start();
	}
	public override void OnPointerDown(PointerEventData eventData)
	{
		instance.FillReward(transform.localPosition+Vector3.up*200,gameObject.name);
	}
	void Update()
	{
		if(!Input.GetMouseButton(0)){
			instance.CloseReward();
		}
	}
}

public class Adventurer : MonoBehaviour {
	public GameObject[] chests;
	public Image[] fill;
	public Button close;
	public Text time;
	public GameObject timer;
	public GameObject tooltip;
	public Transform content;
	public GameObject reward;
	public Transform start;
	public Transform end;
	public Text desc;
	/// <summary>
	/// Key store for chest state: starttime (DateTime binary), playtime (milliseconds as an int
	/// string), and the flags readyN and collectedN for chests 1 to 4.
	/// </summary>
	Guid guid = null;
	bool init = false;
	float timeForEachChest = 5;
	/// <summary>
	/// Progress counted in fiftieths, so the global fill image is rewritten only when that count
	/// changes.
	/// </summary>
	int prevFillAmount = -1;

	public void CloseReward(){
		tooltip.SetActive(false);
	}

	/// <summary>
	/// Rebuilds the tooltip from a string like a:3,b. Each comma pair clones the reward template,
	/// sets the icon from the text before the colon, and shows " x 3" only when a count follows.
	/// </summary>
	public void FillReward(Vector3 pos,string newLevelReward) {
		tooltip.SetActive(true);
		tooltip.transform.localPosition = pos;
		foreach (Transform child in content) {
			Destroy (child.gameObject);
		} 

		foreach(string pair in newLevelReward.Split(new string[]{","},StringSplitOptions.RemoveEmptyEntries)) {
			string[] p = pair.Split (new string[]{":"},StringSplitOptions.RemoveEmptyEntries);
			GameObject rwrd = Instantiate (reward);
			Image i = rwrd.transform.Find ("icon").GetComponent<Image> ();
			Sprite sprite = GameUI.instance.GetLootSprite(p [0]);
			i.sprite = sprite;
			rwrd.transform.Find ("count").GetComponent<Text> ().text = p.Length > 1 ? " x " + p [1] : "";
			rwrd.transform.SetParent (content);
			rwrd.transform.localScale = Vector3.one * 0.8f;
			rwrd.transform.localPosition = Vector3.zero;
			rwrd.gameObject.SetActive (true);
			if (sprite != null) {
				// Keeps the icon's y scale and stretches by the sprite's aspect. A 64×32 sprite at
				// y scale 1 becomes (2, 1), and a 32×64 sprite becomes (1, 0.5).
				if (sprite.rect.width > sprite.rect.height) {
					i.transform.localScale = new Vector3 (i.transform.localScale.y * sprite.rect.width / sprite.rect.height, i.transform.localScale.y);
				} else {
					i.transform.localScale = new Vector3 (i.transform.localScale.y, i.transform.localScale.y * sprite.rect.width / sprite.rect.height);
				}
			}
		}
	}


	/// <summary>
	/// Runs only once. It adds the store with id AdventurerChest, passes it what GameUI.AssignGuid
	/// returns for the global scope, and wires each chest's click handler.
	/// </summary>
	void InitGuid() {
		if (guid != null) {
			return;
		}
		guid = gameObject.AddComponent<Guid> ();
		guid.guid = "AdventurerChest";
		guid.Assign(GameUI.instance.AssignGuid("global", guid.guid));

		for (int i = 0; i < chests.Length; i++) {
			// Copied for each iteration so every handler and its delayed payout keep their own
			// chest index.
			int j = i;
			if (chests[j].GetComponent<AdventurerButton> () == null) {
				chests[j].AddComponent<AdventurerButton> ().instance = this;						
			}
			chests[j].GetComponent<AdventurerButton> ().onClick.AddListener(() => {
				// Pays out only for a chest that is ready and not yet collected. Because collected
				// is set before the delay, clicks during the half second are ignored.
				if (guid.Contains ("collected" + (j + 1).ToString ())) {
					return;
				}
				if (!guid.Contains ("ready" + (j + 1).ToString ())) {
					return;
				}
				
				guid.Add ("collected" + (j + 1).ToString ());

				chests [j].transform.Find ("open").gameObject.SetActive (false);
				chests [j].transform.Find ("openfull").gameObject.SetActive (true);
				StartCoroutine(waitThenCallback(0.5f, () => {
					// Every name pair needs a count, since p[1] is parsed unconditionally.
					foreach(string pair in chests [j].name.Split(new string[]{","},StringSplitOptions.RemoveEmptyEntries)) {
						string[] p = pair.Split (new string[]{":"},StringSplitOptions.RemoveEmptyEntries);
						GameUI.instance.AddLoot (chests [j].transform.position, p[0], -1, int.Parse (p[1]));
					}

					UpdateChest (j);
				}));
			});
		}
	}
	void Start() {
		tooltip.SetActive (false);
		reward.SetActive (false);
        gameObject.SetActive(false);
		close.onClick.AddListener (() => {
			Close();
		});
	}
    public void Close()
    {
        GetComponentInChildren<UIAnimation>().Hide(() =>
        {
            if(LevelManager.instance!=null)LevelManager.instance.clickDelay = 0.5f;
            gameObject.SetActive(false);
            GameUI.instance.uiContainer.SetActive(true);
            GameUI.instance.uiCurrency.SetActive(true);
        },false);
    }
    /// <summary>
    /// Hides all children, including openfull, then shows one by state: empty if collected, open if
    /// ready, otherwise closed. Resetting the rotation stops the wobble.
    /// </summary>
    public void UpdateChest(int id) {
		foreach (Transform child in chests[id].transform) {
			child.gameObject.SetActive(false);
		}
		if (guid.Contains ("collected" + (id+1).ToString())) {
			chests[id].transform.Find("empty").gameObject.SetActive(true);
		} else if(guid.Contains("ready"+ (id+1).ToString())) {
			chests[id].transform.Find("open").gameObject.SetActive(true);
		} else {
			chests[id].transform.Find("closed").gameObject.SetActive(true);			
		}
		chests [id].transform.localEulerAngles = Vector3.zero;
	}

	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds (time);
		callback.Invoke ();
	}

	public void UpdateTime() {
		if (Input.GetKeyDown (KeyCode.Escape)) {
            Close();
		}
		// Nothing is tracked until LevelManager reports init. After that, the local init flag
		// keeps tracking going.
		if ((LevelManager.instance == null || !LevelManager.instance.init) && !init) {
			return;
		}
		if (!init) {
			InitGuid ();
			Pause (false);
			init = true;
		}
		DateTime datetime = Backend.currentTime;
		// A new cycle begins once all four chests are collected and the clock is not earlier than
		// the start. The flags and play time are cleared, the chests redrawn and a save requested.
		// With no stored start, a cycle starts now at zero.
		if (guid.Contains ("starttime")) {
			datetime = DateTime.FromBinary (Int64.Parse (guid.Get ("starttime","")));

			if ((Backend.currentTime - datetime).TotalHours >= 0 &&
			guid.Contains ("collected1") &&
			guid.Contains ("collected2") &&
			guid.Contains ("collected3") &&
			guid.Contains ("collected4")) {
				datetime = Backend.currentTime;
				guid.Add ("starttime", datetime.ToBinary().ToString());
				guid.Remove ("collected1");
				guid.Remove ("collected2");
				guid.Remove ("collected3");
				guid.Remove ("collected4");
				guid.Remove ("ready1");
				guid.Remove ("ready2");
				guid.Remove ("ready3");
				guid.Remove ("ready4");
				guid.Remove ("playtime");

				for (int i = 0; i < chests.Length; i++) {
					UpdateChest (i);					
				}
				GameUI.instance.needSave = true;
			}
		} else {
			guid.Add ("starttime", datetime.ToBinary().ToString());
			guid.Add ("playtime", "0");
		}

		// 450000 stored reads as 450 s. Each call adds double the frame time.
		float playtime = guid.Contains ("playtime") ? (int.Parse(guid.Get ("playtime","")) / 1000.0f) : 0.0f;

		if (Backend.timeRecieved) {
			playtime += Time.deltaTime * 2;
		}
		guid.Add ("playtime", ((int)(playtime * 1000)).ToString());

		// This span equals the play time itself, so progress ignores the wall clock. At 450 s,
		// chest = 450 / 300 = 1.5 and fillAmount = 0.375.
		TimeSpan ts = datetime.AddSeconds (playtime) - datetime;
		float chest = (float)ts.TotalSeconds / (60 * timeForEachChest);
		float fillAmount = chest / 4;

		if (prevFillAmount != (int)(fillAmount*50)) {
			prevFillAmount = (int)(fillAmount*50);

			GameUI.instance.chestFill.fillAmount = fillAmount;
		}
		bool gotOne = false;
		// Chest i becomes ready once the whole part of chest exceeds i. At 1.5, only index 0 is
		// ready.
		for (int i = 0; i < chests.Length; i++) {
			if (guid.Contains ("ready"+(i+1).ToString())) {
				if (!guid.Contains ("collected"+(i+1).ToString())) {
					gotOne = true;
					chests [i].transform.localEulerAngles = Vector3.forward * Mathf.Sin (Time.time * 3) * 5;
				}
			}
			if ((int)chest > i) {
				if (!guid.Contains ("ready"+(i+1).ToString())) {
					guid.Add ("ready"+(i+1).ToString());
					UpdateChest (i);
				}
			}	
		}
		if (gotOne) {
			if (!GameUI.instance.chestActive.gameObject.activeSelf) {
				GameUI.instance.chestActive.gameObject.SetActive (true);
			}		
		} else {
			if (GameUI.instance.chestActive.gameObject.activeSelf) {
				GameUI.instance.chestActive.gameObject.SetActive (false);
			}
		}
		// Display work runs only while the screen is open. The bookkeeping above runs on every
		// call.
		if (gameObject.activeSelf)
		{
			// Once all four chests are filled, the timer hides and chest is clamped to 4.
			timer.gameObject.SetActive (chest < 4);
			if (chest > 4) {
				chest = 4;
			}
			if (chest >= 4) {
				if (guid.Contains ("collected1") &&
				 guid.Contains ("collected2") &&
				 guid.Contains ("collected3") &&
				 guid.Contains ("collected4")) {
					desc.text = LocalizedString.Localize("allchestscleared");
				} else {
					desc.text = "";
				}
			} else {
				desc.text = LocalizedString.Localize("adventurerchest_desc");
			}
			timer.transform.localPosition = (end.localPosition - start.localPosition) * chest / 4 + start.localPosition;

			// At 1.5: 450 % 300 = 150, mins = 4 − 2 = 2, secs = 59 − 30 = 29.
			int secs = ((int)(chest * 60 * timeForEachChest)) % (int)(timeForEachChest * 60);	
			int mins = 4 - (secs / 60);
			secs = secs % 60;
			secs = 59 - secs;

			int c = (int)chest;
			float currentFill = chest - c;
			// Earlier bars are full, the current bar shows the fraction, and later bars are empty.
			// At 1.5 that gives 1, 0.5, 0, 0.
			for (int i = 0; i < fill.Length; i++) {
				if (i > c) {
					fill [i].fillAmount = 0;
				} else if (i < c) {
					fill [i].fillAmount = 1;
				} else if (i == c) {
					fill [i].fillAmount = currentFill;
				}
			}
			if (mins > 0) {
				time.text = mins.ToString () + LocalizedString.Localize ("minshort") + " " + secs.ToString () + LocalizedString.Localize ("secshort");
			} else {
				time.text = secs.ToString () + LocalizedString.Localize ("secshort");
			}
		}
	}
	/// <summary>
	/// With pause set, records the current time under the key pause, or removes that key when no
	/// time is available.
	/// </summary>
	public void Pause(bool pause) {
		InitGuid ();
		if (pause) {
			if (Backend.timeRecieved) {
				guid.Add ("pause", Backend.currentTime.ToBinary().ToString());
				Debug.Log ("Paused at " + Backend.currentTime.ToString());
			} else {
				Debug.Log ("No time recieved game is not paused");
				guid.Remove ("pause");
			}
		}
	}
	public void Show() {
		if(LevelManager.instance!=null)LevelManager.instance.clickDelay = 0.5f;
		gameObject.SetActive(true);
		for (int i = 0; i < chests.Length; i++) {
			UpdateChest (i);
		}
        GetComponentInChildren<UIAnimation>().Show(1,0,false,false);
    }
}
