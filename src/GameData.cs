/*
 * Serializable save data: settings, the current scene and dialog, inventory, task lists and
 * per-scene object state.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

[System.Serializable]
public class GuidState {

public string key;
public string val;

}

[System.Serializable]
public class GuidSavedState {
    public string guid;
    public List<GuidState> state = new List<GuidState>();
}

[System.Serializable]
public class SceneState {
    public string name; // core scene name
    /// <summary>
    /// Saved flags for each Guid in the scene, each stored as a key and value pair.
    /// </summary>
    public List<GuidSavedState> state = new List<GuidSavedState>();
}

[System.Serializable]
public class GameData {

public bool removeAds = false;
public bool sfx;
public bool music;
public string lang;


public string currentScene;
public string currentDialog;

public int tutorial = 0; // Progress rate


public List<SceneState> scenes = new List<SceneState>();
public List<InventoryItem> currentInventory = new List<InventoryItem>();
/// <summary>
/// Ids of tasks in progress and of tasks finished.
/// </summary>
public List<string> currentTasks = new List<string>();
public List<string> completeTasks = new List<string>();

}
