/*
 * Makes an owned recipe ingredient draggable. Pressing shows its arrow, and the icon then follows
 * the pointer. On release the icon snaps back, and a drag to the right of more than a tenth of the
 * camera's pixel width starts production through the Produce panel; on a 1080-wide view that is
 * more than 108 px.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ProduceButton : Button {
  public Produce instance;
  public GameObject arrow;
  public GameObject icon;
  public int price;
  public int time;
  public string title;

  private Vector3 defaultPos;
  private Vector3 touchPos;
  private bool touch;

  public void Start() {
    base.Start();
    icon = transform.Find("icon").gameObject;
    defaultPos = icon.transform.localPosition;
  }

  public override void OnPointerDown(PointerEventData eventData) {
    touchPos = Input.mousePosition;
    arrow.SetActive(true);
    touch = true;
  }

  private void Update() {
    if (Input.GetMouseButton(0)) {
      if (touch) {
        icon.transform.position = Input.mousePosition;
      }
    }
    else {
      arrow.SetActive(false);

      if (GameUI.instance.gameData.currentTasks.Contains("task_curemage")) {
        arrow.SetActive(true);
      }

      if (touch) {
        if (icon.transform.position.x - touchPos.x > Camera.main.pixelWidth * 0.1f) {
          instance.ProduceNow();
        }

        icon.transform.localPosition = defaultPos;
        touch = false;
      }
    }
  }
}
