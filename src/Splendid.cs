/*
 * Runs a timed special-offer panel whose state is kept as "start", "end" and "next" timestamps on
 * a Guid registered under "global". While a PlayerPrefs flag is 0, the offer is live: its button
 * shows, Show reopens the panel at most once per timeForEachOffer, and Update counts down to
 * "end". Closing the panel after the countdown reaches zero sets the flag, which starts a
 * cooldown. When timeForNextOffer has passed, Show clears the flag and the keys and opens a new
 * offer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using CloudOnce;
using System.Collections;
using System.Collections.Generic;

public class Splendid : MonoBehaviour {

	public Button close;
	public Text remainingTime;

	private Guid guid;

	/// <summary>
	/// All three values are in seconds; the defaults give 300, 259200 and 86400.
	/// </summary>
	private float timeForEachOffer;
	private float timeForNextOffer;
	private float timeOffer;

	bool init;
	bool finalOffer = false;
	bool closing;

	/// <summary>
	/// Creates the Guid on the first Show that passes the gates; the panel becomes visible only
	/// after this runs.
	/// </summary>
	private void InitGuid() {
		if (guid != null)
			return;
		guid = gameObject.AddComponent<Guid>();
		guid.guid = "Spendid";
		guid.Assign(GameUI.instance.AssignGuid("global", guid.guid));
	}

	// Use this for initialization
	void Start() {
		timeForEachOffer = RemoteSettings.GetInt("ShowSplendid", 5) * 60;
		timeForNextOffer = RemoteSettings.GetInt("NextSplendid", 72) * 60 * 60;
		timeOffer = RemoteSettings.GetInt("SplendidTimeOffer", 24) * 60 * 60;

		gameObject.SetActive(false);

		close.onClick.AddListener(delegate ()
		{
			Close();
		});
	}

	public void Close() {
		closing = true;
		// The flag is set only when the countdown has already reached zero, so closing earlier
		// leaves the offer running.
		if (finalOffer) {
			PlayerPrefs.SetInt ("com.rensato.mosplendid", 1);
		}
		transform.GetComponentInChildren<UIAnimation>().Hide (delegate() {
			closing = false;
			if (LevelManager.instance != null) {
				LevelManager.instance.clickDelay = 0.5f;
			}
			gameObject.SetActive (false);
			GameUI.instance.uiContainer.SetActive (true);
			GameUI.instance.uiCurrency.SetActive (true);
		}, false);
	}

	IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback){
		yield return new WaitForSeconds(time);
		callback();
	}

	void UpdateTimer(Text timer)
	{
		// Shows end minus now as HH:MM:SS, for example 5 h 3 min 9 s as "05:03:09"; Hours leaves
		// out whole days.
		if (guid.Contains ("end")) {
			System.DateTime lastGetDate = System.DateTime.FromBinary (long.Parse (guid.Get ("end", "")));
			if (System.DateTime.Compare (lastGetDate, Backend.currentTime) < 0) {
				// After the end, (int)(Time.time * 2) % 2 changes every half second, so the text
				// alternates between red and white.
				if ((int)(Time.time * 2) % 2 == 0) {
					timer.color = new Color (1.0f, 0, 0.0f, 1.0f);
				} else {
					timer.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				}
				timer.text = "00:00:00";
				finalOffer = true;
			} else {
				timer.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				System.TimeSpan span = lastGetDate.Subtract (Backend.currentTime);
				timer.text = span.Hours.ToString ("D2") + ":" + span.Minutes.ToString ("D2") + ":" + span.Seconds.ToString ("D2");
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if (closing)
			return;

		remainingTime.text = "";

		if (LevelManager.instance == null || !LevelManager.instance.init || !Backend.timeRecieved)
		{
			return;
		}

		// Once the flag is set, Update closes the panel; the closing guard then makes later frames
		// return early until Hide finishes.
		if (PlayerPrefs.GetInt ("com.rensato.mosplendid") == 0) {
			UpdateTimer (remainingTime);
		} else {
			Close ();
		}
	}

	public void Show(bool force = false) {
		// Nothing opens in the first 3 seconds of play, below the remote level, when the feature
		// is disabled remotely, or before the level and server time are ready.
		if (LevelManager.instance == null || !LevelManager.instance.init || !Backend.timeRecieved || Time.time < 3.0f || CloudVariables.Lvl < RemoteSettings.GetInt("SplendidLvl", 3) ||
			RemoteSettings.GetBool("DisableSplendid", false)) {
			if (GameUI.instance.splendidButton.gameObject.activeSelf) {
				GameUI.instance.splendidButton.gameObject.SetActive (false);
			}
			return;
		}

		if (gameObject.activeSelf) {
			return;
		}

		InitGuid();

		System.DateTime lastGetDate = Backend.currentTime;

		if (PlayerPrefs.GetInt ("com.rensato.mosplendid") == 0) {
			if (!GameUI.instance.splendidButton.gameObject.activeSelf) {
				GameUI.instance.splendidButton.gameObject.SetActive (true);
			}
			// Later calls reopen the panel only when timeForEachOffer has passed since the last
			// opening, unless force is set.
			if (guid.Contains ("start")) {
				lastGetDate = System.DateTime.FromBinary(long.Parse(guid.Get("start", "")));
				System.TimeSpan duration = Backend.currentTime.Subtract(lastGetDate);

				UpdateTimer (GameUI.instance.splendidRemainingTime);

				if (duration.TotalSeconds < timeForEachOffer && !force) {
					return;
				}
				guid.Add("start", (Backend.currentTime.ToBinary().ToString()));
				GameUI.instance.needSave = true;
			} else {
				// The first call only records the times and returns. Its start is backdated by
				// timeForEachOffer, so the next call opens the panel at once; at 12:00 with the
				// defaults, start is 11:55 and end is 12:00 the next day.
				guid.Add ("start", (lastGetDate.AddSeconds (-timeForEachOffer).ToBinary ().ToString ()));
				guid.Add ("end", (lastGetDate.AddSeconds (timeOffer).ToBinary ().ToString ()));
				GameUI.instance.needSave = true;

				return;
			}
		} else {
			if (GameUI.instance.splendidButton.gameObject.activeSelf) {
				GameUI.instance.splendidButton.gameObject.SetActive (false);
			}
			// While the flag is 1, the first call records "next" as now; once timeForNextOffer has
			// passed, the flag and all keys are cleared and the code falls through to open the
			// panel.
			if (guid.Contains ("next")) {
				lastGetDate = System.DateTime.FromBinary(long.Parse(guid.Get("next", "")));
				System.TimeSpan duration = Backend.currentTime.Subtract(lastGetDate);

				if (duration.TotalSeconds < timeForNextOffer) {
					return;
				}

				PlayerPrefs.SetInt ("com.rensato.mosplendid", 0);
				guid.Remove("next");
				guid.Remove ("start");
				guid.Remove ("end");
				guid.Remove ("remaining");
				GameUI.instance.needSave = true;
			} else {
				guid.Remove ("end");
				guid.Add ("next", (lastGetDate.ToBinary ().ToString ()));
				GameUI.instance.needSave = true;

				return;
			}
		}

		// Resets the per-showing state before the panel opens.
		closing = false;
		finalOffer = false;

		if (LevelManager.instance != null) {
			LevelManager.instance.clickDelay = 0.5f;
		}
		GameUI.instance.uiContainer.SetActive(false);
		GameUI.instance.uiCurrency.SetActive(false);
		gameObject.SetActive(true);

		transform.GetComponentInChildren<UIAnimation>().Show (1.0f, 0.0f, false, false);
	}
}
