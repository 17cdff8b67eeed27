/*
 * Building spot that shows nothing while any obstacle inside its footprint is still active, and
 * shows its unbuilt form once they are all gone. Start captures the obstacles that lie within the
 * X and Z bounds of the unbuilt object's collider, and Update then polls UpdateState to swap the
 * visible objects. Build hands the task to GameUI, whose callback marks the site built and runs
 * BuildNow. Progress is kept as flags on the Guid component: hidden, enabled, active and build.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ConstructionSite : MonoBehaviour {
public int group;
public float animationOffset = 1f;
public string task;
public string task2;
public GameObject objectsToActivate;
public GameObject buildEffect;
public GameObject objectsToDeactivate;
[HideInInspector]
public Collider collider;
public Sprite icon;
public string scriptOnEnable;
public string script;
public bool disable = false;
Vector3 defaultPos;
bool prevState = false;
bool initState = false;
bool init = false;
/// <summary>
/// Filled once in Start, so later changes to LevelManager's obstacle list are not seen; an empty
/// list makes the site count as cleared.
/// </summary>
List<EnergyObstacle> obstacles = new List<EnergyObstacle>();
public bool disableObstacles = false;
void Awake() {
    if(buildEffect != null) {
        buildEffect.SetActive(false);
    }
}

void Start() {
    collider = objectsToDeactivate.GetComponentInChildren<Collider>();
    if(!disableObstacles){
        // Add all obstacles that we want to disable
        foreach(EnergyObstacle e in LevelManager.instance.obstacles){
            // Only X and Z are compared, with strict bounds, so height is ignored and an obstacle
            // lying exactly on the edge is left out.
            if(e.transform.position.x > collider.bounds.min.x) {
                if(e.transform.position.x < collider.bounds.max.x) {
                    if(e.transform.position.z > collider.bounds.min.z) {
                        if(e.transform.position.z < collider.bounds.max.z) {
                            obstacles.Add(e);
                        }
                    }
                }
            }
        }
    }

    // Progress flags live on a Guid, so one is created when the object lacks it.
    if(GetComponent<Guid>()==null) {
        gameObject.AddComponent<Guid>().Generate();
    }

    if(objectsToActivate != null) {
        defaultPos = objectsToActivate.transform.localPosition;
    }
}


void Update() {
    if(!LevelManager.instance.init ) { return; }

    if(!init) {
        init = true;
        // A site saved as hidden is switched off once, after the level has loaded its state.
        if(GetComponent<Guid>().Contains("hidden") ) {
            gameObject.SetActive(false);
            return;
        }
    }
    UpdateState();
}

public bool IsDisabled() {
    // A saved enabled flag overrides the disable switch.
    return disable && !GetComponent<Guid>().Contains("enabled");
}

public bool IsActive(){
    return obstacles.Find( o => o.gameObject.activeSelf ) == null;
}

public void Build(){
    if(GetComponent<Guid>().Contains("build")) { 
        return;
    }

    // The callback runs only when GameUI completes the task; resetting initState makes UpdateState
    // apply the built visuals again.
    GameUI.instance.ShowTask( transform.position, task, icon, ()=>{
        GetComponent<Guid>().Add("build");
        initState = false;
        StartCoroutine(BuildNow());
    }, group);
    
}

IEnumerator BuildNow() {
    UpdateState();

    if(buildEffect != null && objectsToActivate != null) {
        Vector3 pos = objectsToActivate.transform.localPosition;

        objectsToActivate.transform.localPosition += Vector3.up * animationOffset;
        buildEffect.SetActive(true);
        float t = 0f;
        while(t < 1f) {
            t += Time.deltaTime * 4f;
            if(t > 1f) {
                t = 1f;
            }
            
            objectsToActivate.transform.localPosition = (defaultPos - pos) * t + pos;

            yield return new WaitForFixedUpdate();
        }
    }

    GameUI.instance.ParseScript(script);
    enabled = false;
    GameUI.instance.CompleteTask(task);

    DataTypes.Tasks d = Data.tasks.ContainsKey(task) ? Data.tasks[task] : null;
    if(d != null) {
        // Requirements are comma-separated item:count pairs, and count defaults to 1, e.g.
        // wood:3,stone removes 3 wood and 1 stone.
        foreach(string req in d.requiements.Split(new string[]{","},System.StringSplitOptions.RemoveEmptyEntries)) {
            string[] ri = req.Split(new string[]{":"},System.StringSplitOptions.RemoveEmptyEntries);

            int count = 1;
            if(ri.Length >= 2) {
                count = int.Parse(ri[1]);
            }

            GameUI.instance.RemoveItem(ri[0], count);
        }
    }

}

void UpdateState() {
    if(IsDisabled())   { return; }
    // Runs on the first call and whenever the cleared state flips; the saved active flag keeps
    // scriptOnEnable from firing again in later sessions.
    if(prevState != IsActive() || !initState) {
        if(IsActive() && !IsDisabled()) {
            if(!GetComponent<Guid>().Contains("active") ) {
                GameUI.instance.ParseScript(scriptOnEnable);
            }
            GetComponent<Guid>().Add("active");
        }
    }

    if(prevState != IsActive()  || !initState) {
        prevState = IsActive();
        initState = true;
        // We should activate / deactivate objects
        if(!IsActive()) {
            if(objectsToActivate != null) {
                objectsToActivate.SetActive(false);
            }
            objectsToDeactivate.SetActive(false);
        } else {
            if(GetComponent<Guid>().Contains("build")) {
                if(objectsToActivate != null) {
                    objectsToActivate.SetActive(true);
                }
                if(objectsToDeactivate != null) {
                    objectsToDeactivate.SetActive(false);
                }
            } else {
                if(objectsToActivate != null) {
                    objectsToActivate.SetActive(false);
                }
                if(objectsToDeactivate != null) {
                    objectsToDeactivate.SetActive(true);
                }
            }
        }

        LevelManager.instance.UpdateMoveableObjects();
    }
}

}
