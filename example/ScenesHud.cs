// The loading scene: the persistent loading screen and the whole in-game HUD (GameUI) with its
// panels, templates, talk frames, hero pointers and loot templates.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// One full-screen picture per name, in this order, becomes Loading.levels.
    /// </summary>
    static readonly string[] levelPictures = { "camp", "level1", "level2", "level3", "battle", "intro" };
    /// <summary>
    /// One off-screen pointer per hero, in this order, becomes GameUI.pointers.
    /// </summary>
    static readonly string[] heroes = { "dwarf", "girl", "mage", "elf", "fairy", "vendor" };
    /// <summary>
    /// Loot templates for these ids get type 4; every other id gets 0.
    /// </summary>
    static readonly string[] campItems = { "wagon", "campfire", "cauldron" };
    // Goods made only for a task; the production panel lists them while a task needs them.
    static readonly string[] questItems = { "potionofteleportation", "cannonball" };
    // Item ids the code names beyond those the data sheets list.
    static readonly string[] codeItems = { "coin", "crystal", "star", "energy", "berry", "meat", "mushroom", "bomb",
        "fertilizer", "wagon", "campfire", "cauldron", "cactusflower", "rope", "flax", "potato", "mandragora", "seedflax",
        "seedpotato", "seedmandragora", "potionofteleportation", "water", "wood", "grass", "mashedpotato", "cloth", "stone",
        "nails", "hook", "quartz", "metal", "stonedust", "sawdust", "cannonball", "phoenixfeather" };
    // Plant buttons: crop:price:minutes.
    static readonly string[] crops = { "flax:10:1", "potato:20:2", "mandragora:30:3" };
    /// <summary>
    /// Each string names one chest of the Adventurer panel, and the panel's chests and fills follow
    /// this order.
    /// </summary>
    static readonly string[] adventurerChests = { "coin:50,star:10", "coin:100,fertilizer:1", "coin:150,star:30", "crystal:5,bomb:1" };
    /// <summary>
    /// Each string names one gift button of the DailyBonus panel, in this order.
    /// </summary>
    static readonly string[] dailyGifts = { "coin:100", "coin:200,fertilizer:1", "crystal:2", "coin:300,bomb:1", "crystal:5,fertilizer:2" };

    public static void BuildLoading()
    {
        Camera();
        var l = Obj("Loading", null, 960, 540, 1920, 1080);
        l.AddComponent<Image>();
        var loading = l.AddComponent<Loading>();
        var pics = new List<GameObject>();
        foreach (string s in levelPictures)
        {
            var p = Obj(s, l.transform, 960, 600, 800, 450);
            p.AddComponent<Image>().sprite = Art(800, 450);
            pics.Add(p);
        }
        loading.levels = pics.ToArray();
        // progress is placed here as an 800 by 40 bar near the bottom; Fill then makes the other
        // unset UI fields of Loading.
        Put<Image>(loading, "progress", l.transform, 960, 200, 800, 40);
        Fill(loading);
        // The HUD is built in the same call, right after the loading screen.
        BuildHud();
    }

    static List<string> Avatars()
    {
        // Distinct avatars of the dialog rows, in order of first use. The talk frames and the
        // Produce panel's avatars both use this order.
        var list = new List<string>();
        foreach (DataTypes.Dialog d in Data.dialog) if (!list.Contains(d.avatar)) list.Add(d.avatar);
        return list;
    }

    static void Add(HashSet<string> ids, string list)
    {
        // Adds the id before the first colon of each comma-separated pair: "coin:50,star:10" adds
        // coin and star. A null list counts as empty, empty entries are dropped, and an entry
        // without a colon is added whole.
        foreach (string pair in (list ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            ids.Add(pair.Split(':')[0]);
    }

    // Every item id the data sheets and dialog scripts use, and those the code names.
    static IEnumerable<string> ItemIds()
    {
        // A HashSet starts from the code's ids, so an id named in several places yields one
        // template.
        var ids = new HashSet<string>(codeItems);
        // Both what a task requires and what it rewards count.
        foreach (DataTypes.Tasks t in Data.tasks) { Add(ids, t.requiements); Add(ids, t.reward); }
        foreach (DataTypes.Bank b in Data.bank) Add(ids, b.loot);
        foreach (DataTypes.Dialog d in Data.dialog)
            foreach (string cmd in d.script.Split(','))
                if (cmd.StartsWith("add:")) ids.Add(cmd.Split(':')[1]);
        // A flag the bomb button reads, not an item: without a template it stays out of the inventory.
        ids.Remove("canusebomb");
        return ids;
    }

    static GameObject Child(string name, Transform parent, float dx = 0, float dy = 0, bool image = true)
    {
        // dx and dy are offsets from the parent's own point, in screen points; a child is 60 by 40
        // and has an Image unless image is false.
        var go = Obj(name, parent, parent.position.x + dx, parent.position.y + dy, 60, 40);
        if (image) go.AddComponent<Image>();
        return go;
    }

    static Text ChildText(string name, Transform parent, float dx = 0, float dy = 0)
    {
        // A text child carries no Image.
        return Child(name, parent, dx, dy, false).AddComponent<Text>();
    }

    // A template: an icon and a count under it.
    static GameObject IconCount(string name, Transform parent)
    {
        var go = Child(name, parent);
        Child("icon", go.transform);
        // The count sits 30 below the icon.
        ChildText("count", go.transform, 0, -30);
        return go;
    }

    static void BuildHud()
    {
        // A zero-size root at the origin; its children carry their own screen points.
        var root = Obj("GameUI", null, 0, 0, 0, 0);
        root.AddComponent<GraphicRaycaster>();
        var ui = root.AddComponent<GameUI>();
        var hud = root.transform;

        // Buttons along the bottom edge, currencies along the top: the middle of the screen stays free.
        var bar = ui.uiContainer = Obj("UI", hud, 0, 0, 0, 0);
        string[] bottom = { "tasks", "chest", "energyBank", "splendidButton", "build", "bomb", "inventory", "camp", "play" };
        // Nine buttons 150 apart along y 60: tasks at x 100, chest 250, splendidButton 550, bomb
        // 850, inventory 1000, play 1300. Each is stored in the GameUI field of the same name.
        for (int i = 0; i < bottom.Length; i++) Put<Button>(ui, bottom[i], bar.transform, 100 + i * 150, 60);
        Put<Button>(ui, "inventorybig", bar.transform, 1500, 60);
        Put<Button>(ui, "settings", bar.transform, 1840, 60);
        Put<Button>(ui, "zoomin", bar.transform, 1860, 400, 80, 80);
        Put<Button>(ui, "zoomout", bar.transform, 1860, 300, 80, 80);
        // The chest's fill and active marker use its x of 250, so they line up under and above it.
        Put<Image>(ui, "chestFill", ui.chest.transform, 250, 20, 120, 20);
        Put<Image>(ui, "chestActive", ui.chest.transform, 250, 100, 40, 40);
        Put<Text>(ui, "splendidRemainingTime", ui.splendidButton.transform, 550, 20);
        // The newTask badge has a CanvasGroup and an Image; completeTask occupies the same spot on
        // the tasks button.
        Put<GameObject>(ui, "newTask", ui.tasks.transform, 170, 120, 40, 40).AddComponent<CanvasGroup>();
        ui.newTask.AddComponent<Image>();
        Put<GameObject>(ui, "completeTask", ui.tasks.transform, 170, 120, 40, 40).AddComponent<Image>();
        Put<GameObject>(ui, "newItem", ui.inventory.transform, 1280, 120, 40, 40).AddComponent<Image>();
        Put<GameObject>(ui, "addBomb", ui.bomb.transform, 850, 100, 40, 40).AddComponent<Image>();
        Put<GameObject>(ui, "bombCountFrame", ui.bomb.transform, 850, 100, 40, 40);
        // The bomb count text sits inside its frame, both over the bomb button at x 850.
        Put<Text>(ui, "bombCount", ui.bombCountFrame.transform, 850, 100, 40, 40);

        var cur = ui.uiCurrency = Obj("Currency", hud, 0, 0, 0, 0);
        // Currencies run along y 1030, near the top of the 1080 layout. Each add button has its
        // value text 30 to its right.
        Put<Button>(ui, "addEnergy", cur.transform, 200, 1030);
        // The icon is made with Child, not Put, so it belongs to no GameUI field.
        Child("energy_icon", ui.addEnergy.transform, -50);
        Put<Text>(ui, "energy", ui.addEnergy.transform, 230, 1030);
        Put<Image>(ui, "energyFill", ui.addEnergy.transform, 200, 990, 200, 20);
        Put<Button>(ui, "addCoins", cur.transform, 500, 1030);
        Put<Text>(ui, "coins", ui.addCoins.transform, 530, 1030);
        Put<Button>(ui, "addCrystals", cur.transform, 800, 1030);
        Put<Text>(ui, "crystals", ui.addCrystals.transform, 830, 1030);
        Put<Button>(ui, "addLvl", cur.transform, 1100, 1030);
        Child("star", ui.addLvl.transform, -50);
        Put<Text>(ui, "lvl", ui.addLvl.transform, 1100, 1030);
        Put<Text>(ui, "exp", ui.addLvl.transform, 1200, 1030);
        Put<Image>(ui, "expFill", ui.addLvl.transform, 1150, 990, 200, 20);
        // A 300 by 150 frame under the energy row holds the restore button, its count and its
        // timer.
        Put<GameObject>(ui, "restoreEnergyInfo", cur.transform, 200, 900, 300, 150);
        Put<Button>(ui, "restoreEnergy", ui.restoreEnergyInfo.transform, 200, 880);
        Put<Text>(ui, "restoreEnergyCount", ui.restoreEnergyInfo.transform, 260, 880);
        Put<Text>(ui, "restoreEnergyTime", ui.restoreEnergyInfo.transform, 200, 940);
        // A frame under the level star holds the next-level info text.
        Put<GameObject>(ui, "nextLvlFrame", cur.transform, 1100, 900, 300, 150);
        Put<Text>(ui, "nextLvlInfo", ui.nextLvlFrame.transform, 1100, 900, 300, 100);

        // Dialogs: a frame per avatar with its text, and the continue button.
        var talk = ui.talkObject = Obj("talk", hud, 960, 200, 0, 0);
        // One frame per dialog avatar, named after it, all at the same spot, each with a
        // CanvasGroup, a UIAnimation and a text child.
        ui.talk = new List<GameObject>();
        foreach (string a in Avatars())
        {
            var f = Obj(a, talk.transform, 960, 200, 1200, 200);
            f.AddComponent<Image>();
            f.AddComponent<CanvasGroup>();
            f.AddComponent<UIAnimation>();
            Obj("text", f.transform, 960, 200, 1000, 150).AddComponent<Text>();
            ui.talk.Add(f);
        }
        // The continue button sits to the right of the frames, shared by all avatars.
        Put<Button>(ui, "continueButton", talk.transform, 1700, 150);

        // Pointers at heroes off screen.
        var pointers = new List<GameObject>();
        foreach (string h in heroes)
        {
            // Each pointer is named after its hero and holds an "arrow" button of the same size.
            var p = Obj(h, hud, 960, 540, 80, 80);
            Btn("arrow", p.transform, 960, 540, 80, 80);
            pointers.Add(p);
        }
        ui.pointers = pointers.ToArray();

        // Loot templates, one per item id; camp objects (type 4) go to the inventory.
        ui.loot = Obj("loot", hud, 960, 540, 0, 0);
        foreach (string id in ItemIds())
        {
            // Each template is named after its item id and is 64 by 64 with a sprite. For example,
            // "wagon" gets type 4 and quest false, and "cannonball" gets type 0 and quest true.
            var t = Obj(id, ui.loot.transform, 960, 540, 64, 64);
            t.AddComponent<Image>().sprite = Art();
            var lt = t.AddComponent<LootType>();
            lt.type = System.Array.IndexOf(campItems, id) >= 0 ? 4 : 0;
            lt.quest = System.Array.IndexOf(questItems, id) >= 0;
        }

        // The price label carries a coin icon 40 to its left.
        var label = Put<Text>(ui, "priceLabel", hud, 960, 540, 100, 40);
        Child("coin", label.transform, -40);
        Put<GameObject>(ui, "hintArrow", hud, 960, 540, 60, 60).AddComponent<Image>().sprite = Art();
        Put<Image>(ui, "arrowup", hud, 960, 540, 60, 60);
        // The move tool's bar: a 640 by 140 blocker spanning x 640 to 1280, with cancel, box and
        // accept 200 apart inside it at y 160.
        ui.move = Obj("move", hud, 960, 540, 0, 0);
        Put<GameObject>(ui, "moveToolBlocker", ui.move.transform, 960, 160, 640, 140).AddComponent<Image>();
        Put<Button>(ui, "cancel", ui.move.transform, 760, 160);
        Put<Button>(ui, "box", ui.move.transform, 960, 160);
        Put<Button>(ui, "accept", ui.move.transform, 1160, 160);
        var tip = Put<GameObject>(ui, "treasuresTooltip", hud, 960, 700, 200, 60).transform;
        // raycastTarget false keeps the tooltip's icons and time text from catching clicks.
        foreach (var part in new[] { "timericon", "chest" })
            Obj(part, tip, 900, 700, 40, 40).AddComponent<Image>().raycastTarget = false;
        Obj("time", tip, 980, 700, 100, 40).AddComponent<Text>().raycastTarget = false;
        Put<InputField>(ui, "console", hud, 960, 1000, 800, 50);

        // The energy usage label is clickable, with its own Image and Button; Fill then adds its
        // unset UI fields.
        var eu = ui.energyUsage = Obj("energyUsage", hud, 960, 540, 100, 60).AddComponent<EnergyUsageLabel>();
        eu.gameObject.AddComponent<Image>();
        eu.gameObject.AddComponent<Button>();
        Fill(eu);

        ui.progressLabel = Obj("progressLabel", hud, 960, 540, 200, 30).AddComponent<Progress>();
        Fill(ui.progressLabel);

        // A prefab is kept under an inactive holder: clones are active, the template never runs.
        var prefabs = Obj("prefabs", hud, 0, 0, 0, 0);
        prefabs.SetActive(false);
        // The bomb is a world object, not a UI object: it is made with new GameObject rather than
        // Obj, so it gets no RectTransform. It has a collider, a sprite renderer and a
        // MoveableObject.
        var bomb = new GameObject("bomb");
        bomb.transform.SetParent(prefabs.transform);
        bomb.AddComponent<BoxCollider>();
        bomb.AddComponent<SpriteRenderer>();
        bomb.AddComponent<MoveableObject>();
        ui.bombTemplate = bomb.AddComponent<Bomb>();
        // The timer text, the range marker and the effect are created at the root and then
        // parented to the bomb, so clones carry them.
        ui.bombTemplate.textMesh = new GameObject("time").AddComponent<TextMesh>();
        ui.bombTemplate.textMesh.transform.SetParent(bomb.transform);
        ui.bombTemplate.range = new GameObject("range");
        ui.bombTemplate.range.transform.SetParent(bomb.transform);
        ui.bombTemplate.fx = new GameObject("fx");
        ui.bombTemplate.fx.transform.SetParent(bomb.transform);

        // The HUD gets its own message box and options panels, separate from the menu scene's.
        ui.messageBox = MessageBoxPanel(hud);
        ui.options = OptionsPanel(hud);
        TaskPanel(ui, hud);
        TaskListPanel(ui, hud);
        PlantPanel(ui, hud);
        ProducePanel(ui, hud);
        TreasuresPanel(ui, hud);
        BankPanels(ui, hud);
        var inv = ui.inventoryWindow = Panel<Inventory>("Inventory", hud);
        // The inventory's item template keeps a reference back to its Inventory, and holds an icon
        // with a count 40 below it.
        var item = inv.item = Obj("item", inv.transform, 960, 540, 100, 100).AddComponent<InventoryButton>();
        item.gameObject.AddComponent<Image>();
        item.instance = inv;
        Child("icon", item.transform);
        ChildText("count", item.transform, 0, -40);
        Fill(inv);
        LevelUpPanel(ui, hud);
        AdventurerPanel(ui, hud);
        DailyBonusPanel(ui, hud);
        ui.splendid = Panel<Splendid>("Splendid", hud);
        // The special offer's bank slots are built as children of the Splendid panel; the returned
        // list is not stored.
        Slots("mosplendid", ui.splendid.transform);
        Fill(ui.splendid);
        // The Inspector is the one HUD panel built without UIAnimation.
        ui.inspector = Panel<Inspector>("Inspector", hud, false);
        Fill(ui.inspector);
    }

    static void TaskPanel(GameUI ui, Transform hud)
    {
        var t = ui.task = Panel<Task>("Task", hud);
        var slot = t.slot = Obj("slot", t.transform, 960, 540, 200, 200).AddComponent<TaskSlot>();
        // The slot's icon is a 64 by 64 button placed before Fill(slot). Fill(t) runs last, so the
        // slot set above is kept.
        Put<Button>(slot, "icon", slot.transform, 960, 560, 64, 64);
        Fill(slot);
        Fill(t);
    }

    static void TaskListPanel(GameUI ui, Transform hud)
    {
        var tl = ui.taskList = Panel<TaskList>("TaskList", hud);
        var slot = tl.slot = Obj("slot", tl.transform, 960, 540, 800, 120).AddComponent<TaskListSlot>();
        var chars = new List<GameObject>();
        var avatars = new HashSet<string>();
        var types = new HashSet<string>();
        // Distinct task avatars and task types; each set gives one child of the slot.
        foreach (DataTypes.Tasks task in Data.tasks) { avatars.Add(task.avatar); types.Add(task.type); }
        // Avatar pictures sit 350 left of the slot, and type icons 350 right.
        foreach (string a in avatars) chars.Add(Child(a, slot.transform, -350));
        slot.characters = chars.ToArray();
        var icons = new List<Image>();
        foreach (string ty in types) icons.Add(Child(ty, slot.transform, 350).GetComponent<Image>());
        slot.completeIcon = icons.ToArray();
        // rewardLabel keeps only the template's transform, with its icon and count children.
        slot.rewardLabel = IconCount("rewardLabel", slot.transform).transform;
        Put<Button>(slot, "complete", slot.transform, 1250, 540);
        Fill(slot);
        Fill(tl);
    }

    static void PlantPanel(GameUI ui, Transform hud)
    {
        // The plant panel's root is a 10 by 10 object with no Image; its 500 by 150 background
        // holds the crop buttons.
        var p = ui.plant = Obj("Plant", hud, 960, 540, 10, 10).AddComponent<Plant>();
        p.bg = Obj("bg", p.transform, 960, 540, 500, 150);
        var plants = new List<GameObject>();
        for (int i = 0; i < crops.Length; i++)
        {
            // Crops sit 150 apart at x 810, 960 and 1110, each named by its whole entry (such as
            // "flax:10:1") and holding a "lock" child.
            var go = Obj(crops[i], p.bg.transform, 810 + i * 150, 540, 100, 100);
            go.AddComponent<Image>();
            Child("lock", go.transform);
            plants.Add(go);
        }
        p.plants = plants.ToArray();
        Put<GameObject>(p, "sickle", p.bg.transform, 960, 400, 100, 100).AddComponent<Image>();
        p.frame = Obj("frame", p.transform, 960, 740, 400, 200);
        p.frame.AddComponent<Image>();
        Put<GameObject>(p, "fertilizer", p.frame.transform, 960, 700, 100, 100).AddComponent<Image>();
        // Automatic fields go under the frame and are placed around its point at (960, 740).
        Fill(p, p.frame.transform);
    }

    static GameObject ProduceItem(string name, Transform parent)
    {
        var item = Child(name, parent);
        Child("icon", item.transform);
        // Both counts carry UpdateItemCount: the one under the icon and the one in the info box.
        ChildText("count", item.transform, 0, -30).gameObject.AddComponent<UpdateItemCount>();
        Child("find", item.transform, 30);
        Child("arrow", item.transform, 60);
        // The info box sits 80 above the item, has no Image, and holds the count and a name 30
        // above it.
        var info = Child("info", item.transform, 0, 80, false);
        ChildText("count", info.transform).gameObject.AddComponent<UpdateItemCount>();
        ChildText("name", info.transform, 0, 30);
        return item;
    }

    static void ProducePanel(GameUI ui, Transform hud)
    {
        var p = ui.produce = Panel<Produce>("Produce", hud);
        p.item = ProduceItem("item", p.transform);
        var slot = p.slot = Child("slot", p.transform);
        Child("icon", slot.transform);
        ChildText("time", slot.transform, 0, -30);
        // The finish button sits 60 right of the slot and shows a count. A "complete" marker goes
        // 30 above the slot.
        var finish = Btn("finish", slot.transform, slot.transform.position.x + 60, slot.transform.position.y);
        ChildText("count", finish.transform);
        Child("complete", slot.transform, 0, 30);
        p.avatars = new List<GameObject>();
        // One avatar picture per dialog avatar, all 400 left of and 200 above the panel's centre.
        foreach (string a in Avatars()) p.avatars.Add(Child(a, p.transform, -400, 200));
        Fill(p);
    }

    static void TreasuresPanel(GameUI ui, Transform hud)
    {
        var t = ui.treasures = Panel<Treasures>("Treasures", hud);
        t.slot = Child("slot", t.transform);
        var icons = new List<GameObject>();
        // Eight tile templates, each with a sprite.
        for (int i = 0; i < 8; i++) { var go = Child("tile" + i, t.transform); go.GetComponent<Image>().sprite = Art(); icons.Add(go); }
        t.icons = icons.ToArray();
        // The inner Put runs first: "help" is made and stored, then "closeHelp" is placed inside
        // it at (1200, 800).
        Put<Button>(t, "closeHelp", Put<GameObject>(t, "help", t.transform, 960, 540).transform, 1200, 800);
        Fill(t);
    }

    /// <summary>
    /// Prefixes matched against the last dotted part of a bank row's id.
    /// </summary>
    static readonly string[] bankKinds = { "mocoins", "moenergy", "mobomb", "mofert", "mosplendid" };

    static Bank BankPanel(string name, Transform hud, int type, string kind)
    {
        // Bank panels are built without UIAnimation.
        var b = Panel<Bank>(name, hud, false);
        b.type = type;
        var slots = Slots(kind, b.transform);
        // The first four slots are basic and the rest are extra: 6 rows give 4 basic and 2 extra;
        // 3 rows give 3 and none, because GetRange(3, 0) is empty.
        int basic = System.Math.Min(4, slots.Count);
        b.basicSlots = slots.GetRange(0, basic).ToArray();
        b.extraSlots = slots.GetRange(basic, slots.Count - basic).ToArray();
        Fill(b);
        return b;
    }

    // A slot for each bank row of the kind (the listed prefix of its id after the last dot; null
    // for the crystal bank, every other bundle), named after the row: the bundle's rows and a coin
    // button that buys it. The special offer's kind goes to the Splendid panel.
    static List<BankSlot> Slots(string kind, Transform parent)
    {
        var slots = new List<BankSlot>();
        foreach (DataTypes.Bank row in Data.bank)
        {
            // The part after the last dot. An id without a dot gives LastIndexOf -1, so the whole
            // id is used.
            string id = row.id.Substring(row.id.LastIndexOf('.') + 1);
            // Array.Find returns the first prefix the id starts with, or null when none matches. A
            // null kind therefore collects exactly the rows that match no prefix.
            if (System.Array.Find(bankKinds, id.StartsWith) != kind) continue;
            // Each slot is named after the full row id, is 200 by 300, and has its count text 60
            // below with an icon 40 left of it.
            var s = Obj(row.id, parent, 960, 540, 200, 300).AddComponent<BankSlot>();
            s.tcount = ChildText("tcount", s.transform, 0, -60);
            Child("icon", s.tcount.transform, -40);
            Put<Button>(s, "coinButton", s.transform, 960, 420);
            Fill(s);
            slots.Add(s);
        }
        return slots;
    }

    static void BankPanels(GameUI ui, Transform hud)
    {
        // Only the coins bank gets type 1; the null kind makes the main bank hold every row that
        // matches no listed prefix.
        ui.bank = BankPanel("Bank", hud, 0, null);
        ui.bankCoins = BankPanel("BankCoins", hud, 1, "mocoins");
        ui.bankEnergy = BankPanel("BankEnergy", hud, 0, "moenergy");
        ui.bankBomb = BankPanel("BankBomb", hud, 0, "mobomb");
        ui.bankFertilizer = BankPanel("BankFertilizer", hud, 0, "mofert");
    }

    static void LevelUpPanel(GameUI ui, Transform hud)
    {
        var l = ui.levelUp = Panel<LevelUp>("LevelUp", hud);
        // The reward shows an icon and a count. The flare and the star share one point, and the
        // small star is animated but stored in no field.
        l.reward = IconCount("reward", l.transform);
        Put<GameObject>(l, "flare", l.transform, 960, 700, 200, 200).AddComponent<Image>();
        Put<GameObject>(l, "star", l.transform, 960, 700, 100, 100).AddComponent<Image>();
        Obj("smallstar", l.transform, 1060, 760, 50, 50).AddComponent<Image>().gameObject.AddComponent<StarAnimator>();
        Fill(l);
    }

    static void Chest(GameObject go)
    {
        // One child per chest state; each chest and each gift holds all four.
        foreach (string c in new[] { "open", "openfull", "empty", "closed" }) Child(c, go.transform);
    }

    static void AdventurerPanel(GameUI ui, Transform hud)
    {
        var a = ui.adventurer = Panel<Adventurer>("Adventurer", hud);
        var chests = new List<GameObject>();
        var fills = new List<Image>();
        for (int i = 0; i < adventurerChests.Length; i++)
        {
            // Chests sit 200 apart at x 660, 860, 1060 and 1260, each with a fill bar 120 below at
            // y 420.
            var c = Obj(adventurerChests[i], a.transform, 660 + i * 200, 540, 120, 120);
            c.AddComponent<Image>();
            Chest(c);
            chests.Add(c);
            fills.Add(Obj("fill" + i, a.transform, 660 + i * 200, 420, 150, 20).AddComponent<Image>());
        }
        a.chests = chests.ToArray();
        a.fill = fills.ToArray();
        a.reward = IconCount("reward", a.transform);
        // tooltip is made first as the inner argument, and its content transform is then placed
        // inside it.
        Put<Transform>(a, "content", Put<GameObject>(a, "tooltip", a.transform, 960, 300).transform, 960, 300);
        Fill(a);
    }

    static void DailyBonusPanel(GameUI ui, Transform hud)
    {
        var d = ui.dailyBonus = Panel<DailyBonus>("DailyBonus", hud);
        var gifts = new List<Button>();
        for (int i = 0; i < dailyGifts.Length; i++)
        {
            // Gifts sit 200 apart from x 560 to 1360, each with the four chest states and a "day"
            // text 80 below.
            var g = Btn(dailyGifts[i], d.transform, 560 + i * 200, 540, 120, 120);
            Chest(g.gameObject);
            ChildText("day", g.transform, 0, -80);
            gifts.Add(g);
        }
        d.gifts = gifts.ToArray();
        Fill(d);
    }
}
