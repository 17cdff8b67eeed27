/*
 * Acts as the single heads-up display and state owner that survives scene loads, holding the saved
 * GameData and the currency values mirrored in CloudOnce.CloudVariables. Awake claims the
 * singleton, Start wires every button and calls Load, and Update flushes any pending needSave
 * through Save on every other frame, refreshes the counters and regenerates energy against Backend
 * time. Text scripts from dialogs, level objects and the debug console go through ParseScript,
 * which changes the task lists, inventory and per-scene Guid state. CompleteTask and the hint
 * logic query LevelManager.instance, so most actions need a loaded level. Loot either flies to a
 * HUD target or goes straight into the inventory.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using DataTypes;

public class GameUI : MonoBehaviour {
#region VARIABLES
    /// <summary>
    /// Raycaster on this same object; OverlapUI uses it to test whether the pointer is over any HUD
    /// graphic.
    /// </summary>
    [HideInInspector] public GraphicRaycaster gr;

    /// <summary>
    /// Singleton set in Awake; later duplicates destroy themselves, so every static access reaches
    /// the first surviving copy.
    /// </summary>
    public static GameUI instance;

    public Button addEnergy;
    public Button addCoins;
    public Button addCrystals;
    public Button addLvl;

    public Button play;
    public Button camp;
    public Button inventory;
    public Button inventorybig;
    public Button bomb;
    public Button build;
    public Button tasks;
    public Button energyBank;
    public Button restoreEnergy;
    public Button settings;
    public Button zoomin;
    public Button zoomout;
    public Image expFill;
    public Image energyFill;
    public Text exp;
    public Text energy;
    public Text coins;
    public Text crystals;
    public Text lvl;

    public Text restoreEnergyCount;
    public Text restoreEnergyTime;
    public Text bombCount;

    public Text nextLvlInfo;

    /// <summary>
    /// One pointer per hero, matched to a hero by GameObject name in UpdatePointers.
    /// </summary>
    public GameObject[] pointers;

    public GameObject loot;
    public GameObject addBomb;
    public GameObject restoreEnergyInfo;
    public GameObject bombCountFrame;
    public List<GameObject> talk;
    public GameObject talkObject;
    public GameObject nextLvlFrame;
    public Button continueButton;

    public Task task;
    public TaskList taskList;
    public GameObject uiContainer;
    public GameObject uiCurrency;
    public MessageBox messageBox;
    public Plant plant;
    public Text priceLabel;
    public Produce produce;
    public GameObject hintArrow;
    public GameObject completeTask;
    public GameObject newTask;
    public GameObject newItem;
    public Treasures treasures;
    public Bank bank;
    public Bank bankCoins;
    public Bank bankEnergy;
    public Bank bankBomb;
    public Bank bankFertilizer;
    public Inventory inventoryWindow;
    public LevelUp levelUp;
    public Options options;
    public Adventurer adventurer;
    public DailyBonus dailyBonus;
    public Splendid splendid;
    public Button splendidButton;
    public Text splendidRemainingTime;
    public Inspector inspector;

    public Button chest;
    public Image chestFill;
    public Image chestActive;
    public Bomb bombTemplate;

    public Image arrowup;
    public GameObject moveToolBlocker;
    public GameObject move;
    public Button cancel;
    public Button box;
    public Button accept;
    public GameObject treasuresTooltip;
    public InputField console;

    /// <summary>
    /// Object currently in move mode; it is non-null only between MoveObject and CancelMove, and
    /// Update greys the accept button from it.
    /// </summary>
    MoveableObject moveObject;

    /// <summary>
    /// Resting position of the hint arrow; Update bobs the arrow around it with a sine offset.
    /// </summary>
    Vector3 hintArrowPos;
    /// <summary>
    /// Serves as both the fade-in alpha and the sine phase of the hint arrow; it is reset to 0 only
    /// when the arrow was hidden, so a new hint target does not restart the fade.
    /// </summary>
    float hintAlpha;
    /// <summary>
    /// Runs from 0 up to 2 and back to 0; values above 1 keep the new-task badge at full size,
    /// which gives a hold period before it shrinks.
    /// </summary>
    float newTaskScale;
    bool haveNewTask;

    /// <summary>
    /// Cached result of OverlapUI, returned unchanged until Update has set updateOverlapUI.
    /// </summary>
    bool overlapUI = true;
    bool updateOverlapUI = false;
    /// <summary>
    /// Energy value shown on the HUD; Update steps it toward CloudVariables.Energy so changes count
    /// up or down instead of jumping.
    /// </summary>
    int currentEnergy;

    [HideInInspector]
    public bool needSave = false;

    [HideInInspector]
    public GameData gameData = new GameData();

    public bool cheats;

    List<EnergyUsageLabel> energyLabels = new List<EnergyUsageLabel>();
    List<Progress> progressLabels = new List<Progress>();
    public EnergyUsageLabel energyUsage;
    public Progress progressLabel;

    bool uiactive = true;
    /// <summary>
    /// The prev* values start at -1 so the first Update always writes the texts; afterwards a text
    /// is rewritten only when its value changes.
    /// </summary>
    int prevCoins = -1;
    int prevCrystals = -1;
    int prevLvl = -1;
    int prevEnergy = -1;
    int prevExp = -1;
    int prevBomb = -1;
#endregion
    /// <summary>
    /// Losing focus is treated exactly like a pause, so switching away from the app also saves.
    /// </summary>
    void OnApplicationFocus(bool focus) {
        OnApplicationPause(!focus);
    }

    /// <summary>
    /// Saves only when pausing, but the options panel is opened on both pause and resume whenever
    /// it is hidden.
    /// </summary>
    void OnApplicationPause(bool pause) {
        adventurer.Pause(pause);
        if (pause)
            Save();
        if (!options.gameObject.activeSelf)
            options.Show();
    }

    /// <summary>
    /// Stores GameData as JSON with double quotes swapped for single quotes, pushes it to cloud
    /// storage, then mirrors settings, coins, exp and level into PlayerPrefs under keys prefixed
    /// with the active profile id, such as "2_Coins". Crystals and energy are kept only in the
    /// cloud variables.
    /// </summary>
    public void Save() {
        CloudOnce.CloudVariables.Settings = JsonUtility.ToJson(gameData).Replace("\"", "'");
        CloudOnce.Cloud.Storage.Save();
        int profileid = PlayerPrefs.GetInt("ActiveProfile");
        PlayerPrefs.SetString(profileid.ToString() + "_Settings", CloudOnce.CloudVariables.Settings);
        PlayerPrefs.SetInt(profileid.ToString() + "_Coins", CloudOnce.CloudVariables.Coins);
        PlayerPrefs.SetInt(profileid.ToString() + "_Exp", CloudOnce.CloudVariables.Exp);
        PlayerPrefs.SetInt(profileid.ToString() + "_Lvl", CloudOnce.CloudVariables.Lvl);
    }

    /// <summary>
    /// Only the singleton saves, so a duplicate destroyed in Awake does not overwrite progress with
    /// its own empty GameData.
    /// </summary>
    void OnDestroy() {
        if (instance == this) {
            adventurer.Pause(true);
            Save();
        }
    }

    /// <summary>
    /// Energy is read from the cloud variables first, then settings, coins, exp and level are
    /// replaced from the active profile's PlayerPrefs. With no stored settings it seeds a new
    /// profile (45 energy, which equals GetMaxEnergyForLvl(1), plus 100 coins, 10 crystals and
    /// level 1) and returns true. Stored JSON is restored by reversing the quote swap done in Save;
    /// a parse failure returns false and leaves gameData untouched.
    /// </summary>
    public bool Load() {
        currentEnergy = CloudOnce.CloudVariables.Energy;
        int profileid = PlayerPrefs.GetInt("ActiveProfile");
        CloudOnce.CloudVariables.Settings = PlayerPrefs.GetString(profileid.ToString() + "_Settings");
        CloudOnce.CloudVariables.Coins = PlayerPrefs.GetInt(profileid.ToString() + "_Coins");
        CloudOnce.CloudVariables.Exp = PlayerPrefs.GetInt(profileid.ToString() + "_Exp");
        CloudOnce.CloudVariables.Lvl = PlayerPrefs.GetInt(profileid.ToString() + "_Lvl");

        if (CloudOnce.CloudVariables.Settings.Length == 0) {
            CloudOnce.CloudVariables.Energy = 45;
            CloudOnce.CloudVariables.Coins = 100;
            CloudOnce.CloudVariables.Crystals = 10;
            CloudOnce.CloudVariables.Exp = 0;
            CloudOnce.CloudVariables.Lvl = 1;

            return true;
        } else if (CloudOnce.CloudVariables.Settings.Length > 1) {
            GameData data = new GameData();

            try {
                data = JsonUtility.FromJson<GameData>(CloudOnce.CloudVariables.Settings.Replace("'", "\""));
            } catch (ArgumentException e) {
                Debug.Log(e);
                return false;
            }

            gameData = data;
            // Pushes the just-loaded per-object state into every Guid already in the open scene.
            AssignGuids();

            // Profiles that reached level2 but have no level3 state get task_findvendor if
            // level2's portal_inactive object has a "build" key. AssignGuid creates an empty
            // portal_inactive entry when none exists, so this check can add state to the save.
            SceneState level2scene = GetSceneState("level2");
            SceneState level3scene = GetSceneState("level3");
            if (level2scene != null) {
                if (level3scene == null) {
                    GuidSavedState gs2 = AssignGuid("level2", "portal_inactive");
                    if (gs2 != null) {
                        if (gs2.state.Find(s => s.key == "build") != null) {
                            Debug.Log("Adding level3 tasks");
                            AddTask("task_findvendor");
                        }
                    }
                }
            }
            return true;
        }
        return false;
    }

#region TASK
    /// <summary>
    /// Ignores a task that is current or already complete, so scripts can repeat task commands
    /// without duplicates; a new task also starts the badge animation through haveNewTask.
    /// </summary>
    public void AddTask(string task) {
        if (gameData.currentTasks.Contains(task) || gameData.completeTasks.Contains(task))
            return;

        haveNewTask = true;
        gameData.currentTasks.Add(task);
		needSave = true;
		Backend.Event(task);
    }

    /// <summary>
    /// Removes the task from both lists, which is the only way shown here for a completed task to
    /// be added again by AddTask.
    /// </summary>
    public void RemoveTask(string task) {
        gameData.currentTasks.Remove(task);
        gameData.completeTasks.Remove(task);
		needSave = true;
    }
#endregion

#region MOVE_OBJECT
    /// <summary>
    /// Called repeatedly while a press is held: the fill tracks progress on every call, but the
    /// arrow is placed only when it first appears, half a unit above the object, so it stays still
    /// while filling.
    /// </summary>
    public void PrepareObjectToMove(MoveableObject obj, float progress) {
        arrowup.fillAmount = progress;
        if (arrowup.gameObject.activeSelf)
            return;
        arrowup.gameObject.SetActive(true);
        arrowup.transform.position = Camera.main.WorldToScreenPoint(obj.transform.position + Vector3.up * 0.5f);
    }

    /// <summary>
    /// The click delay keeps the tap that ended the move from also acting on the level underneath.
    /// </summary>
    public void CancelMove() {
        LevelManager.instance.clickDelay = 0.5f;
        moveObject = null;
        uiContainer.SetActive(true);
        uiCurrency.SetActive(true);
        move.SetActive(false);
        arrowup.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the main HUD and currency bar while moving. Cancel and accept listeners are replaced
    /// each time, so callbacks from an earlier move never fire. Accept ends move mode only when
    /// moveObject.Accept() returns true; otherwise the object stays in move mode.
    /// </summary>
    public void MoveObject(MoveableObject _moveObject, UnityEngine.Events.UnityAction okEvent = null, UnityEngine.Events.UnityAction cancelEvent = null) {
        RemoveAllEnergyLabels();
        uiContainer.SetActive(false);
        uiCurrency.SetActive(false);
        moveObject = _moveObject;
        moveObject.Move();
        arrowup.gameObject.SetActive(false);
        move.SetActive(true);
        // The box button is shown only for objects whose inventory flag is set.
        box.gameObject.SetActive(moveObject.inventory);
        cancel.onClick.RemoveAllListeners();
        cancel.onClick.AddListener(() => {
            moveObject.Cancel();
            CancelMove();
            if (cancelEvent != null)
                cancelEvent();
        });
        accept.onClick.RemoveAllListeners();
        accept.onClick.AddListener(() => {            
            if (moveObject.Accept()) {
                CancelMove();
                if (okEvent != null)
                    okEvent();
            }
        });
        box.onClick.RemoveAllListeners();
        box.onClick.AddListener(() => {
            GameObject go = moveObject.gameObject;
            moveObject.Cancel();
            CancelMove();
            Camp.instance.RemoveObject(go);
            Destroy(go);
        });
    }
    
    /// <summary>
    /// Clears the floating energy labels first so they do not sit above the dialog.
    /// </summary>
    public void ShowMessageBox(string _text, UnityAction okEvent, UnityAction cancelEvent = null) {
        RemoveAllEnergyLabels();
        messageBox.Show(_text, okEvent, cancelEvent);
    }
#endregion

#region ACTIONS
    /// <summary>
    /// Completes a task only when no live level object still carries it. The count covers enabled
    /// energy obstacles, enabled construction sites (matching task or task2) and enabled
    /// interactive objects. With hint true, nothing is completed and the first matching object gets
    /// a hint arrow. With force true, completion skips the count and the already-complete check but
    /// still needs the task to be current. An empty task name does nothing.
    /// </summary>
    public void CompleteTask(string task, bool hint = false, bool force = false) {
        if (task.Length == 0)
            return;
        int tasksCount = 0;

        foreach (EnergyObstacle ob in LevelManager.instance.obstacles) {
            if (ob.IsEnabled() && ob.task == task) {
                if (hint) {
                    LevelManager.instance.ShowHint(ob.transform.position, Vector3.zero);
                    return;
                } else {
                    tasksCount++;
                }
            }
        }

        // Soil is searched for hints only; soil never blocks completion.
        if (hint) {
            foreach (Soil s in LevelManager.instance.soil) {
                if (s.gameObject.activeSelf && s.task == task) {
                    LevelManager.instance.ShowHint(s.transform.position, Vector3.zero);
                    return;
                }
            }
        }

        // The task pointer nearest the first available hero is chosen, with the world origin used
        // when no hero is available. This branch does not return, so a matching construction site
        // or interactive object checked next replaces this hint.
        if (hint) {
            float mindist = 10000;
            TaskPointer nearest = null;
            List<Hero> hlist = LevelManager.instance.GetAvailableHeroes();
            Vector3 hpos = hlist.Count > 0 ? hlist[0].transform.position : Vector3.zero;
            LevelManager.instance.UpdateTaskPoints();

            foreach (TaskPointer tp in LevelManager.instance.taskPointers) {
                if (tp.gameObject.activeSelf && tp.task == task) {
                    if ((hpos - tp.transform.position).magnitude < mindist) {
                        mindist = (hpos - tp.transform.position).magnitude;
                        nearest = tp;
                    }
                }
            }

            if (nearest != null) {
                LevelManager.instance.ShowHint(nearest.transform.position, Vector3.zero);
            }
        }

        foreach (ConstructionSite cs in LevelManager.instance.constructionSites) {
            if (cs.enabled) {
                if (cs.task == task || cs.task2 == task) {
                    if (hint) {
                        LevelManager.instance.ShowHint(cs.transform.position, Vector3.zero);
                        return;
                    } else {
                        tasksCount++;
                    }
                }
            }
        }

        foreach (InteractiveObject io in LevelManager.instance.interactiveObjects) {
            if (io.enabled && io.task == task) {
                if (hint) {
                    LevelManager.instance.ShowHint(io.transform.position, io.hintOffset);
                    return;
                } else {
                    tasksCount++;
                }
            }
        }

        // A task that belongs to another scene points the HUD hint arrow at the play button
        // instead of any object.
        if (hint && Data.tasks.ContainsKey(task)) {
            DataTypes.Tasks t = Data.tasks[task];
            if (SceneManager.GetActiveScene().name != t.scene) {
                ParseScript("hintui:UI/play");
                return;
            }
        }
        // Any remaining bound object, hint mode or earlier completion stops here unless forced;
        // for example, two enabled obstacles with the task give tasksCount 2 and the task stays
        // current.
        if (tasksCount > 0 || hint || gameData.completeTasks.Contains(task)) {
            if (!force)
                return;
        }

        if (gameData.currentTasks.Contains(task)) {
            gameData.currentTasks.Remove(task);
            gameData.completeTasks.Add(task);
            needSave = true;
            Backend.Event("complete_" + task);
        }
    }

    /// <summary>
    /// Runs a script of commands separated by commas, each split into colon-separated words; empty
    /// pieces are dropped, so "task:a,,hint:tree" runs two commands. Unknown command names are
    /// ignored. _guid is used only by "treasures".
    /// </summary>
    public void ParseScript(string script, Guid _guid = null) {
        string[] commands = script.Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < commands.Length; i++) {
            string[] cmd = commands[i].Split(new String[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            switch (cmd[0]) {
                case "task":
                    if (cmd.Length > 1)
                        AddTask(cmd[1]);
                    break;
                case "complete":
                    if (cmd.Length > 1)
                        CompleteTask(cmd[1], false, true);
                    break;
                case "remove":
                    if (cmd.Length > 1)
                        RemoveTask(cmd[1]);
                    break;
                // "delay:2:task:a" waits 2 seconds and then runs "task:a:", where the trailing
                // colon is dropped by the split. Commas split first, so in "delay:1:task:a,task:b"
                // only task:a is delayed.
                case "delay":
                    string cmdDelayed = "";
                    for (int c = 2; c < cmd.Length; c++) {
                        cmdDelayed += cmd[c] + ":";
                    }
                    StartCoroutine(waitThenCallback(float.Parse(cmd[1]), delegate {
                        this.ParseScript(cmdDelayed);
                    }));
                    break;
                case "treasures":
                    treasures.Show(_guid);
                    break;
                case "dialog":
                    ShowDialog(cmd[1]);
                    break;
                // "play:0" travels at once; any other argument asks for confirmation first. With
                // no task pending in another scene, it falls back to the rate command.
                case "play":
                    if (GetPlayLocation() == null) {
                        ParseScript("rate");
                        return;
                    }
                    if (cmd[1] == "0")
                        ParseScript("nav:" + GetPlayLocation());
                    else
                        ShowMessageBox(LocalizedString.Localize("travel") + " \"" + LocalizedString.Localize(GetPlayLocation()) + "\" ?", () => {
                            ParseScript("nav:" + GetPlayLocation());
                        }, () => {
                        });
                    break;
                // After fading out, the persistent music, loading and HUD objects are destroyed
                // and their statics cleared, so fresh copies can be created after the outro scene.
                case "outro":
                    Fader.Fadein(() => {
                        Destroy(MusicPlayer.instance.gameObject);
                        MusicPlayer.instance = null;
                        Destroy(Loading.instance.gameObject);
                        Destroy(instance.gameObject);
                        Loading.instance = null;
                        instance = null;
                        Backend.cloudOnceInitialized = false;
                        SceneManager.LoadScene("outro");
                    });
                    break;
                case "rate":
                    if (cmd.Length > 1 && cmd[1] == "ask") {
                        ShowMessageBox(LocalizedString.Localize("rate"), () => {
                            ReviewGame();
                        }, () => {
                        });
                    } else {
                        ReviewGame();
                    }
                    break;
                case "empty":
                    Destroy(this.gameObject);
                    instance = null;
                    SceneManager.LoadScene("empty");
                    break;
                // Sets the intro and load flags in PlayerPrefs and quits, so the next launch
                // starts from those flags.
                case "reset":
                    PlayerPrefs.SetInt("intro", 0);
                    PlayerPrefs.SetInt("DisableLoad", 1);
                    Application.Quit();
                    break;
                case "resetinventory":
                    // Each pass removes the whole count of the first entry, so the list shrinks
                    // every time and the loop ends.
                    while (gameData.currentInventory.Count > 0)
                        RemoveItem(gameData.currentInventory[0].id, gameData.currentInventory[0].count);
                    break;
                case "fps":
                    Application.targetFrameRate = int.Parse(cmd[1]);
                    Backend.showFps = true;
                    break;
                // Leaving a scene is refused while the inventory holds any item whose loot
                // template has LootType.type 4, and also while completed and current tasks are
                // both non-empty. In each case a message box points the hint arrow at the
                // inventory or task button. Only otherwise does the screen fade and load cmd[1].
                case "nav":
                    bool hasTreasures = false;
                    foreach (Transform l in loot.transform) {
                        if (GetItemCount(l.name) > 0 && (l.GetComponent<LootType>() ? l.GetComponent<LootType>().type : 0) == 4) {
                            hasTreasures = true;
                            break;
                        }
                    }
                    treasuresTooltip.SetActive(false);
                    RemoveAllEnergyLabels();
                    HidePlantMenu();
                    hintArrow.SetActive(false);
                    if (hasTreasures) {
                        LevelManager.instance.clickDelay = 0.5f;
                        ShowMessageBox("camp_inventory", () => {
                            ParseScript("hintui:UI/inventory");
                            newItem.SetActive(true);
                            inventoryWindow.newItem.SetActive(true);
                        }, null);
                    } else if (gameData.completeTasks.Count > 0 && gameData.currentTasks.Count > 0) {
                        LevelManager.instance.clickDelay = 0.5f;
                        ShowMessageBox("completetasks", () => {
                            ParseScript("hintui:UI/tasks");
                        }, null);
                    } else {
                        Fader.Fadein(() => {
                            Loading.Load(cmd[1], false);
                        });
                    }
                    break;
                // "hide:scene:guid" stores a "hidden" key in that scene's saved Guid state, added
                // only once. If the scene is open, it also deactivates direct children of
                // LevelManager with that name and the first Guid with that id.
                case "hide":
                    if (cmd.Length > 2) {
                        GuidSavedState gsh = AssignGuid(cmd[1], cmd[2]);
                        if (gsh.state.Find(s => s.key == "hidden") == null) {
                            GuidState gsh1 = new GuidState();
                            gsh1.key = "hidden";
                            gsh1.val = "true";
                            gsh.state.Add(gsh1);
                            needSave = true;
                        }

                        Scene scene = SceneManager.GetActiveScene();
                        if (scene.name == cmd[1]) {
                            foreach (Transform tr in LevelManager.instance.transform) {
                                if (tr.name == cmd[2])
                                    tr.gameObject.SetActive(false);
                            }
                            Guid[] guids = LevelManager.instance.guids;
                            for (int k = 0; k < guids.Length; k++) {
                                Guid g = guids[k];
                                if (g.guid == cmd[2]) {
                                    g.gameObject.SetActive(false);
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // Reverses hide: it removes the stored "hidden" key and, in the open scene,
                // reactivates the matching children and Guid.
                case "show":
                    if (cmd.Length > 2) {
                        GuidSavedState gs = AssignGuid(cmd[1], cmd[2]);
                        if (gs.state.Find(s => s.key == "hidden") != null) {
                            gs.state.Remove(gs.state.Find(s => s.key == "hidden"));
                            needSave = true;
                        }

                        Scene scene = SceneManager.GetActiveScene();
                        if (scene.name == cmd[1]) {
                            foreach (Transform tr in LevelManager.instance.transform) {
                                if (tr.name == cmd[2])
                                    tr.gameObject.SetActive(true);
                            }

                            Guid[] guids = LevelManager.instance.guids;
                            for (int k = 0; k < guids.Length; k++) {
                                Guid g = guids[k];
                                if (g.guid == cmd[2]) {
                                    g.gameObject.SetActive(true);
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // Marks a named scene object that has a Guid as enabled in its saved state;
                // objects without a Guid are ignored.
                case "enable":
                    if (cmd.Length > 1) {
                        GameObject go = GameObject.Find(cmd[1]);
                        if (go != null && go.GetComponent<Guid>() != null) {
                            go.GetComponent<Guid>().Add("enabled");
                            needSave = true;
                        }
                    }
                    break;
                // "follow:hero:target" saves and applies auto-follow. A target name that is not
                // found clears both the saved key and autoFollow.
                case "follow":
                    if (cmd.Length > 2) {
                        GameObject go1 = GameObject.Find(cmd[1]);
                        GameObject go2 = GameObject.Find(cmd[2]);
                        if (go1 != null && go1.GetComponent<Guid>() != null && go1.GetComponent<Hero>() != null) {
                            if (go2 != null) {
                                go1.GetComponent<Guid>().Add("follow", cmd[2]);
                            } else {
                                go1.GetComponent<Guid>().Remove("follow");
                            }
                            go1.GetComponent<Hero>().autoFollow = go2;
                            needSave = true;
                        }
                    }
                    break;
                case "camera":
                    if (cmd.Length > 1) {
                        GameObject go = GameObject.Find(cmd[1]);
                        if (go != null) {
                            LevelManager.instance.SetCameraTarget(go.transform.position);
                        }
                    }
                    break;
                // A name matching a scene object places the hint on it with its interactive
                // offset; otherwise the name is passed to ShowHint together with the first hero's
                // position.
                case "hint":
                    if (cmd.Length > 1) {
                        GameObject go = GameObject.Find(cmd[1]);
                        if (go != null) {
                            Vector3 offset = Vector3.zero;
                            if (go.GetComponent<InteractiveObject>() != null)
                                offset = go.GetComponent<InteractiveObject>().hintOffset;
                            LevelManager.instance.ShowHint(go.transform.position, offset);
                        } else {
                            LevelManager.instance.ShowHint(LevelManager.instance.heroes[0].transform.position, cmd[1]);
                        }
                    }
                    break;
                case "move":
                    if (cmd.Length > 2) {
                        GameObject go = GameObject.Find(cmd[1]);
                        GameObject go2 = GameObject.Find(cmd[2]);
                        if (go != null && go2 != null && go.GetComponent<Hero>() != null) {
                            go.GetComponent<Hero>().Teleport(go2.transform.position);
                        }
                    }
                    break;
                // The path is looked up under this HUD's transform, for example "UI/play". The
                // arrow rests above the element by the arrow's own height plus half the element's
                // height.
                case "hintui":
                    if (cmd.Length <= 1)
                        break;
                    Transform t = this.transform.Find(cmd[1]);
                    if (t != null) {
                        if (!hintArrow.activeSelf)
                            hintAlpha = 0;
                        float addy = 0;
                        if (t.GetComponent<RectTransform>() != null)
                            addy = t.GetComponent<RectTransform>().sizeDelta.y;
                        hintArrow.SetActive(true);
                        hintArrowPos = t.transform.localPosition + Vector3.up * (hintArrow.GetComponent<RectTransform>().sizeDelta.y + addy / 2);
                    }
                    break;
                // Updating the tutorial step immediately refreshes which HUD buttons are visible.
                case "tutorial":
                    if (cmd.Length > 1)
                        gameData.tutorial = int.Parse(cmd[1]);
                    CheckLevelStart();
                    break;
                case "enablefog":
                    if (cmd.Length > 1)
                        LevelManager.instance.EnableFog(int.Parse(cmd[1]));
                    break;
                // "add:coin:5" launches five separate coin pickups from the screen centre, each
                // with count 1.
                case "add":
                    int count = 1;
                    if (cmd.Length >= 3)
                        count = int.Parse(cmd[2]);
                    for (int c = 0; c < count; c++) {
                        AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), cmd[1]);
                    }
                    break;
                case "activate":
                    LevelManager.instance.Activate(cmd[1]);
                    break;
                // "onenter:scene:cmd:arg" stores "cmd:arg:" as an onenter entry under a Guid state
                // whose id equals the scene name. The scene state is created if missing. Each call
                // appends another entry.
                case "onenter":
                    if (cmd.Length < 3)
                        break;
                    string enterScript = string.Empty;
                    for (int c = 2; c < cmd.Length; c++) {
                        enterScript += cmd[c] + ":";
                    }
                    string nsname = cmd[1];
                    SceneState oes = gameData.scenes.Find(ss => ss.name == nsname);
                    if (oes == null) {
                        oes = new SceneState();
                        oes.name = cmd[1];
                        gameData.scenes.Add(oes);

                        GuidSavedState gs = new GuidSavedState();
                        gs.guid = cmd[1];
                        oes.state.Add(gs);
                    }
                    foreach (GuidSavedState gs in oes.state) {
                        if (gs.guid == cmd[1]) {
                            GuidState onenter = new GuidState();
                            onenter.key = "onenter";
                            onenter.val = enterScript;
                            gs.state.Add(onenter);
                            break;
                        }
                    }
                    break;
                // Requires exactly one argument; any other count is ignored.
                case "hidefog":
                    if (cmd.Length == 2)
                        LevelManager.instance.FadeClouds(Int32.Parse(cmd[1]), false);
                    break;
            }
        }
    }

    public void Produce(ProductionSite site) {
        produce.Show(site);
    }

    public void ShowPlantMenu(Soil _soil) {
        RemoveAllEnergyLabels();
        plant.Show(_soil, LevelManager.instance.soil);
    }


    /// <summary>
    /// Returns the scene of the first current task, in Data.tasks order, that is neither in camp
    /// nor in the active scene; null when no such task exists.
    /// </summary>
    string GetPlayLocation() {
        foreach (DataTypes.Tasks t in Data.tasks) {
            if (t.scene != "camp" && gameData.currentTasks.Contains(t.id)) {
                if (t.scene != SceneManager.GetActiveScene().name) {
                    return t.scene;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Also hides the hint arrow and removes the planting tool, so no planting state is left behind
    /// when other panels open.
    /// </summary>
    public void HidePlantMenu() {
        hintArrow.SetActive(false);
        plant.gameObject.SetActive(false);
        plant.RemovePlantingTool();
    }


    /// <summary>
    /// Adds to an existing stack or creates one. Reaching 10 or more cactus flowers while a cactus
    /// task is current tries to complete it; the call is not forced, so it still fails while
    /// objects bound to that task remain.
    /// </summary>
    public void AddItem(string item, int count = 1) {
        InventoryItem ii = gameData.currentInventory.Find(it => it.id == item);
        if (ii == null) {
            ii = new InventoryItem();
            ii.count = count;
            ii.id = item;
            gameData.currentInventory.Add(ii);
        } else {
            ii.count += count;
        }

        if (item == "cactusflower" && GetItemCount("cactusflower") >= 10 && gameData.currentTasks.Contains("task_collectcactus")) {
            CompleteTask("task_collectcactus");
            ShowDialog("level3_vendor_7");
        }

        if (item == "cactusflower" && GetItemCount("cactusflower") >= 10 && gameData.currentTasks.Contains("task_collectcactus2")) {
            CompleteTask("task_collectcactus2");
        }


        needSave = true;
    }

    /// <summary>
    /// Missing items count as 0.
    /// </summary>
    public int GetItemCount(string item) {
        InventoryItem ii = gameData.currentInventory.Find(it => it.id == item);

        if (ii == null) {
            return 0;
        } else {
            return ii.count;
        }
    }

    /// <summary>
    /// Ignores unknown items; a stack that drops to zero or below is removed from the list
    /// entirely.
    /// </summary>
    public void RemoveItem(string item, int count = 1) {
        InventoryItem ii = gameData.currentInventory.Find(it => it.id == item);

        if (ii == null) {
            return;
        } else {
            ii.count -= count;
            if (ii.count <= 0) {
                gameData.currentInventory.Remove(ii);
            }
        }
        needSave = true;
    }
#endregion

    /// <summary>
    /// Unity calls this after each scene load. Progress labels belong to the previous scene and are
    /// destroyed first. The scene name is recorded, HUD buttons are refreshed for the new scene,
    /// and saved state is pushed into its Guids.
    /// </summary>
    void OnLevelWasLoaded(int level) {
        RemoveAllProgressLabels();
        gameData.currentScene = SceneManager.GetActiveScene().name;
        CheckLevelStart();
        AssignGuids();
        HidePlantMenu();
        treasuresTooltip.SetActive(false);
    }

    /// <summary>
    /// Creates the active scene's state entry if missing, then hands each scene Guid its saved
    /// state. Guids with no saved entry keep their defaults and get no entry here.
    /// </summary>
    void AssignGuids() {
        string name = SceneManager.GetActiveScene().name;

        SceneState ss = gameData.scenes.Find(s => s.name == name);

        if (ss == null) {
            ss = new SceneState();
            ss.name = name;
            gameData.scenes.Add(ss);
        }

        Guid[] guids = FindObjectsOfType<Guid>();
        for (int i = 0; i < guids.Length; i++) {
            Guid g = guids[i];
            GuidSavedState gs = ss.state.Find(t => t.guid == g.guid);
            if (gs != null) {
                g.Assign(gs);
            }
        }
    }

    /// <summary>
    /// Finds or creates both the scene entry and the Guid entry, so callers always receive an
    /// object they can modify; that object becomes part of gameData.
    /// </summary>
    public GuidSavedState AssignGuid(string sceneName, string guid) {
        SceneState ss = gameData.scenes.Find(s => s.name == sceneName);
        if (ss == null) {
            ss = new SceneState();
            ss.name = sceneName;
            gameData.scenes.Add(ss);
        }
        GuidSavedState gs = ss.state.Find(t => t.guid == guid);

        if (gs == null) {
            gs = new GuidSavedState();
            gs.guid = guid;
            ss.state.Add(gs);
        }

        return gs;
    }

    /// <summary>
    /// Returns the first scene whose saved state contains the guid, or "none".
    /// </summary>
    public string GetLevelForGuid(Guid g) {
        foreach (SceneState ss in gameData.scenes) {
            if (ss.state.Find(t => t.guid == g.guid) != null) {
                return ss.name;
            }
        }
        return "none";
    }

    public SceneState GetSceneState(string sceneName) {
        return gameData.scenes.Find(s => s.name == sceneName);
    }

    /// <summary>
    /// Unlike AssignGuids, this creates a saved entry for the Guid when none exists, so the
    /// object's state is stored from then on.
    /// </summary>
    public void AssignGuid(Guid g) {
        string name = SceneManager.GetActiveScene().name;

        SceneState ss = gameData.scenes.Find(s => s.name == name);

        if (ss == null) {
            ss = new SceneState();
            ss.name = name;
            gameData.scenes.Add(ss);
        }

        GuidSavedState gs = ss.state.Find(t => t.guid == g.guid);

        if (gs == null) {
            gs = new GuidSavedState();
            gs.guid = g.guid;
            ss.state.Add(gs);
        }

        if (gs != null) {
            g.Assign(gs);
        }
    }

    /// <summary>
    /// Visibility rules: the battle scene hides zoom, inventory, camp and task buttons. Tutorial
    /// step 0 shows only the big inventory button, and camp is offered outside camp. By C#
    /// precedence, play is shown when (tutorial is not 0 and the scene is camp) or the scene is
    /// battle.
    /// </summary>
    void CheckLevelStart() {
        if (instance != null) {
            instance.bomb.gameObject.SetActive(false);
            zoomin.gameObject.SetActive(SceneManager.GetActiveScene().name != "battle");
            zoomout.gameObject.SetActive(SceneManager.GetActiveScene().name != "battle");
            instance.inventory.gameObject.SetActive(instance.gameData.tutorial != 0 && SceneManager.GetActiveScene().name != "battle");
            instance.inventorybig.gameObject.SetActive(instance.gameData.tutorial == 0 && SceneManager.GetActiveScene().name != "battle");
            instance.camp.gameObject.SetActive(instance.gameData.tutorial != 0 && SceneManager.GetActiveScene().name != "camp" && SceneManager.GetActiveScene().name != "battle");
            instance.play.gameObject.SetActive(instance.gameData.tutorial != 0 && SceneManager.GetActiveScene().name == "camp" || SceneManager.GetActiveScene().name == "battle");
            instance.tasks.gameObject.SetActive(SceneManager.GetActiveScene().name != "battle");
        }
    }

    /// <summary>
    /// The raycaster is fetched before the singleton check. Guids are assigned here from the
    /// still-default GameData, and Load in Start later reassigns them from saved data.
    /// </summary>
    void Awake() {
        gr = GetComponent<GraphicRaycaster>();

        if (instance == null) {
            instance = this;
            DontDestroyOnLoad(gameObject);
        } else if (this != instance) {
            Destroy(this.gameObject);
            return;
        }
        AssignGuids();
    }

    /// <summary>
    /// Hides transient widgets, wires all HUD buttons, then loads the profile and applies scene
    /// rules. Load must come after the listeners because the buttons read the cloud values only
    /// when clicked.
    /// </summary>
    void Start() {
        console.gameObject.SetActive(false);
        progressLabel.gameObject.SetActive(false);

        foreach (GameObject go in pointers) {
            go.SetActive(false);
        }

        treasuresTooltip.SetActive(false);
        newItem.SetActive(false);

        inventory.onClick.AddListener(delegate {
            newItem.SetActive(false);
            inventoryWindow.Show();
        });
        inventorybig.onClick.AddListener(delegate {
            inventoryWindow.Show();
        });

        zoomin.onClick.AddListener(delegate {
            if (LevelManager.instance != null)
                LevelManager.instance.ZoomCamera(1f, 0.5f);
        });
        zoomout.onClick.AddListener(delegate {
            if (LevelManager.instance != null)
                LevelManager.instance.ZoomCamera(-1f, 0.5f);
        });
        settings.onClick.AddListener(delegate {
            options.Show();
        });

        restoreEnergyInfo.SetActive(false);
        nextLvlFrame.SetActive(false);

        // Example: at level 2 with 1100 exp, the frame reports GetMaxExpForLvl(3) - 1100 = 1500 -
        // 1100 = 400 exp still needed.
        addLvl.onClick.AddListener(delegate {
            nextLvlFrame.SetActive(true);
            int exptonext = GetMaxExpForLvl(CloudOnce.CloudVariables.Lvl + 1) - CloudOnce.CloudVariables.Exp;
            nextLvlInfo.text = LocalizedString.Localize("nextlvl") + " " + exptonext.ToString() + " " + LocalizedString.Localize("nextlvl1");
        });

        // The restore panel opens only when energy is below the level maximum.
        addEnergy.onClick.AddListener(delegate {
            if (CloudOnce.CloudVariables.Energy < GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl)) {
                restoreEnergyInfo.SetActive(true);
            }
        });

        // The cost is one crystal per 5 missing energy, at least 1. For example, at level 2 (max
        // 46) with 20 energy the cost is 26 / 5 = 5 crystals. Without enough crystals the bank
        // opens instead. The analytics event is sent only on the first use per device, tracked by
        // a PlayerPrefs flag.
        restoreEnergy.onClick.AddListener(delegate {
            restoreEnergyInfo.SetActive(false);
            int cost = (GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl) - CloudOnce.CloudVariables.Energy) / 5;
            if (cost < 1)
                cost = 1;
            if (PlayerPrefs.GetInt("restore_energy") == 0) {
                PlayerPrefs.SetInt("restore_energy", 1);
                Backend.Event("restore_energy");
            }
            if (CloudOnce.CloudVariables.Crystals >= cost) {
                CloudOnce.CloudVariables.Crystals -= cost;
                CloudOnce.CloudVariables.Energy = GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl);
                needSave = true;
            } else {
                bank.Show(null);
            }
        });

        energyBank.onClick.AddListener(delegate {
            bankEnergy.Show(null);
        });

        addCoins.onClick.AddListener(delegate {
            produce.Close(true);
            instance.ShowMessageBox(LocalizedString.Localize("playgametoearnmore"), () => {
        }, null);
        });

        addCrystals.onClick.AddListener(delegate {
            produce.Close(true);
            bank.Show(null);
        });

        arrowup.gameObject.SetActive(false);
        move.SetActive(false);
        hintArrow.SetActive(false);
        priceLabel.gameObject.SetActive(false);
        plant.gameObject.SetActive(false);

        splendidButton.gameObject.SetActive(false);
        splendidButton.onClick.AddListener(delegate {
            splendid.Show(true);
        });

        talkObject.SetActive(false);
        camp.onClick.AddListener(delegate {
            ParseScript("nav:camp");
        });
        // With no bombs it opens the bomb bank. Otherwise it spawns a bomb where the ray through
        // the screen centre hits the ground, at a fixed height, and enters move mode. Nothing
        // happens if the ray misses the ground.
        bomb.onClick.AddListener(delegate {
            if (GetItemCount("bomb") <= 0) {
                bankBomb.Show(null);
                return;
            }

            RemoveAllEnergyLabels();

            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2));
            if (LevelManager.instance.GroundRaycast(ray, out hit, 100)) {
                Bomb go = Instantiate<Bomb>(bombTemplate);
                go.transform.position = new Vector3(hit.point.x, 0.28f, hit.point.z);
                MoveObject(go.GetComponent<MoveableObject>());
            }
        });
        // In battle it returns to Grid.mapScene; elsewhere it travels straight to the pending task
        // scene.
        play.onClick.AddListener(delegate {
            if (SceneManager.GetActiveScene().name == "battle")
                ParseScript("nav:" + Grid.mapScene);
            else
                ParseScript("play:0");
        });

        chest.onClick.AddListener(delegate {
            HidePlantMenu();
            adventurer.Show();
        });

        tasks.onClick.AddListener(delegate {
            HidePlantMenu();
            taskList.Show(gameData.completeTasks, gameData.currentTasks);
        });

        loot.gameObject.SetActive(false);

        build.gameObject.SetActive(false);
        energyUsage.gameObject.SetActive(false);

        RemoteSettings.ForceUpdate();
        this.Load();

        CheckLevelStart();

        InitNotifications();
    }

    public static void CancelAllNotifications() {
        Device.LocalNotifications.CancelAll();
    }

    public void InitNotifications() {
        CancelAllNotifications();
    }

    /// <summary>
    /// The energy-full time is EnergyRestore seconds (default 60) times the missing energy; for
    /// example, 6 missing gives 360 seconds. Ids start at 1001 and increase for each scheduled
    /// message.
    /// </summary>
    private void SendNotifications() {
        CancelAllNotifications();

        int idbase = 1001;
        int MaxEnergy = GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl);
        if (CloudOnce.CloudVariables.Energy < MaxEnergy) {
            SendNotification(idbase, DateTime.Now.AddSeconds(RemoteSettings.GetInt("EnergyRestore", 60) * (MaxEnergy - CloudOnce.CloudVariables.Energy)), LocalizedString.Localize("notification_energy_header"), LocalizedString.Localize("notification_energy"), "", "", "", true, true, true, new Color32(), "");
        }

        idbase++;

        // Camp objects with a "grow" key finish at the binary "start" time plus "max" minutes.
        // Production slots finish at "start0" plus "max0" seconds. Only times still ahead of
        // Backend.currentTime are scheduled.
        SceneState campstate = gameData.scenes.Find(s => s.name == "camp");
        if (campstate != null) {
            foreach (GuidSavedState gs in campstate.state) {
                Guid g = new Guid();
                g.Assign(gs);
                if (g.Contains("grow")) {
                    DateTime tstop = DateTime.FromBinary(long.Parse(g.Get("start", ""))).AddMinutes(int.Parse(g.Get("max", "")));
                    if (DateTime.Compare(Backend.currentTime, tstop) < 0) {
                        TimeSpan ts = tstop - Backend.currentTime;
                        SendNotification(idbase++, DateTime.Now.AddSeconds(ts.TotalSeconds), LocalizedString.Localize(g.Get("grow", "")), LocalizedString.Localize("notification_harvest"), "", "", "", true, true, true, new Color32(), "");
                    }
                }
                if (g.Contains("currentSlots")) {
                    if (g.Contains("start0")) {
                        DateTime tstop = DateTime.FromBinary(long.Parse(g.Get("start0", ""))).AddSeconds(int.Parse(g.Get("max0", "")));
                        if (DateTime.Compare(Backend.currentTime, tstop) < 0) {
                            TimeSpan ts = tstop - Backend.currentTime;
                            SendNotification(idbase++, DateTime.Now.AddSeconds(ts.TotalSeconds), LocalizedString.Localize(g.Get("slot0", "")), LocalizedString.Localize(g.Get("slot0", "")) + " " + LocalizedString.Localize("notification_production"), "", "", "", true, true, true, new Color32(), "");
                        }
                    }
                }
            }
        }

        // Schedules 20 gift reminders at 1 to 20 multiples of DailyBonus.timeForEachGift.
        for (int k = 1; k <= 20; k++)
            SendNotification(idbase++, DateTime.Now.AddSeconds(DailyBonus.timeForEachGift * k), LocalizedString.Localize("notification_gift_header"), LocalizedString.Localize("notification_gift"), "", "", "", true, true, true, new Color32(), "");
    }

    public void SendNotification(int id, DateTime dt, string title, string message, string ticker, string iconSmall = "", string iconBig = "", bool sound = true, bool vibrate = true, bool lights = true, Color32 color = new Color32(), string fileName = "") {
        Device.LocalNotifications.Send(id, dt, title, message);
    }

    public static void ClearLocalNotificationsInPanel() {
        Device.LocalNotifications.ClearDelivered();
    }

    /// <summary>
    /// Drops the object where the ray through the screen centre meets the ground, keeping its own
    /// height, then enters move mode. Returns false without moving when the ray misses.
    /// </summary>
    public bool StartPlacingObject(GameObject go, UnityEngine.Events.UnityAction okEvent = null, UnityEngine.Events.UnityAction cancelEvent = null) {
        RemoveAllEnergyLabels();
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2));
        if (LevelManager.instance.GroundRaycast(ray, out hit, 100)) {
            go.transform.position = new Vector3(hit.point.x, go.transform.position.y, hit.point.z);
            MoveObject(go.GetComponent<MoveableObject>(), okEvent, cancelEvent);
            return true;
        }
        return false;
    }

    public void ReviewGame() {
        Device.StoreReview.Open();
    }

    /// <summary>
    /// The plant menu is closed and the camera moved to the task position before the panel opens.
    /// </summary>
    public void ShowTask(Vector3 pos, string _task, Sprite avatar, UnityAction build, int maxGroup) {
        HidePlantMenu();
        LevelManager.instance.SetCameraTarget(pos);
        task.Show(pos, _task, avatar, build, maxGroup);
    }

    IEnumerator waitThenCallback(float time, UnityAction callback) {
        yield return new WaitForSeconds(time);
        callback();
    }

    /// <summary>
    /// Closes the other panels, then shows the dialog whose id matches. Unknown ids return before
    /// any state changes. currentDialog is saved until the player continues. The continue listener
    /// is added only after one second, so early taps are ignored. Continuing runs the dialog's
    /// script and then either chains to dlg.next after the hide animation or closes the talk view.
    /// </summary>
    public void ShowDialog(string dialog) {
        produce.Close(true);
        HidePlantMenu();
        RemoveAllEnergyLabels();

        taskList.gameObject.SetActive(false);
        task.gameObject.SetActive(false);
        uiContainer.SetActive(true);
        uiCurrency.SetActive(true);

        DataTypes.Dialog dlg = null;

        foreach (DataTypes.Dialog d in Data.dialog) {
            if (d.id == dialog) {
                dlg = d;
                break;
            }
        }
        if (dlg == null)
            return;

        gameData.currentDialog = dialog;
        needSave = true;
        Hero[] heroes = FindObjectsOfType<Hero>();
        Hero heroWanted = null;

        for (int k = 0; k < heroes.Length; k++) {
            if (heroes[k].name == dlg.avatar) {
                heroWanted = heroes[k];
                int t = 10;
                while (t++ < 10) {
                    Hero next = heroes[(k + 1) % heroes.Length];
                    if (next != heroes[k] && next.IsVisible()) {
                        break;
                    }
                    heroes[k].autoTurn = null;
                }
            }
        }
        // The camera moves only when a scene hero is named as the dialog's avatar; a dialog hint
        // replaces the camera move.
        if (heroWanted != null) {
            if (dlg.hint.Length > 0) {
                ParseScript("hint:" + dlg.hint);
                LevelManager.instance.HideHint();
            } else {
                LevelManager.instance.SetCameraTarget(heroWanted.transform.position);
            }
        }

        talkObject.SetActive(true);
        GameObject talkFrame = null;
        // The talk frame is chosen by matching its GameObject name to the dialog's avatar.
        foreach (GameObject t in talk) {
            if (t.name == dlg.avatar) {
                talkFrame = t;
                break;
            }
        }
        if (talkFrame != null) {
            talkFrame.SetActive(true);
            talkFrame.transform.Find("text").GetComponent<Text>().text = LocalizedString.Localize(dlg.text);
            talkFrame.GetComponent<UIAnimation>().Show(1, 0);
        }

        continueButton.onClick.RemoveAllListeners();
        StartCoroutine(waitThenCallback(1, delegate {
            continueButton.onClick.AddListener(delegate {
                gameData.currentDialog = "";
                needSave = true;
                ParseScript(dlg.script);
                if (dlg.next.Length > 0) {
                    talkFrame.GetComponent<UIAnimation>().Hide(delegate {
                        ShowDialog(dlg.next);
                    });
                } else {
                    talkFrame.GetComponent<UIAnimation>().Hide(delegate {
                        for (int k = 0; k < heroes.Length; k++) {
                            heroes[k].autoTurn = null;
                        }
                        talkObject.SetActive(false);
                        // Keeps the tap that closed the dialog from reaching the level.
                        LevelManager.instance.clickDelay = 0.5f;
                    });
                }
            });
        }));
    }

    /// <summary>
    /// Destroys every label created by AddEnergyLabel and forgets them; called before menus, moves
    /// and travel so labels never float over other UI.
    /// </summary>
    public void RemoveAllEnergyLabels() {
        foreach (EnergyUsageLabel eul in energyLabels) {
            eul.DestroyLabel();
        }
        energyLabels.Clear();
    }

    /// <summary>
    /// Only forgets the label; the caller destroys it.
    /// </summary>
    public void RemoveProgressLabel(Progress el) {
        progressLabels.Remove(el);
    }

    public void RemoveAllProgressLabels() {
        foreach (Progress label in progressLabels) {
            Destroy(label.gameObject);
        }
        progressLabels.Clear();
    }

    /// <summary>
    /// The loot container's children serve as templates, looked up by item id; GetLootSize and
    /// GetLootInfo use the same lookup and return zero or null for unknown ids.
    /// </summary>
    public Sprite GetLootSprite(string l) {
        Transform t = loot.transform.Find(l);
        if (t != null)
            return t.GetComponent<Image>().sprite;
        else
            return null;
    }

    public Vector2 GetLootSize(string l) {
        Transform t = loot.transform.Find(l);
        if (t != null)
            return t.GetComponent<RectTransform>().sizeDelta;
        else
            return Vector2.zero;
    }

    public LootType GetLootInfo(string l) {
        Transform t = loot.transform.Find(l);
        if (t != null)
            return t.GetComponent<LootType>();
        else
            return null;
    }

#region LABELS
    /// <summary>
    /// Returns the cached answer until Update has set updateOverlapUI. The pointer counts as over
    /// the HUD when any graphic is hit, a planting tool is active, or the hint arrow is shown. With
    /// ignoreMoveToolBlocker, a hit on the move blocker alone returns false without updating the
    /// cache.
    /// </summary>
    public bool OverlapUI(bool ignoreMoveToolBlocker = false) {
        if (!updateOverlapUI)
            return overlapUI;

        PointerEventData pointerData = new PointerEventData(null) {
            position = Input.mousePosition
        };

        List<RaycastResult> results = new List<RaycastResult>();
        gr.Raycast(pointerData, results);
        if (ignoreMoveToolBlocker && results.Count == 1)
            if (results[0].gameObject == moveToolBlocker)
                return false;

        overlapUI = results.Count > 0 || plant.plantingTool != null || hintArrow.activeSelf;
        return overlapUI;
    }

    /// <summary>
    /// Energy loot is dropped here. A star that brings exp plus count to the next threshold raises
    /// the level before the star flies. For example, level 1 with 650 exp and count 100 reaches 750
    /// ≥ 700 and becomes level 2. Only one level is gained per call. Templates with LootType.type 4
    /// go straight into the inventory and raise the new-item badges. Ids without a template are
    /// added directly without animation.
    /// </summary>
    public void AddLoot(Vector3 pos, string l, int jumps = -1, int count = 1) {
        if (l == "energy")
            return;

        if (l == "star" && CloudOnce.CloudVariables.Exp + count >= GetMaxExpForLvl(CloudOnce.CloudVariables.Lvl + 1)) {
            adventurer.Close();
            dailyBonus.Close();
            HidePlantMenu();
            taskList.Close();
            CloudOnce.CloudVariables.Lvl++;
            levelUp.Show(false, "", null);
            needSave = true;
            Backend.Event("newlvl" + CloudOnce.CloudVariables.Lvl.ToString());
        }

        Transform t = loot.transform.Find(l);

        if (t != null && t.GetComponent<LootType>() != null) {
            if (t.GetComponent<LootType>().type == 4) {
                newItem.SetActive(true);
                inventoryWindow.newItem.SetActive(true);
                AddItem(l, count);
                needSave = true;
                return;
            }
        }

        if (t != null) {
            // The flying copy starts at pos and is parented to the HUD. Its end point is chosen by
            // kind below: energy icon, level star, coin or crystal button, or whichever inventory
            // button is visible.
            Loot lo = Instantiate(t).gameObject.AddComponent<Loot>();
            lo.transform.SetParent(this.transform);
            lo.start = pos;
            lo.name = l;
            lo.count = count;
            lo.maxJumps = jumps;
            lo.Init();
            if (l == "berry" || l == "meat" || l == "energy" || l == "mushroom") {
                lo.end = addEnergy.transform.Find("energy_icon").transform.position;
            } else if (l == "star") {
                lo.end = addLvl.transform.Find("star").transform.position;
            } else if (l == "coin") {
                lo.end = addCoins.transform.position;
            } else if (l == "crystal") {
                lo.end = addCrystals.transform.position;
            } else {
                lo.end = inventorybig.gameObject.activeSelf ? inventorybig.transform.position : inventory.transform.position;
            }
        } else {
            AddItem(l, count);
        }
    }

    /// <summary>
    /// Obstacle loot entries are "id" or "id:count", for example "wood:3". All of them start at the
    /// screen projection of the obstacle's bounds centre.
    /// </summary>
    public void AddLoot(EnergyObstacle obstacle) {
        var center = Camera.main.WorldToScreenPoint(obstacle.combinedBounds.center);
        foreach (string l in obstacle.loot) {
            string[] c = l.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            if (c.Length > 1) {
                AddLoot(center, c[0], -1, int.Parse(c[1]));
            } else {
                AddLoot(center, l);
            }
        }
    }

    /// <summary>
    /// Clones the hidden price label into the HUD container. deplete makes it rise and fade. A loot
    /// id swaps the icon for that item's sprite, widening it by the sprite's aspect ratio; a 120 by
    /// 60 sprite gets an x scale twice its y scale.
    /// </summary>
    public Text CreateLabel(Vector3 pos, string loot = "", bool deplete = false, float extraScale = 1) {
        Text label = Instantiate(priceLabel);
        label.transform.SetParent(uiContainer.transform);
        label.transform.localScale = Vector3.one * extraScale;
        label.transform.position = pos;
        label.gameObject.SetActive(true);
        if (deplete)
            StartCoroutine(MoveUp(label.gameObject, 150, 0.7f));
        if (loot.Length > 0) {
            Image img = label.transform.Find("coin").GetComponent<Image>();
            Sprite spr = GetLootSprite(loot);
            if (spr != null) {
                img.sprite = spr;
                img.rectTransform.sizeDelta = new Vector2(80, 80);
                img.transform.localScale = new Vector2(img.transform.localScale.y * spr.rect.width / spr.rect.height, img.transform.localScale.y);
            }
        }
        return label;
    }

    /// <summary>
    /// Subtracts the coins right away and shows a short-lived "-count" label next to the price
    /// label template.
    /// </summary>
    public void DepleteCoins(int count, Vector3 pos) {
        CloudOnce.CloudVariables.Coins -= count;
        Text label = Instantiate(priceLabel);
        label.transform.SetParent(priceLabel.transform.parent);
        label.transform.localScale = Vector3.one;
        label.transform.position = pos;
        label.gameObject.SetActive(true);
        label.text = "-" + count.ToString();
        StartCoroutine(MoveUp(label.gameObject, 100, 4f));
        needSave = true;
    }

    /// <summary>
    /// t advances by timeSpeed per second, so the label lives about 1/timeSpeed seconds (0.25 s at
    /// 4). Alpha falls by 0.3 over that lifetime. The object is destroyed at the end.
    /// </summary>
    IEnumerator MoveUp(GameObject go, float speed = 100, float timeSpeed = 4f) {
        float t = 0;
        CanvasGroup cg = go.GetComponent<CanvasGroup>();
        if (cg == null)
            cg = go.AddComponent<CanvasGroup>();
        while (t < 1) {
            go.transform.localPosition += Vector3.up * Time.deltaTime * speed;
            t += Time.deltaTime * timeSpeed;
            cg.alpha -= Time.deltaTime * timeSpeed * 0.3f;
            yield return new WaitForFixedUpdate();
        }
        Destroy(go);
    }

    /// <summary>
    /// Placed as the first sibling so the progress label draws behind the rest of the HUD; it is
    /// tracked so a scene change can destroy it.
    /// </summary>
    public void AddProgressLabel(EnergyObstacle obstacle, UnityAction ev) {
        Progress el = Instantiate(progressLabel);
        el.Show(ev, obstacle.energy, obstacle.combinedBounds.center);

        el.transform.SetParent(this.transform);
        el.transform.SetAsFirstSibling();

        progressLabels.Add(el);
    }

    /// <summary>
    /// The label sits above the obstacle centre by 80% of its half-height plus labelOffsetY.
    /// Enemies show health while other obstacles show energy cost, and the damage fields always
    /// start hidden. A click handler is attached only when ev is given.
    /// </summary>
    public void AddEnergyLabel(EnergyObstacle obstacle, UnityAction ev) {
        var center = obstacle.combinedBounds.center;

        Vector3 pos = center + Vector3.up * obstacle.combinedBounds.extents.y * 0.8f + obstacle.labelOffsetY * Vector3.up;

        EnergyUsageLabel el = Instantiate(energyUsage);
        el.gameObject.SetActive(true);
        el.amountHealth.gameObject.SetActive(obstacle.enemy);
        el.health.gameObject.SetActive(obstacle.enemy);
        el.damage.gameObject.SetActive(false);
        el.amountDamage.gameObject.SetActive(false);
        el.amount.gameObject.SetActive(!obstacle.enemy);
        el.energy.gameObject.SetActive(!obstacle.enemy);
        el.amount.text = obstacle.energy.ToString();
        el.amountHealth.text = obstacle.energy.ToString();
        el.amountDamage.text = obstacle.damage.ToString();
        el.pos = pos;

        el.GetComponent<Image>().color = Color.white;
        if (ev != null)
            el.GetComponent<Button>().onClick.AddListener(ev);

        el.transform.SetParent(this.transform);
        el.transform.SetAsFirstSibling();

        energyLabels.Add(el);
    }
#endregion

#region FORMULAS
    /// <summary>
    /// Level 1 allows 45 energy, level 2 allows 46.
    /// </summary>
    public int GetMaxEnergyForLvl(int lvl) {
        return 44 + lvl;
    }

    /// <summary>
    /// Total exp at which a level starts; the integer lvl/2 makes the curve step. Level 1 →
    /// 1*(300+0)-300 = 0, level 2 → 2*(300+200)-300 = 700, level 3 → 3*(300+300)-300 = 1500, level
    /// 4 → 4*(300+800)-300 = 4100.
    /// </summary>
    int GetMaxExpForLvl(int lvl) {
        return lvl * (300 + lvl * (lvl / 2) * 100) - 300;
    }

    /// <summary>
    /// 2D segment test using only x and y. Parallel segments return false. t and u are the
    /// positions along each segment and must both lie in [0,1]. On a hit, res is the point on
    /// segment a.
    /// </summary>
    public bool Intersects(Vector3 a1, Vector3 a2, Vector3 b1, Vector3 b2, out Vector3 res) {
        Vector3 v1 = a2 - a1;
        Vector3 v2 = b2 - b1;

        float crossDet = v1.x * v2.y - v1.y * v2.x;
        res = new Vector3();

        if (crossDet == 0) {
            return false;
        }

        Vector3 startDelta = b1 - a1;

        float t = (startDelta.x * v2.y - startDelta.y * v2.x) / crossDet;
        if (t < 0f || t > 1f) {
            return false;
        }

        float u = (startDelta.x * v1.y - startDelta.y * v1.x) / crossDet;
        if (u < 0f || u > 1f) {
            return false;
        }

        res = a1 + t * v1;
        return true;
    }

    /// <summary>
    /// Tests the segment from the screen centre to heroPos against the screen rectangle grown by
    /// shrink on every side. On a 1000 by 500 screen with shrink 0.05 the rectangle spans (-50,-25)
    /// to (1050,525). A negative shrink insets it instead. The first edge hit is returned; when
    /// there is none, heroPos is inside and is returned with intersected false.
    /// </summary>
    public Vector3 IntersectWithScreen(Vector3 heroPos, out bool intersected, float shrink = 0.05f) {
        Vector3 center = new Vector3(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2);
        Vector3 intersection = Vector3.zero;
        intersected = true;

        Vector3 bl = new Vector3(Camera.main.pixelWidth * -shrink, Camera.main.pixelHeight * -shrink);
        Vector3 tr = new Vector3(Camera.main.pixelWidth * (1 + shrink), Camera.main.pixelHeight * (1 + shrink));

        if (Intersects(center, heroPos, new Vector3(bl.x, bl.y), new Vector3(tr.x, bl.y), out intersection)) {
            return intersection;
        }
        if (Intersects(center, heroPos, new Vector3(bl.x, tr.y), new Vector3(tr.x, tr.y), out intersection)) {
            return intersection;
        }
        if (Intersects(center, heroPos, new Vector3(bl.x, bl.y), new Vector3(bl.x, tr.y), out intersection)) {
            return intersection;
        }
        if (Intersects(center, heroPos, new Vector3(tr.x, bl.y), new Vector3(tr.x, tr.y), out intersection)) {
            return intersection;
        }

        intersected = false;
        return heroPos;
    }

    /// <summary>
    /// A hero's pointer appears only when the point 1.8 units above the hero projects outside the
    /// slightly enlarged screen. It is then drawn on a rectangle inset 7% from the edges. Its arrow
    /// is rotated by the signed angle from screen up toward the hero, plus 180 degrees. The click
    /// listener is attached once, when the pointer becomes active.
    /// </summary>
    void UpdatePointers() {
        if (LevelManager.instance == null) {
            foreach (GameObject go in pointers) {
                go.SetActive(false);
            }
            return;
        }
        List<Hero> heroes = LevelManager.instance.GetAvailableHeroes();

        foreach (GameObject po in pointers) {
            Hero h = heroes.Find(t => t.name == po.name);
            if (h != null) {
                Vector3 o = Camera.main.WorldToScreenPoint(h.transform.position + Vector3.up * 1.8f);

                bool intersected = false;
                IntersectWithScreen(o, out intersected);

                if (intersected) {
                    Transform arr = po.transform.Find("arrow");

                    if (!po.activeSelf) {
                        po.SetActive(true);
                        arr.GetComponent<Button>().onClick.RemoveAllListeners();
                        arr.GetComponent<Button>().onClick.AddListener(delegate {
                            LevelManager.instance.SetCameraTarget(h.transform.position);
                        });
                    }

                    po.transform.position = IntersectWithScreen(o, out intersected, -0.07f);

                    Vector3 dir = (o - po.transform.position).normalized;

                    float angle = Mathf.Rad2Deg * Mathf.Acos(Vector3.Dot(dir, Vector3.up));
                    angle = -Mathf.Sign(Vector3.Cross(dir, Vector3.up).z) * angle;

                    arr.transform.localEulerAngles = new Vector3(0, 0, angle + 180);
                } else {
                    if (po.activeSelf)
                        po.SetActive(false);
                }
            } else {
                if (po.activeSelf)
                    po.SetActive(false);
            }
        }
    }

    bool ShowingWindows() {
        if (messageBox.gameObject.activeSelf ||
            adventurer.gameObject.activeSelf ||
            dailyBonus.gameObject.activeSelf ||
            bank.gameObject.activeSelf ||
            bankCoins.gameObject.activeSelf ||
            bankFertilizer.gameObject.activeSelf ||
            bankBomb.gameObject.activeSelf ||
            talkObject.gameObject.activeSelf ||
            inventoryWindow.gameObject.activeSelf ||
            task.gameObject.activeSelf ||
            taskList.gameObject.activeSelf ||
            treasures.gameObject.activeSelf ||
            levelUp.gameObject.activeSelf ||
            produce.gameObject.activeSelf ||
            options.gameObject.activeSelf) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A remote setting can switch cheats off; otherwise they are on only when the active profile's
    /// saved name is "CHEATS".
    /// </summary>
    bool CheatsMode() {
        if (RemoteSettings.GetBool("DisableCheats"))
            return false;
        if (PlayerPrefs.GetString(PlayerPrefs.GetInt("ActiveProfile").ToString() + "_Name") == "CHEATS") {
            return true;
        }
        return false;
    }
#endregion
    /// <summary>
    /// Cheat keys run first. GetKey keys repeat every frame while held, and GetKeyDown keys fire
    /// once. The energy display then steps up toward the stored value by 100, 10 or 1 each frame
    /// depending on the gap. Everything after the odd-frame return runs only every other frame.
    /// </summary>
    void Update() {
        if (CheatsMode()) {
            if (Input.GetKeyDown(KeyCode.Tab)) {
                console.gameObject.SetActive(!console.gameObject.activeSelf);
                console.ActivateInputField();
            }

            if (Input.GetKeyDown(KeyCode.Return) && console.gameObject.activeSelf) {
                ParseScript(console.text);
                console.gameObject.SetActive(false);
                console.text = "";
            }
        }

        if (CheatsMode() && !console.gameObject.activeSelf) {
            if (Input.GetKey(KeyCode.W)) {
                instance.AddItem("wagon");
            }
            if (Input.GetKey(KeyCode.C)) {
                Time.timeScale = 4f;
                cheats = true;
                instance.inventory.gameObject.SetActive(true);
            } else {
                Time.timeScale = 1f;
                cheats = false;
            }
            if (Input.GetKey(KeyCode.X)) {
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "star", 1, 100);
            }
            if (Input.GetKey(KeyCode.E)) {
                CloudOnce.CloudVariables.Energy += 10;
            }
            if (Input.GetKeyDown(KeyCode.P)) {
                SendNotifications();
            }

            if (Input.GetKey(KeyCode.F)) {
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "fertilizer", 1, 1);
            }

            if (Input.GetKeyDown(KeyCode.R)) {
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "potionofteleportation", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "flax", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "water", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "wood", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "grass", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "mashedpotato", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "cloth", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "stone", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "nails", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "hook", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "quartz", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "metal", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "stonedust", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "sawdust", 1, 1);
                AddLoot(new Vector2(Camera.main.pixelWidth / 2, Camera.main.pixelHeight / 2), "cannonball", 1, 1);
            }

            if (Input.GetKeyDown(KeyCode.M)) {
                CloudOnce.CloudVariables.Crystals += 10;
                CloudOnce.CloudVariables.Coins += 1000;
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                Application.Quit();
            }
        }

        bool needUpdate = false;
        if (currentEnergy < CloudOnce.CloudVariables.Energy) {
            needUpdate = true;
            if (CloudOnce.CloudVariables.Energy - currentEnergy > 100) {
                currentEnergy += 100;
            } else if (CloudOnce.CloudVariables.Energy - currentEnergy > 10) {
                currentEnergy += 10;
            } else {
                currentEnergy++;
            }
        }

        // From here on, per-frame timers such as hint and badge animation advance by only half the
        // elapsed time.
        if (Time.frameCount % 2 == 1)
            return;

        UpdatePointers();
        updateOverlapUI = true;

        adventurer.UpdateTime();

        if (move.activeSelf && moveObject != null) {
            accept.GetComponent<Image>().color = moveObject.CanAccept() ? Color.white : new Color(1, 1, 1, 0.2f);
        }

        if (needSave) {
            Save();
            needSave = false;
        }

        // Decreases are shown one point per update, so spending energy counts down visibly.
        if (currentEnergy > CloudOnce.CloudVariables.Energy) {
            needUpdate = true;
            currentEnergy--;
        }

        // Shows "current/max" below the maximum and just the number at or above it. The colour
        // goes yellow at half fill and red at 10%.
        if (needUpdate || energy.text.Length == 0 || prevEnergy != currentEnergy) {
            prevEnergy = currentEnergy;
            int MaxEnergy = GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl);
            if (CloudOnce.CloudVariables.Energy < MaxEnergy) {
                energy.text = currentEnergy + "/" + MaxEnergy;
            } else {
                energy.text = currentEnergy.ToString();

            }
            energyFill.fillAmount = currentEnergy / (float)GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl);
            energy.color = Color.white;
            if (energyFill.fillAmount <= 1f) {
                energy.color = Color.green;
            }
            if (energyFill.fillAmount <= 0.5f) {
                energy.color = Color.yellow;
            }
            if (energyFill.fillAmount <= 0.1f) {
                energy.color = Color.red;
            }
        }

        // Fades the arrow in and bobs it 30 units. Because this block runs every other frame,
        // hintAlpha grows by about 2 per second, so a click over the HUD can dismiss the arrow
        // after roughly one second.
        if (hintArrow.activeSelf) {
            hintAlpha += Time.deltaTime * 4;
            hintArrow.transform.localPosition = hintArrowPos + Vector3.up * Mathf.Sin(hintAlpha) * 30;
            hintArrow.GetComponent<Image>().color = new Color(1, 1, 1, hintAlpha);
            if (Input.GetMouseButtonDown(0) && OverlapUI() && hintAlpha > 2) {
                hintArrow.gameObject.SetActive(false);
            }
        }

        // Grows newTaskScale to 2 and then shrinks it. Visible scale is capped at 1 and alpha
        // fades in below 0.5, so the badge pops in, holds, then shrinks away.
        if (haveNewTask) {
            newTaskScale += Time.deltaTime * 4;
            if (newTaskScale >= 2) {
                newTaskScale = 2;
                haveNewTask = false;
            }
        } else {
            newTaskScale -= Time.deltaTime * 4;
            if (newTaskScale < 0) {
                newTaskScale = 0;
            }
        }
        if (newTaskScale > 0) {
            if (!newTask.activeSelf) {
                newTask.SetActive(true);
            }
            float s = newTaskScale;
            if (s > 1)
                s = 1;
            CanvasGroup newTaskGroup = newTask.GetComponent<CanvasGroup>();
            if (s < 0.5f) {
                newTaskGroup.alpha = s / 0.5f;
            } else {
                newTaskGroup.alpha = 1;
            }
            newTask.transform.localScale = new Vector3(s * 0.4f, s * 0.4f, s * 0.4f);
        } else {
            if (newTask.activeSelf) {
                newTask.SetActive(false);
            }
        }

        if (newItem.activeSelf) {
            // Bobs the badge 10 units around a fixed offset; the completed-task badge below uses
            // the same motion.
            newItem.transform.localPosition = Vector3.up * Mathf.Sin(Time.time * 4) * 10 + new Vector3(78, 73);
        }

        if (gameData.completeTasks.Count > 0) {
            if (!completeTask.activeSelf) {
                completeTask.SetActive(true);
            }
        } else {
            if (completeTask.activeSelf) {
                completeTask.SetActive(false);
            }
        }
        if (completeTask.activeSelf) {
            completeTask.transform.localPosition = Vector3.up * Mathf.Sin(Time.time * 4) * 10 + new Vector3(78, 73);
        }

        int bombcount = GetItemCount("bomb");
        if (bombcount > 0) {
            if (addBomb.activeSelf)
                addBomb.SetActive(false);
            if (!bombCountFrame.activeSelf)
                bombCountFrame.SetActive(true);
            if (prevBomb != bombcount) {
                prevBomb = bombcount;
                bombCount.text = bombcount.ToString();
            }
        } else {
            if (!addBomb.activeSelf)
                addBomb.SetActive(true);
            if (bombCountFrame.activeSelf)
                bombCountFrame.SetActive(false);
        }

        // The bomb button needs a tutorial step other than 0, a non-battle scene, and both the
        // canusebomb and bomb items.
        if (instance.gameData.tutorial != 0 && SceneManager.GetActiveScene().name != "battle" && GetItemCount("canusebomb") > 0 && GetItemCount("bomb") > 0) {
            if (!bomb.gameObject.activeSelf)
                bomb.gameObject.SetActive(true);
        } else {
            if (bomb.gameObject.activeSelf)
                bomb.gameObject.SetActive(false);
        }        

        if (prevCoins != CloudOnce.CloudVariables.Coins) {
            prevCoins = CloudOnce.CloudVariables.Coins;
            coins.text = CloudOnce.CloudVariables.Coins.ToString();
        }

        if (prevCrystals != CloudOnce.CloudVariables.Crystals) {
            prevCrystals = CloudOnce.CloudVariables.Crystals;
            crystals.text = CloudOnce.CloudVariables.Crystals.ToString();
        }

        if (prevLvl != CloudOnce.CloudVariables.Lvl) {
            prevLvl = CloudOnce.CloudVariables.Lvl;
            lvl.text = CloudOnce.CloudVariables.Lvl.ToString();
        }

        // Fill is the share of the current level's exp band. For example, level 2 with 1100 exp
        // gives (1100-700)/(1500-700) = 0.5.
        if (CloudOnce.CloudVariables.Exp != prevExp) {
            prevExp = CloudOnce.CloudVariables.Exp;
            var curexp = (float)CloudOnce.CloudVariables.Exp - GetMaxExpForLvl(CloudOnce.CloudVariables.Lvl);
            var reqexp = GetMaxExpForLvl(CloudOnce.CloudVariables.Lvl + 1) - GetMaxExpForLvl(CloudOnce.CloudVariables.Lvl);
            expFill.fillAmount = curexp / reqexp;
        }

        // Releasing a click anywhere outside the HUD closes the restore panel; the next-level
        // frame below closes the same way.
        if (restoreEnergyInfo.activeSelf && Input.GetMouseButtonUp(0) && !OverlapUI()) {
            restoreEnergyInfo.SetActive(false);
        }

        if (nextLvlFrame.activeSelf && Input.GetMouseButtonUp(0) && !OverlapUI()) {
            nextLvlFrame.SetActive(false);
        }

        // Regenerates one energy per EnergyRestore seconds, and only after Backend has received
        // the time. EnergyStart is stamped when regeneration begins and reset to 0 at full. After
        // each gain the next interval starts from the previous due time, not from now, so energy
        // earned while away is caught up one point per update.
        if (CloudOnce.CloudVariables.Energy < GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl) && Backend.timeRecieved) {
            if (CloudOnce.CloudVariables.EnergyStart == 0) {
                CloudOnce.CloudVariables.EnergyStart = Backend.currentTime.ToBinary();
                needSave = true;
            }

            DateTime tt = DateTime.FromBinary(CloudOnce.CloudVariables.EnergyStart).AddSeconds(RemoteSettings.GetInt("EnergyRestore", 60));
            TimeSpan ts = tt - Backend.currentTime;
            if (restoreEnergyInfo.activeSelf) {
                // The panel shows the same crystal cost that the restore button charges, and the
                // seconds left until the next point.
                int cost = (GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl) - CloudOnce.CloudVariables.Energy) / 5;
                if (cost < 1)
                    cost = 1;
                restoreEnergyCount.text = cost.ToString();

                int min = ts.Minutes;
                int sec = min * 60 + ts.Seconds;
                restoreEnergyTime.text = sec.ToString() + " " + LocalizedString.Localize("secshort");
            }
            if (DateTime.Compare(tt, Backend.currentTime) <= 0 || ts.TotalSeconds > RemoteSettings.GetInt("EnergyRestore", 60)) {
                CloudOnce.CloudVariables.Energy++;

                if (CloudOnce.CloudVariables.Energy >= GetMaxEnergyForLvl(CloudOnce.CloudVariables.Lvl)) {
                    CloudOnce.CloudVariables.EnergyStart = 0;
                } else {
                    CloudOnce.CloudVariables.EnergyStart = tt.ToBinary();
                }
                needSave = true;
            }
        }
    }
}
