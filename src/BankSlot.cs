/*
 * One shop slot, configured in Start from the Data.bank entry whose id matches the GameObject's
 * name. It shows the price times 50, a localized header, loot rows, and a coin button that closes
 * the four bank screens, deducts the price and grants the bundle's loot. PreShow, Showing and
 * Show form the fade Bank uses to reveal slots in sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DataTypes;

public class BankSlot : MonoBehaviour {
	public Text tcount;
	public Transform content;
	public Button coinButton;
	public Text price;
	public Text header;
	public Transform bg;
	CanvasGroup cg = null;
	Vector3 defaultScale = Vector3.one;

	/// <summary>
	/// Zero alpha makes Showing report true until the fade runs.
	/// </summary>
	public void PreShow()
	{
		gameObject.SetActive (true);
		if (cg == null) {
			cg = bg.gameObject.AddComponent<CanvasGroup> ();
		}
		if (cg != null) {
			cg.alpha = 0;
		}
	}

	/// <summary>
	/// Adds the group lazily at alpha 0 for a slot whose Start has not run yet.
	/// </summary>
	public bool Showing()
	{
		if (cg == null) {
			cg = bg.gameObject.AddComponent<CanvasGroup> ();
			cg.alpha = 0;
		}
		return cg.alpha < 1;
	}

	/// <summary>
	/// Each fixed step adds deltaTime × 8 to alpha and scales bg with it, up to its original scale.
	/// At a 0.02 s step, the fade is complete after seven steps.
	/// </summary>
	IEnumerator ShowNow()
	{
		if (cg != null) {
			cg.alpha = 0;
			while (cg.alpha < 1) {
				cg.alpha += Time.deltaTime * 8;
				float f = cg.alpha;
				if (f > 1) {
					f = 1;
				}
				bg.localScale = defaultScale * f;
				yield return new WaitForFixedUpdate ();
			}
		}
	}

	public void Show()
	{
		gameObject.SetActive (true);
		StartCoroutine (ShowNow ());
	}

	void Start() {
		defaultScale = bg.localScale;
		if (cg == null) {
			cg = bg.gameObject.AddComponent<CanvasGroup> ();
		}
		if (tcount != null) {
			tcount.gameObject.SetActive (false);
		}
		string n = name;
		foreach (DataTypes.Bank b in Data.bank) {
			if (b.id == n) {
				if (price != null) {
					price.text = (b.price*50).ToString();
				}
				if (header != null) {
					header.text = b.id;
					if (header.GetComponent<LocalizedString> () == null) {
						header.gameObject.AddComponent<LocalizedString> ();
					}
				}
				if (coinButton != null) {
					int crystalPrice = b.price * 50;
					coinButton.onClick.AddListener (() => {
						GameUI.instance.bankCoins.Close();
						GameUI.instance.bankEnergy.Close();
						GameUI.instance.bankBomb.Close();
						GameUI.instance.bankFertilizer.Close();
						// With too few coins, only a message appears.
						if (CloudOnce.CloudVariables.Coins < crystalPrice) {
							GameUI.instance.ShowMessageBox (LocalizedString.Localize ("playgametoearnmore"), () => {});
							return;
						}
						CloudOnce.CloudVariables.Coins -= crystalPrice;
						// Energy goes straight to the counter, since AddLoot drops energy.
						foreach (string pair in b.loot.Split(new string[]{","},System.StringSplitOptions.RemoveEmptyEntries)) {
							string[] p = pair.Split (new string[]{":"},System.StringSplitOptions.RemoveEmptyEntries);
							if (p [0] == "energy") CloudOnce.CloudVariables.Energy += int.Parse (p [1]);
							else GameUI.instance.AddLoot (coinButton.transform.position, p [0], -1, int.Parse (p [1]));
						}
					});
				}
				if (tcount != null) {
					foreach(string pair in b.loot.Split(new string[]{","},System.StringSplitOptions.RemoveEmptyEntries)) {
						string[] p = pair.Split (new string[]{":"},System.StringSplitOptions.RemoveEmptyEntries);
						Text inst = Instantiate (tcount);
						Image i = inst.transform.Find ("icon").GetComponent<Image> ();
						Sprite sprite = null;
						// The icon comes from the GameUI loot child with the item's name, or stays
						// null.
						if (GameUI.instance.loot.transform.Find(p[0]) != null) {
							sprite = GameUI.instance.loot.transform.Find(p[0]).GetComponent<Image> ().sprite;
						}
						i.sprite = sprite;
						inst.transform.SetParent (content);
						// Crystal rows show the bare number in black at full scale. Coin rows show
						// the bare number and other rows " x count", both at 0.75.
						if (p [0] == "crystal") {
							inst.text = p [1];
							inst.color = Color.black;
							inst.transform.localScale = Vector3.one;
						} else {
							inst.transform.localScale = Vector3.one * 0.75f;
							if (p [0] != "coin") {
								inst.text = p.Length > 1 ? " x " + p [1] : "";
							} else {
								inst.text = p [1];
							}
						}
						inst.transform.localPosition = Vector3.zero;
						inst.gameObject.SetActive (true);
						if (sprite != null) {
							// A 64×32 sprite at y scale 1 gives x scale 2.
							i.transform.localScale = new Vector3 (i.transform.localScale.y * sprite.rect.width / sprite.rect.height, i.transform.localScale.y);
						}
					}		
				}
				// Only the first matching entry is used.
				break;
			}
		}
	}
	void Update() {
	}
}
