/*
 * Turns a plot-panel button into a drag tool. A press opens the fertilizer shop when the player
 * owns none, and shows the price card for paid seeds. On the next frame the pointer is held, the
 * button hands itself to its Plant panel to start dragging.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PlantButton : Button {
  public Plant instance;
  public int price;
  public int time;
  public string title;

  private Vector3 defaultPos;
  private Vector3 touchPos;
  private bool touch;

  public void Start() {
    base.Start();
    defaultPos = transform.localPosition;
  }

  public override void OnPointerDown(PointerEventData eventData) {
    if (name == "fertilizer" && GameUI.instance.GetItemCount("fertilizer") <= 0) {
      instance.ShowFertlizerBank();
      return;
    }

    touchPos = Input.mousePosition;

    if (price > 0) {
      instance.ShowInfo(this);
    }

    touch = true;
  }

  private void Update() {
    if (Input.GetMouseButton(0) && touch) {
      instance.StartPlanting(this);
      touch = false;
    }
  }
}
