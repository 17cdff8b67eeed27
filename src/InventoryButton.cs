/*
 * Inventory button that, on press, asks Inventory to show a tooltip 150 units above it, keyed by
 * the button's object name. It closes the tooltip in any frame the left mouse button is up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InventoryButton : Button {
	public Inventory instance;

	public void Start() {
		base.Start();
	}

	public override void OnPointerDown(PointerEventData eventData) {
		instance.ShowTooltip(transform.position + Vector3.up * 150, name);
	}

	void Update() {
		// Each button runs this every frame, so CloseTooltip is called repeatedly while nothing is
		// pressed.
		if (!Input.GetMouseButton(0)) {
			instance.CloseTooltip();
		}
	}
}
