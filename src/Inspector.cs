/*
 * Debug console panel that starts hidden and closes on its button. Text submitted in its field
 * hides the panel, runs as a GameUI script and clears the field, while a label shows a smoothed
 * frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inspector : MonoBehaviour {
	public Button close;
	public Text fps;
	public InputField input;

	void Start () {
		gameObject.SetActive(false);
		close.onClick.AddListener(() => {
			gameObject.SetActive(false);
		});
		input.onEndEdit.AddListener((r) => {
			// Editing also ends when the field loses focus; only Return with some text submits.
			if (r.Length == 0 || !(Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)))
				return;
			gameObject.SetActive(false);
			GameUI.instance.ParseScript(r);
			input.text = "";
		});
	}
	
	float prevfps;

	void Update () {
		var f = 1.0f / Time.unscaledDeltaTime;
		// Moves 10% toward the current rate each frame. Unscaled time keeps the reading valid when
		// the time scale is 0.
		prevfps += (f - prevfps) * 0.1f;
		fps.text = ((int)prevfps).ToString();
	}
}
