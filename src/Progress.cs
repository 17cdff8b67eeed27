/*
 * Progress bar over a world position on screen. Show starts it: the bar fills over a time that
 * grows with the energy spent, then the callback runs, GameUI forgets the label and it destroys
 * itself.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Progress : MonoBehaviour {
	public Image fill;

	UnityAction ev;
	Vector3 worldPos;
	float time;
	float duration;
	bool running;

	/// <summary>
	/// One second plus half a second per energy point: energy 3 fills in 2.5 seconds.
	/// </summary>
	public void Show(UnityAction _ev, int energy, Vector3 _worldPos) {
		ev = _ev;
		worldPos = _worldPos;
		duration = 1f + energy * 0.5f;
		time = 0;
		running = true;
		fill.fillAmount = 0;
		gameObject.SetActive(true);
		transform.position = Camera.main.WorldToScreenPoint(worldPos);
	}

	void Update() {
		if (!running)
			return;
		transform.position = Camera.main.WorldToScreenPoint(worldPos);
		time += Time.deltaTime;
		fill.fillAmount = time / duration;
		if (time < duration)
			return;
		running = false;
		if (ev != null)
			ev();
		GameUI.instance.RemoveProgressLabel(this);
		Destroy(gameObject);
	}
}
