/*
 * Shows a currency shop screen. Show hides the main UI, narrows the layout and reveals the basic
 * slots in sequence. The more-offers button restores the saved sizes and reveals the extra slots.
 * Close runs the callback given to Show and restores the main UI. Each frame, the label shows
 * crystals or coins depending on type.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Bank : MonoBehaviour {
	/// <summary>
	/// Holds whichever Bank ran Start last.
	/// </summary>
	public static Bank instance;
	public int type = 0;
	public Button close;
	public Text crystals;
	public Button moreOffers;
	public BankSlot[] basicSlots;
	public BankSlot[] extraSlots;
	public RectTransform bankRect;
	public RectTransform simpleOfferRect;
	public RectTransform viewportRect;
	
	UnityAction completeEvent = null;
	Vector2 bankSize;
	Vector2 simpleOfferSize;
	/// <summary>
	/// Saves the designed sizes before Show shrinks them, so more offers can restore them.
	/// </summary>
	void Start() {
		if (bankRect != null) {
			bankSize = bankRect.sizeDelta;
		}
		if (simpleOfferRect != null) {
			simpleOfferSize = simpleOfferRect.sizeDelta;
		}
		instance = this;
		gameObject.SetActive(false);
		if (moreOffers != null) {
			moreOffers.onClick.AddListener (() => {
				simpleOfferRect.sizeDelta = simpleOfferSize;
				bankRect.sizeDelta = bankSize;
				moreOffers.gameObject.SetActive(false);
				StartCoroutine(ShowSlots(extraSlots));
			});
		}
		close.onClick.AddListener (() => {
			Close();
		});
	}

	public void Close(bool purchased=false) {
		gameObject.SetActive(false);
		if (completeEvent != null) {
			completeEvent.Invoke ();
			completeEvent = null;
		}	
		GameUI.instance.uiContainer.SetActive(true);
		GameUI.instance.uiCurrency.SetActive(true);
		LevelManager.ClickDelay (0.5f);
	}

	public void Show(UnityAction ev = null) {
		LevelManager.ClickDelay (0.5f);
		gameObject.SetActive (true);
		GameUI.instance.uiContainer.SetActive(false);
		GameUI.instance.uiCurrency.SetActive(false);
		completeEvent = ev;

		if (simpleOfferRect != null) {
			simpleOfferRect.sizeDelta = new Vector2(940,simpleOfferSize.y);
		}
		if (bankRect != null) {	
			bankRect.sizeDelta = new Vector2(viewportRect.rect.size.x,bankSize.y);	
		}
		if (moreOffers != null) {
			moreOffers.gameObject.SetActive (true);
		}
		foreach (BankSlot slot in extraSlots) {
			slot.gameObject.SetActive (false);
		}
		// Stops any running reveal so two sequences never interleave.
		StopAllCoroutines ();
		StartCoroutine(ShowSlots(basicSlots));
		// Fires bank_open once per device, and only for type 0.
		if (type == 0 && PlayerPrefs.GetInt ("bank_open") == 0) {
			PlayerPrefs.SetInt ("bank_open", 1);
			Backend.Event ("bank_open");
		}
	}

	IEnumerator ShowSlots(BankSlot[] slots) {
		foreach (BankSlot slot in slots) {
			slot.PreShow ();
		}

		// After ten fixed steps, slots appear in order, and each waits until its fade is complete.
		// t caps the loop at 100.
		for (int i = 0; i < 10; i++) {
			yield return new WaitForFixedUpdate ();
		}
		for (int i = 0, t = 0; i < slots.Length && t < 100; i++, t++) {
			slots [i].Show ();
			while (slots [i].Showing ()) {
				yield return new WaitForFixedUpdate ();
			}
		}
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Close();
		}
		switch (type) {
		case 0:
			crystals.text = CloudOnce.CloudVariables.Crystals.ToString ();
			break;
		case 1:
			crystals.text = CloudOnce.CloudVariables.Coins.ToString ();
			break;
		}
	}
}
