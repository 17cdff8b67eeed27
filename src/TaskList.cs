/*
 * Lists one row for each completed task and then one for each active task, and clears the previous
 * rows every time Show is called. Choosing a row closes the panel, restores the main UI and calls
 * GameUI.instance.CompleteTask with that id. Escape closes the panel, and so does having no rows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Events;

public class TaskList : MonoBehaviour {
	public Button close;
	public TaskListSlot slot;
	public Transform content;

	// Use this for initialization
	void Start () {
		slot.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}

	void AddSlot(string id, bool completed) {
		TaskListSlot ts = GameObject.Instantiate (slot);
		ts.transform.SetParent (content);
		ts.transform.position = Vector3.zero;
		ts.transform.localScale = Vector3.one;
		ts.gameObject.SetActive(true);

		// Each row's callback captures its own id.
		ts.Show (id, completed, delegate() {
			LevelManager.instance.clickDelay = 0.5f;
			gameObject.SetActive(false);
			GameUI.instance.uiContainer.SetActive(true);
			GameUI.instance.uiCurrency.SetActive(true);
			GameUI.instance.CompleteTask(id, true);
		});
	}

	public void Close()
	{
		transform.GetComponentInChildren<UIAnimation>().Hide (delegate() {
			LevelManager.ClickDelay(0.5f);
			gameObject.SetActive(false);
			GameUI.instance.uiContainer.SetActive(true);
			GameUI.instance.uiCurrency.SetActive(true);
		}, false);
	}

	public void Show (List<string> completedTask, List<string> activeTasks) {
		LevelManager.ClickDelay(0.5f);
		gameObject.SetActive(true);

		GameUI.instance.uiContainer.SetActive(false);
		GameUI.instance.uiCurrency.SetActive(false);

		transform.GetComponentInChildren<UIAnimation>().Show (1.0f, 0.0f, false, false);

		close.onClick.RemoveAllListeners ();
		close.onClick.AddListener(delegate () {
			Close();
		});

		// Destroy takes effect at the end of the frame, so old rows are still present while the
		// new ones are added.
		foreach (Transform t in content) {
			Destroy (t.gameObject);
		}
			
		foreach(string task in completedTask) {
			AddSlot (task, true);
		}

		foreach(string task in activeTasks) {
			AddSlot (task, false);
		}
	}
		
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Close ();
		}

		// If both lists were empty, content is empty on the next frame and the panel closes right
		// after opening.
		if (content.childCount == 0) {
			Close ();
		}
	}
}
