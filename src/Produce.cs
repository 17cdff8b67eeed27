/*
 * Builds the production screen for one production site. Show lists the site's products, hiding
 * quest goods unless a current task needs them, selects the first product and fills the recipe row
 * through PopulateRecipe. Clicking another product selects that one instead. Ingredients the
 * player already owns get a ProduceButton, whose drag calls ProduceNow; missing ones offer a jump
 * to a hint. Update rebuilds the queue slots from the site about once a second. ProduceNow,
 * speed-up and collect clicks shorten that timer so the slots refresh almost at once.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// One recipe of a site, filled from serialized data. Each recipe entry reads "id:count", or just
/// "id" for a count of 1.
/// </summary>
[System.Serializable]
public class Product {
  public int time;
  public int speedupPrice;
  public string[] recipe;
  public string result;
}

/// <summary>
/// A snapshot of one queue slot as returned by the site; Update reads it to draw that slot.
/// </summary>
public class ProductProductionState {
  public string name;
  public bool producing;
  public bool complete;
  public System.TimeSpan remainingTime;
  public int speedupPrice;
}

public class Produce : MonoBehaviour {
  public UnityEngine.UI.Button bg;
  public Transform slots;
  public Transform recipe;
  public Transform products;
  public GameObject slot;
  public GameObject item;
  public List<GameObject> avatars;

  public Text title;
  public Button buyAll;

  private ProductionSite site;
  private Product currentProduct;
  /// <summary>
  /// Seconds until the slot row is rebuilt; a value of zero or below triggers a rebuild on the next
  /// Update.
  /// </summary>
  private float timeout;

  private void Start() {
    gameObject.SetActive(false);
    slot.SetActive(false);
    item.SetActive(false);
  }

  public void ProduceNow() {
    // Passes the product icon's position in the list to the site, then lets the slots redraw after
    // 0.1 s.
    site.Produce(currentProduct, products.Find(currentProduct.result).position);
    timeout = 0.1f;
  }

  public void Close(bool enable = true) {
    // The panel is deactivated only after the hide animation finishes. Passing false for enable
    // leaves the main UI container hidden.
    transform.GetComponentInChildren<UIAnimation>().Hide(() => {
      gameObject.SetActive(false);
      LevelManager.ClickDelay();

      if (enable) {
        GameUI.instance.uiContainer.SetActive(true);
      }
    });
  }

  public void Show(ProductionSite _site) {
    // Only the avatar whose object name equals the site's avatar string is shown.
    foreach(GameObject go in avatars) {
      go.SetActive(_site.avatar == go.name);
    }

    gameObject.SetActive(true);
    transform.GetComponentInChildren<UIAnimation>().Show();
    buyAll.gameObject.SetActive(false);
    GameUI.instance.uiContainer.SetActive(false);

    // Show runs again for each site, so old listeners are cleared first; otherwise Close handlers
    // would pile up.
    bg.onClick.RemoveAllListeners();
    bg.onClick.AddListener(() => {
      Close();
    });

    timeout = 0.0f;

    site = _site;

    foreach(Transform t in slots) {
      Destroy(t.gameObject);
    }

    foreach(Transform t in products) {
      Destroy(t.gameObject);
    }

    Image firstImage = null;
    List<GameObject> infos = new List<GameObject>();

    foreach(Product p in site.products) {
      // A quest product appears only while some current task lists it in its requirements. Task
      // ids that are missing from Data.tasks are skipped.
      if (GameUI.instance.GetLootInfo(p.result).quest) {
        bool activeTask = false;
        foreach(string taskId in GameUI.instance.gameData.currentTasks) {
          DataTypes.Tasks task = Data.tasks.ContainsKey(taskId) ? Data.tasks[taskId] : null;
          if (task != null) {
            if (task.requiements.Contains(p.result)) {
              activeTask = true;
              break;
            }
          }
        }

        if (!activeTask) {
          continue;
        }
      }

      GameObject go = Instantiate(item);
      go.SetActive(true);
      go.transform.SetParent(products);
      go.transform.localScale = Vector3.one;
      go.transform.localPosition = Vector3.zero;
      Sprite sprite = GameUI.instance.GetLootSprite(p.result);
      Image image = go.transform.Find("icon").GetComponent<Image>();
      image.sprite = sprite;
      // Scales the icon to keep the sprite's aspect ratio. A 200×100 sprite gets (1, 0.5), and a
      // 100×200 one gets (0.5, 1).
      if (sprite.rect.width > sprite.rect.height) {
        image.transform.localScale = new Vector2(1, sprite.rect.height / sprite.rect.width);
      }
      else {
        image.transform.localScale = new Vector2(sprite.rect.width / sprite.rect.height, 1);
      }
      go.transform.Find("count").gameObject.SetActive(false);
      go.transform.Find("find").gameObject.SetActive(false);
      go.transform.Find("arrow").gameObject.SetActive(false);

      GameObject info = go.transform.Find("info").gameObject;

      info.transform.Find("count").GetComponent<UpdateItemCount>().id = p.result;
      info.transform.Find("name").GetComponent<Text>().text = LocalizedString.Localize(p.result);

      infos.Add(info);

      // The first product listed starts selected; the others have their highlight image and info
      // panel turned off.
      if (firstImage == null) {
        firstImage = image;
        PopulateRecipe(p);
        currentProduct = p;
      }
      else {
        go.GetComponent<Image>().enabled = false;
        info.SetActive(false);
      }

      go.name = p.result;
      // Each product becomes a button. A click clears every highlight, shows only this product's
      // info panel, and makes it the current product with its recipe.
      go.AddComponent<Button>().onClick.AddListener(() => {
        foreach(Transform i in products) {
          i.GetComponent<Image>().enabled = false;
        }

        go.GetComponent<Image>().enabled = true;

        foreach(GameObject infopanel in infos) {
          infopanel.SetActive(infopanel == info);
        }

        PopulateRecipe(p);
        currentProduct = p;
      });
    }

    title.text = LocalizedString.Localize(site.guid.guid);
  }

  private void PopulateRecipe(Product product) {
    foreach(Transform t in recipe) {
      Destroy(t.gameObject);
    }

    // Each ingredient gets a copy of the item template, and its count label is linked to
    // UpdateItemCount with the amount needed.
    foreach(string ingredient in product.recipe) {
      string[] parts = ingredient.Split(new string[] {":"}, System.StringSplitOptions.RemoveEmptyEntries);
      GameObject go = Instantiate(item);
      go.SetActive(true);
      go.transform.SetParent(recipe);
      go.transform.localScale = Vector3.one;
      go.transform.localPosition = Vector3.zero;
      Sprite sprite = GameUI.instance.GetLootSprite(parts[0]);
      Image image = go.transform.Find("icon").GetComponent<Image>();
      image.sprite = sprite;
      if (sprite.rect.width > sprite.rect.height) {
        image.transform.localScale = new Vector2(1, sprite.rect.height / sprite.rect.width);
      }
      else {
        image.transform.localScale = new Vector2(sprite.rect.width / sprite.rect.height, 1);
      }

      // An entry "wood:3" needs 3, and a bare "wood" needs 1. Owning at least that many makes the
      // ingredient draggable to start production.
      int needCount = parts.Length >= 2 ? int.Parse(parts[1]) : 1;
      int currentCount = GameUI.instance.GetItemCount(parts[0]);

      Text countText = go.transform.Find("count").GetComponent<Text>();
      countText.text = "";
      countText.GetComponent<UpdateItemCount>().id = parts[0];
      countText.GetComponent<UpdateItemCount>().needCount = needCount;
      go.transform.Find("find").gameObject.SetActive(needCount > currentCount);
      go.transform.Find("info").gameObject.SetActive(false);

      if (needCount <= currentCount) {
        ProduceButton pb = go.AddComponent<ProduceButton>();
        pb.arrow = go.transform.Find("arrow").gameObject;
        pb.arrow.SetActive(false);
        pb.instance = this;
      }
      else {
        go.transform.Find("arrow").gameObject.SetActive(false);
        // A missing ingredient becomes a button. Clicking it hides the panel without the animation
        // and restores the main UI. When a LevelManager exists, it is asked for a hint about that
        // ingredient at the site.
        go.AddComponent<Button>().onClick.AddListener(() => {
          GameUI.instance.uiContainer.SetActive(true);
          gameObject.SetActive(false);
          if (LevelManager.instance != null) {
            LevelManager.instance.clickDelay = 0.5f;
            LevelManager.instance.ShowHint(site.transform.position, parts[0]);
          }
        });
      }
    }
  }

  private void Update() {

    if (Input.GetKeyDown(KeyCode.Escape)) {
      Close();
    }

    timeout -= Time.deltaTime;

    if (timeout <= 0) {
      foreach(Transform t in slots) {
        Destroy(t.gameObject);
      }

      // Slots are rebuilt from the site on each refresh; the first slot is full size and later
      // ones are 80%.
      for(int i = 0; i < site.GetCurrentSlots(); i++) {
        ProductProductionState state = site.GetProductState(i);        
        GameObject go = Instantiate(slot);
        go.SetActive(true);
        go.transform.SetParent(slots);
        go.transform.localScale = Vector3.one * (i > 0 ? 0.8f : 1);
        go.transform.localPosition = Vector3.zero;

        if (state != null) {
          Sprite sprite = GameUI.instance.GetLootSprite(state.name);
          Image image = go.transform.Find("icon").GetComponent<Image>();
          image.sprite = sprite;

          // Shrinks the template's scale along the sprite's narrower side; for example, a 50×100
          // sprite halves the x scale.
          if (sprite.rect.width < sprite.rect.height) {
            image.transform.localScale = new Vector2(image.transform.localScale.x * sprite.rect.width / sprite.rect.height, image.transform.localScale.y);
          }
          else {
            image.transform.localScale = new Vector2(image.transform.localScale.x, image.transform.localScale.y * sprite.rect.height / sprite.rect.width);
          }

          go.transform.Find("time").gameObject.SetActive(state.producing && !state.complete);
          // Ninety seconds remaining reads as "1"+minshort+" 30"+secshort; under a minute, only
          // the seconds show.
          go.transform.Find("time").GetComponent<Text>().text = state.remainingTime.Minutes > 0 ? state.remainingTime.Minutes.ToString() + LocalizedString.Localize("minshort") + " " + state.remainingTime.Seconds.ToString() + LocalizedString.Localize("secshort") : state.remainingTime.Seconds.ToString() + LocalizedString.Localize("secshort");
          // Speed-up is offered only on the first slot, and only while it is producing and
          // unfinished. Its price comes from the slot state.
          go.transform.Find("finish").gameObject.SetActive(i == 0 && !state.complete && state.producing);
          go.transform.Find("complete").gameObject.SetActive(state.complete);
          go.transform.Find("finish/count").GetComponent<Text>().text = state.speedupPrice.ToString();

          // Copies the loop index so each click handler keeps its own slot number.
          int slotIndex = i;

          go.transform.Find("finish").GetComponent<Button>().onClick.AddListener(() => {
            // If SpeedUp returns false, the panel closes with the main UI left hidden and the
            // earn-more message is shown.
            if (!site.SpeedUp(slotIndex)) {
              Close(false);
              GameUI.instance.ShowMessageBox(LocalizedString.Localize("playgametoearnmore"), () => {
              });
            }
            timeout = 0.0f;
          });

          // Finished slots become buttons that collect the product through Take.
          if (state.complete) {
            go.AddComponent<Button>().onClick.AddListener(() => {
              site.Take(slotIndex);
              timeout = 0.0f;
            });
          }
        }
        else {
          // An empty slot hides its icon, timer, speed-up and complete markers.
          go.transform.Find("complete").gameObject.SetActive(false);
          go.transform.Find("time").gameObject.SetActive(false);
          go.transform.Find("finish").gameObject.SetActive(false);
          go.transform.Find("icon").gameObject.SetActive(false);
        }
      }
      // The next rebuild comes one second later, which keeps the countdown text current.
      timeout = 1;
    }
  }
}
