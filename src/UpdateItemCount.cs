/*
 * Sits on a Text and shows, every frame, how many of item id the inventory holds; with needCount
 * above 0 it shows "have/need" instead, green when enough is owned and red otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateItemCount : MonoBehaviour {
	public string id;
	public int needCount;

	Text text;

	void Awake() {
		text = GetComponent<Text>();
	}

	void Update() {
		int have = GameUI.instance.GetItemCount(id);
		if (needCount > 0) {
			text.text = have + "/" + needCount;
			text.color = have >= needCount ? Color.green : Color.red;
		} else {
			text.text = have.ToString();
		}
	}
}
