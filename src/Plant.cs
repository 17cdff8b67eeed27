/*
 * Drives the pop-up panel over a selected soil plot. Show picks the view from the plot's grow
 * stage: seed buttons when the plot is empty, the sickle when it is ripe, and otherwise a progress
 * card with the fertilizer tool. A pressed PlantButton calls StartPlanting, and Update then drags
 * that tool with the pointer and applies it to every plot the pointer ray hits. Releasing the
 * pointer calls RemovePlantingTool, which puts the tool back and hides the panel. Each hint arrow
 * is shown until its PlayerPrefs flag is set by the first use of that tool.
 */
using UnityEngine;
using UnityEngine.UI;

public class Plant : MonoBehaviour {
  public GameObject bg;
  public GameObject[] plants;
  public GameObject sickle;
  public GameObject frame;
  public Text price;
  public Text time;
  public Text title;
  public Text fertilizerCount;
  public Text remainTime;
  public GameObject addMore;
  public GameObject hintArrow;
  public GameObject plantHintArrow;
  public GameObject fertilizer;
  /// <summary>
  /// This is the button being dragged, and it is null when no drag is in progress. Update uses it
  /// to tell a drag apart from plain info display.
  /// </summary>
  [HideInInspector]public PlantButton plantingTool;
  /// <summary>
  /// Holds the tool's local position before it is reparented, so RemovePlantingTool can restore it.
  /// </summary>
  private Vector3 defaultPos;
  private Soil soil;
  private Soil[] soils;

  public void Show(Soil _soil, Soil[] _soils) {
    soil = _soil;
    soils = _soils;

    gameObject.SetActive(true);

    // Pins the panel to the plot's screen position; Update repeats this every frame so the panel
    // follows the camera.
    transform.position = Camera.main.WorldToScreenPoint(soil.transform.position);

    frame.SetActive(false);

    // Stage 0 is an empty plot and stage 1 a ripe one; any other value is treated as still
    // growing.
    if (soil.GrowStage() == 0 || soil.GrowStage() == 1) {
      bg.SetActive(true);

      // Seed buttons show only on an empty plot, and each one is usable only while the player owns
      // at least one "seed"+name item. Its lock overlay shows the opposite state. Awake has
      // already renamed these objects, so one first named "corn:10:5" looks up "seedcorn".
      foreach(GameObject go in plants) {
        go.SetActive(soil.GrowStage() == 0);
        if (go.GetComponent<Button>() != null) {
          go.GetComponent<Button>().enabled = GameUI.instance.GetItemCount("seed" + go.name) > 0;
        }
        if (go.transform.Find("lock") != null) {
          go.GetComponent<Image>().enabled = GameUI.instance.GetItemCount("seed" + go.name) > 0;
        }
        if (go.transform.Find("lock") != null ) {
          go.transform.Find("lock").GetComponent<Image>().enabled = GameUI.instance.GetItemCount("seed" + go.name) <= 0;
        }
      }

      sickle.SetActive(soil.GrowStage() == 1);

      plantHintArrow.SetActive(PlayerPrefs.GetInt("plantinghint") == 0);
    }
    else {
      ShowProgressInfo();
    }
  }

  public void ShowFertlizerBank() {
    GameUI.instance.bankFertilizer.Show();
    RemovePlantingTool();
    frame.SetActive(false);
    LevelManager.instance.clickDelay = 0.5f;
  }

  public void StartPlanting(PlantButton btn) {
    plantingTool = btn;
    defaultPos = plantingTool.transform.localPosition;
    frame.SetActive(false);
    bg.SetActive(false);

    // Reparenting to bg's parent keeps the tool visible after bg is hidden.
    plantingTool.transform.SetParent(bg.transform.parent);
    soil.Select(false);

    if (plantingTool.name == "fertilizer") {
      hintArrow.SetActive(false);
      // Using a tool once switches its hint arrow off for good by storing the flag.
      PlayerPrefs.SetInt("fertilizerhint", 1);
    }
    else {
      plantHintArrow.SetActive(false);
      PlayerPrefs.SetInt("plantinghint", 1);
    }
  }

  public void ShowInfo(PlantButton btn) {
    remainTime.gameObject.SetActive(false);
    fertilizer.SetActive(false);
    // Places the info card 200 units above the pressed button.
    frame.transform.position = btn.transform.position + Vector3.up * 200;
    title.text = LocalizedString.Localize(btn.title);
    price.text = btn.price.ToString();
    time.gameObject.SetActive(true);
    price.gameObject.SetActive(true);
    time.text = btn.time.ToString() + " " + LocalizedString.Localize("min");
    frame.SetActive(true);
  }

  public void ShowProgressInfo() {
    plantingTool = null;
    bg.SetActive(false);
    remainTime.gameObject.SetActive(true);
    fertilizer.SetActive(true);

    // The "add more" prompt appears only when the player owns no fertilizer.
    addMore.SetActive(GameUI.instance.GetItemCount("fertilizer") <= 0);

    price.gameObject.SetActive(false);

    frame.transform.localPosition = Vector3.up * 300;
    title.text = LocalizedString.Localize(soil.GetName());
    time.text = "";
    frame.SetActive(true);

    hintArrow.SetActive(PlayerPrefs.GetInt("fertilizerhint") == 0);
  }

  private void Awake() {
    frame.SetActive(false);

    foreach(GameObject go in plants) {
      // Object names of the form "name:price:minutes" become seed buttons. For example,
      // "corn:10:5" gives a button named "corn" that costs 10 coins and grows for 5. Setting the
      // component's name also renames the GameObject. Names with any other number of parts get no
      // button here.
      string[] parts = go.name.Split(new string[] { ":"}, System.StringSplitOptions.RemoveEmptyEntries);
      if (parts.Length == 3) {
        PlantButton button = go.AddComponent<PlantButton>();
        button.name = parts[0];
        button.price = int.Parse(parts[1]);
        button.title = parts[0];
        button.time = int.Parse(parts[2]);
        button.instance = this;
      }
    }

    // The sickle and fertilizer buttons keep price 0 and time 0. The fertilizer tool is recognised
    // later by its object name "fertilizer".
    PlantButton pb = sickle.AddComponent<PlantButton>();
    pb.instance = this;

    //fertilizer button
    pb = fertilizer.AddComponent<PlantButton>();
    pb.instance = this;
  }

  public void RemovePlantingTool() {
    if (plantingTool == null) {
      return;
    }

    // Seed buttons and the sickle go back under bg, and the fertilizer tool goes back under the
    // frame card.
    if (plantingTool.name != "fertilizer") {
      plantingTool.transform.SetParent(bg.transform);
    }
    else {
      plantingTool.transform.SetParent(frame.transform);
    }

    plantingTool.transform.localPosition = defaultPos;
    bg.SetActive(true);

    plantingTool = null;
    gameObject.SetActive(false);
  }

  private void Update() {
    if (soil == null) {
      if (plantingTool != null) {
        RemovePlantingTool();
        frame.SetActive(false);
        gameObject.SetActive(false);
      }
      return;
    }

    transform.position = Camera.main.WorldToScreenPoint(soil.transform.position);

    // When the pointer is released, any drag ends. With no drag, the countdown refreshes while the
    // progress card is up, and the card is hidden while the seed view shows.
    if (!Input.GetMouseButton(0)) {
      if (plantingTool != null) {
        RemovePlantingTool();
        frame.SetActive(false);
      }
      else {
        if (!bg.gameObject.activeSelf) {
          // Only the Minutes and Seconds parts are shown. For example, 125 s reads as
          // "2"+minshort+" 5"+secshort, and under a minute only the seconds appear.
          int m = soil.GetRemainingTimeSpan().Minutes;
          int s = soil.GetRemainingTimeSpan().Seconds;
          if (m > 0) {
            remainTime.text = m.ToString() + LocalizedString.Localize("minshort") + " " + s.ToString() + LocalizedString.Localize("secshort");
          }
          else {
            remainTime.text = s.ToString() + LocalizedString.Localize("secshort");
          }
        }
        else {
          frame.SetActive(false);
        } 
      }
    }
    else {
      if (plantingTool != null) {
        plantingTool.transform.position = Input.mousePosition;

        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // This runs every frame the pointer is held. Sweeping the tool across several plots
        // therefore applies it to each plot the ray hits within 100 units.
        foreach(Soil s in soils) {
          if (s.collider.Raycast(ray, out hit, 100)) {
            float growStage = s.GrowStage();

            // A priced seed goes only onto an empty plot, and only if the CloudOnce coin balance
            // covers the price. The coin deduction is shown from the plot's screen position.
            if (plantingTool.price > 0 && growStage == 0) {
              if (plantingTool.price <= CloudOnce.CloudVariables.Coins) {
                GameUI.instance.DepleteCoins(plantingTool.price, Camera.main.WorldToScreenPoint(s.transform.position));
                s.Grow(plantingTool.name, plantingTool.time);
              }
              else {
                // With too few coins, a message appears and the drag is cancelled.
                GameUI.instance.ShowMessageBox(LocalizedString.Localize("playgametoearnmore"), () => {
                });
                RemovePlantingTool();
                frame.SetActive(false);
                LevelManager.instance.clickDelay = 0.5f;
                break;
              }
            }
            else if (plantingTool.name == "fertilizer" && growStage > 0 && growStage < 1 && GameUI.instance.GetItemCount("fertilizer") > 0) {
              s.Fertilize();
              GameUI.instance.RemoveItem("fertilizer", 1);

              if (GameUI.instance.GetItemCount("fertilizer") <= 0) {
                RemovePlantingTool();
                frame.SetActive(false);
                LevelManager.instance.clickDelay = 0.5f;
                break;
              }
            }
            else if (growStage == 1 && plantingTool.price == 0) {
              s.Grow(plantingTool.name, plantingTool.time);
            }
          }
        }
      }
    }
  }
}
