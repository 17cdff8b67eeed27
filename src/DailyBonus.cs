/*
 * Daily gift screen whose chests are buttons, with each chest's state kept as flags on a Guid in
 * the global scope: readyN and collectedN, numbered from 1. InitGuid wires each button so that a
 * ready, uncollected chest is marked collected and shown open. Half a second later it grants the
 * rewards encoded in the button's name and redraws the chest, and after another half second the
 * screen closes. Update pulses ready chests that have not yet been collected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class DailyBonus : MonoBehaviour {

/// <summary>
/// Seconds per gift; Start replaces it with the remote DailyBonus hours, 6 by default, giving 6 *
/// 3600 = 21600.
/// </summary>
public static float timeForEachGift = 24f * 3600f;
public Button[] gifts;
public Button close;
public Text desc;

public Guid guid;
bool logged = false;
bool init = false;

void InitGuid() {
    if(guid != null)  { return; }

    guid = gameObject.AddComponent<Guid>();
    guid.guid = "DailyBonus";

    guid.Assign( GameUI.instance.AssignGuid("global", guid.guid) );

    for(int i = 0; i < gifts.Length; ++i) {
        // Copying the index gives each listener its own value rather than the shared loop
        // variable.
        int id = i;

        gifts[id].onClick.AddListener( ()=>{

            if(guid.Contains("collected" + (id + 1).ToString())) { return; }
            
            if(!guid.Contains("ready" + (id +1).ToString())) { return; }

            guid.Add("collected" + (id + 1).ToString());

            gifts[id].transform.Find("open").gameObject.SetActive(false);
            gifts[id].transform.Find("openfull").gameObject.SetActive(true);

            StartCoroutine(waitThenCallback(0.5f, ()=> {
                // Give reward
                foreach(string ri in gifts[id].name.Split(new string[]{","},StringSplitOptions.RemoveEmptyEntries)) {
                    string[] r = ri.Split(new string[]{":"},StringSplitOptions.RemoveEmptyEntries);
                    GameUI.instance.AddLoot(gifts[id].transform.position, r[0], -1, int.Parse(r[1]) );
                }

                UpdateChest(id);

                StartCoroutine(waitThenCallback(0.5f, ()=>{
                    Close();

                }));
            }));
        } );
    }
}

void Start() {

    timeForEachGift = RemoteSettings.GetInt("DailyBonus", 6) * 3600;

    gameObject.SetActive(false);

    close.onClick.AddListener(()=>{
        Close();
    });
}

public void Close() {
    // After the hide animation ends, the level gets a 0.5 s click delay and the main UI and
    // currency bar are shown again.
    transform.GetComponentInChildren<UIAnimation>().Hide(()=>{
        if(LevelManager.instance != null) {
            LevelManager.instance.clickDelay = 0.5f;
        }
        
        gameObject.SetActive(false);
        GameUI.instance.uiContainer.SetActive(true);
        GameUI.instance.uiCurrency.SetActive(true);
    }, false);
}

public void UpdateChest(int id) {
    // All children are hidden first, so exactly one of empty, open or closed is shown, and
    // collected takes precedence over ready.
    foreach(Transform t in gifts[id].transform) {
        t.gameObject.SetActive(false);
    }

    gifts[id].transform.Find("day").GetComponent<Text>().text = LocalizedString.Localize("day") + " " + (id+1).ToString();
    if(guid.Contains("collected" + (id + 1).ToString())) {
        gifts[id].transform.Find("empty").gameObject.SetActive(true);
    }
    else if(guid.Contains("ready" + (id + 1).ToString())) {
        gifts[id].transform.Find("open").gameObject.SetActive(true);
    } else {
        gifts[id].transform.Find("closed").gameObject.SetActive(true);
    }
    gifts[id].transform.localEulerAngles = Vector3.zero;
    gifts[id].transform.Find("day").gameObject.SetActive(true);


}

IEnumerator waitThenCallback(float time, UnityAction callback) {
    yield return new WaitForSeconds(time);
    callback.Invoke();
}

bool CollectedAll() {
    for(int i = 0 ; i < gifts.Length; ++i ) {
        if(!guid.Contains("collected" + (i + 1).ToString())) {
            return false;
        }
    }
    return true;
}

void Update() {

    for(int i = 0; i < gifts.Length; ++i) {
        if(guid.Contains("ready" + (i + 1).ToString())) {
            if(!guid.Contains("collected" + (i + 1).ToString()) ) {
                // Scale pulses between 0.9 and 1.1, one cycle about every 2.1 seconds.
                gifts[i].transform.Find("open").transform.localScale = Vector3.one * (Mathf.Sin(Time.time * 3f) * 0.1f + 1f);
            }
        }
    }
}

public void Show() {

    // Does nothing until the level is initialized and backend time has arrived, or when the screen
    // is already showing.
    if(LevelManager.instance == null || !LevelManager.instance.init || !Backend.timeRecieved) {
        return;
    }

    if(gameObject.activeSelf) { 
        return;
    }

    InitGuid();
    // A cycle starts at the first Show and again once every gift is collected; gift n is ready
    // once n-1 periods of timeForEachGift have passed since its start.
    if(!guid.Contains("start") || CollectedAll()) {
        guid.Clear();
        guid.Add("start", Backend.currentTime.ToBinary().ToString());
    }
    DateTime start = DateTime.FromBinary(long.Parse(guid.Get("start")));
    bool gotOne = false;
    for(int i = 0; i < gifts.Length; ++i) {
        if((Backend.currentTime - start).TotalSeconds >= i * timeForEachGift) { guid.Add("ready" + (i + 1).ToString()); }
        gotOne |= guid.Contains("ready" + (i + 1).ToString()) && !guid.Contains("collected" + (i + 1).ToString());
        UpdateChest(i);
    }
    GameUI.instance.needSave = true;

    // Opens only with a gift to claim.
    if(!gotOne) { return; }
    GameUI.instance.uiContainer.SetActive(false);
    GameUI.instance.uiCurrency.SetActive(false);
    gameObject.SetActive(true);
    transform.GetComponentInChildren<UIAnimation>().Show();
}

}
