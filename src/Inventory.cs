/*
 * Inventory window: Show lists the inventory, one copy of the item template per item that has a
 * loot template, named after the item id, with its icon and count. Pressing an item shows its
 * localized name in the tooltip. Tapping a camp object (loot type 4) while in the camp closes the
 * window and starts placing it; accepting places it, cancelling destroys it. The close button and
 * Escape close the window.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour {
	/// <summary>
	/// Badge raised by GameUI when a camp object arrives; hidden when the window closes.
	/// </summary>
	public GameObject newItem;
	public Button close;
	/// <summary>
	/// Holds the listed items; Show refills it.
	/// </summary>
	public Transform content;
	/// <summary>
	/// Hidden template of one item, with the children "icon" (Image) and "count" (Text).
	/// </summary>
	public InventoryButton item;
	/// <summary>
	/// Shows the pressed item's name; hidden while nothing is pressed.
	/// </summary>
	public Text tooltip;

	void Start() {
		gameObject.SetActive(false);
		item.gameObject.SetActive(false);
		tooltip.gameObject.SetActive(false);
		newItem.SetActive(false);
		close.onClick.AddListener(() => {
			Close();
		});
	}

	public void Show() {
		LevelManager.ClickDelay();
		GameUI.instance.uiContainer.SetActive(false);
		gameObject.SetActive(true);
		transform.GetComponentInChildren<UIAnimation>().Show();

		foreach (Transform t in content) {
			Destroy(t.gameObject);
		}

		foreach (InventoryItem ii in GameUI.instance.gameData.currentInventory) {
			// Items without a loot template (flags such as canusebomb) are not listed.
			if (GameUI.instance.GetLootInfo(ii.id) == null)
				continue;
			string id = ii.id;
			InventoryButton b = Instantiate(item);
			b.instance = this;
			b.name = id;
			b.transform.SetParent(content);
			b.transform.localScale = Vector3.one;
			b.transform.localPosition = Vector3.zero;
			b.transform.Find("icon").GetComponent<Image>().sprite = GameUI.instance.GetLootSprite(id);
			b.transform.Find("count").GetComponent<Text>().text = ii.count.ToString();
			b.gameObject.SetActive(true);
			b.onClick.AddListener(() => {
				if (GameUI.instance.GetLootInfo(id).type != 4 || Camp.instance == null)
					return;
				GameObject go = Camp.instance.AddObject(id, false);
				if (go == null)
					return;
				// Closed at once, without the animation that would bring the HUD back mid-placing.
				gameObject.SetActive(false);
				if (!GameUI.instance.StartPlacingObject(go, () => {
					Camp.instance.PlaceObject(go, true);
				}, () => {
					Destroy(go);
				})) {
					Destroy(go);
					GameUI.instance.uiContainer.SetActive(true);
				}
			});
		}
	}

	public void ShowTooltip(Vector3 pos, string item) {
		tooltip.gameObject.SetActive(true);
		tooltip.transform.position = pos;
		tooltip.text = LocalizedString.Localize(item);
	}

	public void CloseTooltip() {
		tooltip.gameObject.SetActive(false);
	}

	void Close() {
		transform.GetComponentInChildren<UIAnimation>().Hide(() => {
			gameObject.SetActive(false);
			newItem.SetActive(false);
			GameUI.instance.uiContainer.SetActive(true);
			LevelManager.ClickDelay();
		});
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Close();
		}
	}
}
