/*
 * Clearable obstacle that fades in as the clouds over it lift and drops loot when destroyed. Awake
 * gathers sprite renderers, bounds and a collider and scales energy. Update, spread over three
 * frames, loads saved state once via Init, turns cloud cover into a target alpha and eases the
 * sprites toward it. Pickup plays a squash animation that grants loot halfway, then calls
 * DestroyObstacle, which saves energy -1 so that Init removes the obstacle on the next load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EnergyObstacle : MonoBehaviour {

public int group;

public int energy;
public bool enemy = false;
public float affectFog = 1.5f;
public float labelOffsetY = 0f;
public GameObject effect;
public int damage = 1;
public float alphaPrecision = 0.7f;
public bool checkCloud = true;

static int eoid = 0;
int id;

[HideInInspector]
public Collider collider;
[SerializeField]
public string[] loot;
	private bool lootPickedup = false;
public string task;

[HideInInspector]
public Bounds combinedBounds;
Vector3 scale;
bool destroying = false;
private bool busy = false;
private float busyTime = 0f;

List<Cloud> cachedClouds = new List<Cloud>();

float currentAlpha = 0.99f;
float targetAlpha = 1f;
float maxAlpha = 1f;

float prevMaxAlpha = 1f;
float prevAlpha = -1f;


List<SpriteRenderer> sr = new List<SpriteRenderer>();
bool init = false;

public string scriptOnAppear;
public string script;

void Awake() {

    // Instances take ids 0, 1, 2 in turn, and Update works only on frames where frameCount % 3
    // matches, spreading the load.
    id = eoid % 3;
    eoid++;

    collider = GetComponent<Collider>();
    if(collider == null ) {
        collider = gameObject.GetComponentInChildren<Collider>();
    }
    if(collider == null ) {
        collider = gameObject.AddComponent<BoxCollider>();
    }

    if(GetComponent<SpriteRenderer>() != null ) {
        SpriteRenderer spr = GetComponent<SpriteRenderer>();
        sr.Add( spr );
        // A flipped sprite is turned 180 degrees around Y instead of using flipX.
        if(spr.flipX) {
            spr.flipX = false;
            transform.localEulerAngles += Vector3.up * 180f;
        }
    }

    foreach(SpriteRenderer spr in GetComponentsInChildren<SpriteRenderer>()) {
        sr.Add(spr);
    }


    CalcBounds();

    if(!enemy ) {
        // Non-enemy energy is a third of the set value, kept within 1 to 5: 9 gives 3, 20 gives 5,
        // 2 gives 1.
        energy /= 3;
        if(energy > 5) {
            energy = 5;
        }
        if(energy < 1) {
            energy = 1;
        }
    }
    affectFog *= 1.6f;

    if(checkCloud) {
        // Cloud-checked obstacles start fully transparent until Update measures the cover.
        currentAlpha = 0f;
        targetAlpha = 0f;
        maxAlpha = 0f;
        prevMaxAlpha = 0f;
    }

}

IEnumerator waitThenCallback(float time, UnityAction callback) {
    yield return new WaitForSeconds(time);
    callback.Invoke();
}

void Init() {

    if(init) { return; }
    if(GetComponent<Guid>() == null ) {
        Debug.LogError("No GUID for " + name);
        return;
    }

    // Saved energy replaces the inspector value, and -1 marks an obstacle destroyed in an earlier
    // session.
    energy = int.Parse(GetComponent<Guid>().Get("energy", energy.ToString()));

    if(energy == -1) {

        // Check if this was the boss, and play epilog
        if(GetComponent<Guid>().Contains("defeat") ) {
            GameUI.instance.ParseScript(script);          
            GetComponent<Guid>().Remove("defeat");     
        }

        gameObject.SetActive(false);
        // Init direct destroying, no any effects, since Awake invokes before OnEnable
        LevelManager.instance.DestroyObstacle(this, true);
    }
    

    if(GetComponent<Guid>().Contains("hidden") ) {
        // Deactivate it now
        gameObject.SetActive(false);
        return;
    }
    init = true;
    
}

public void Save() {
    GetComponent<Guid>().Add("energy", energy.ToString());
    if(task.Length > 0) {
        GetComponent<Guid>().Add("task", task);
    }
}

/// <summary>
/// The collider and the destroying flag switch off at once, so IsEnabled is false during the delay;
/// deactivation, task completion and loot follow the delay, and loot is skipped if Pickup already
/// granted it.
/// </summary>
public bool DestroyObstacle(float delay = 0.4f, bool bomb = false) {

    GameUI.instance.needSave = true;

    if(effect != null) {
        GameObject fx = Instantiate(effect);
        if(bomb) {
            foreach(AudioSource audio in fx.transform.GetComponentsInChildren<AudioSource>()) {
                audio.enabled = false;
            }
        }

        fx.transform.position = transform.position;
        Destroy(fx, 2f);
    }

    energy = -1;
    GameUI.instance.ParseScript(script);
    Save();

    StartCoroutine(waitThenCallback(delay, ()=>{
        gameObject.SetActive(false);
        GameUI.instance.CompleteTask(task); // Completes obtain some stuff task
		if(!lootPickedup) { // second time, wheb bomb
			GameUI.instance.AddLoot(this);
		}
    }));
    destroying = true;
    collider.enabled = false;
    return true;
}


public void Busy(bool b) {

    busy = b;
    if(busy) {
        // Update counts this down by one frame's time only every third frame and pauses while
        // inactive, so at a steady frame rate it lasts about 6 seconds.
        busyTime = 2f;
    }
}


public bool IsVisible() {
    // Uses the cloud-based target rather than the current fade; alphaPrecision is 0.7 by default.
    return targetAlpha >= alphaPrecision ;
}


public bool IsEnabled() {
    return gameObject.activeSelf && !destroying && !busy;
}

void Start() {
    scale = transform.localScale;
}

void CalcBounds() {
    Renderer[] meshes = gameObject.GetComponentsInChildren<Renderer>();
    if(gameObject.GetComponent<Renderer>() != null) {
        combinedBounds = gameObject.GetComponent<Renderer>().bounds;
    } else if(meshes.Length > 0) {
        combinedBounds = meshes[0].bounds;
    }
    
    foreach(Renderer mf in meshes ) {
        combinedBounds.Encapsulate(mf.bounds);
    }

    if(gameObject.GetComponent<Renderer>() != null) {
        combinedBounds.Encapsulate(gameObject.GetComponent<Renderer>().bounds);
    }
}

void SetAlpha(float alpha) {

    if(alpha < 0f ) { alpha = 0f; }
    if(alpha > 1f) { alpha = 1f; }

    currentAlpha = alpha;
    foreach(SpriteRenderer spr in sr ) {
        spr.color = new Color(1f, 1f, 1f, alpha);
    }

    // active/hide at once
    foreach(SpriteRenderer spr in sr ) {
        // Sprites are disabled at zero alpha, and skinned meshes are shown only at exactly full
        // alpha.
        spr.enabled = alpha > 0;
    }


    foreach(SkinnedMeshRenderer smr in gameObject.GetComponentsInChildren<SkinnedMeshRenderer>()) {
        smr.enabled = alpha == 1f; 
    }

}

public void Light(float a) {
    SpriteRenderer sr = GetComponent<SpriteRenderer>();
    if(sr != null) {
        // Sets brightness through the RGB channels and keeps the current alpha.
        sr.color = new Color(a, a, a, sr.color.a);
    }
}

public void Pickup() {
    destroying = true;
    // Stopping coroutines also cancels any delayed callback from an earlier DestroyObstacle.
    StopAllCoroutines();
    StartCoroutine(Animate());
    
}


IEnumerator Animate() {

    transform.localScale = scale;
    float t = 0f;
    while(t < 1f) {
        // Scale follows 1 + 0.2 sin(2πt + π): 1 at t=0, 0.8 at 0.25, 1.2 at 0.75 and 1 again at
        // the end, with t rising 4 per second.
        transform.localScale = scale * (Mathf.Sin(t * Mathf.PI * 2f + Mathf.PI) * 0.2f + 1f);
        t += Time.deltaTime * 4f;

        // Loot is granted once at the halfway point, and the flag makes the final DestroyObstacle
        // skip its own drop.
        if(t > 0.5f && !lootPickedup) {
            GameUI.instance.AddLoot(this);
            lootPickedup = true;
        }
        yield return new WaitForFixedUpdate();
    }


    transform.localScale = scale;
    DestroyObstacle(0f);
}

void Update() {

    if(Time.frameCount % 3 != id) { return; }

    if(!LevelManager.instance.init) { return; }
    Init();

    if(!init || !gameObject.activeSelf ) { return; }

    if(busyTime > 0f ) {
        busyTime -= Time.deltaTime;
        if(busyTime <= 0f) {
            busy = false;
        }
    }

    if(checkCloud) {
        // maxAlpha is 1 minus the cover that HaveCloud reports; values above 0.9 snap to 1, and
        // values below 0.3 hide the obstacle at once with no fade.
        maxAlpha = 1f - LevelManager.instance.HaveCloud( transform.position, cachedClouds );
        if(maxAlpha > 0.9f) {
            maxAlpha = 1f;
        }

        if(maxAlpha < 0.3f) {
            maxAlpha = 0f;
            targetAlpha = maxAlpha;
            currentAlpha = targetAlpha;
            SetAlpha(0f);
        }

        // With no cached clouds left, the saved script flag lets scriptOnAppear run only once
        // across sessions, and cloud checks stop.
        if(cachedClouds.Count == 0) {  
            if(!GetComponent<Guid>().Contains("script") ) {
                GameUI.instance.ParseScript(scriptOnAppear);
                GetComponent<Guid>().Add("script");
            }       
            checkCloud = false;
            currentAlpha = 1f;
            targetAlpha = 1f;
            maxAlpha = 1f;
            prevMaxAlpha = 1f;
        }

        if(prevMaxAlpha != maxAlpha && checkCloud) {
            // Any new value at or above alphaPrecision snaps to full visibility.
            if(maxAlpha >= alphaPrecision){
                maxAlpha = 1f;
            }
            prevMaxAlpha = maxAlpha;
            targetAlpha = maxAlpha;

            if(prevMaxAlpha == 1f && !GetComponent<Guid>().Contains("script") ) {
                GameUI.instance.ParseScript(scriptOnAppear);   
                GetComponent<Guid>().Add("script");
            }
        }
    } 

    if(currentAlpha != targetAlpha) {
        if(currentAlpha < targetAlpha) {
            // Alpha moves 8 per second of frame time, and since this runs every third frame, a
            // full fade at 60 fps takes about 8 steps, roughly 0.4 seconds.
            currentAlpha += Time.deltaTime * 2f * 4f;
            if(currentAlpha > targetAlpha){ currentAlpha = targetAlpha; }
        }
        if(currentAlpha > targetAlpha) {
            currentAlpha -= Time.deltaTime * 2f * 4f;
            if(currentAlpha < targetAlpha){ currentAlpha = targetAlpha; }
        }
            
            SetAlpha(currentAlpha);
    }
}



}
