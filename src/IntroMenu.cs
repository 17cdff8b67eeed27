/*
 * Counts time from start and shows the skip button after 5 seconds. At 43 seconds or on skip, it
 * sets musicoff to 0 and loads "camp". Destroying this component first keeps Update from repeating
 * the load.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroMenu : MonoBehaviour {
	public Button skip;
	float time;

	void Start () {
		skip.gameObject.SetActive(false);
		skip.onClick.AddListener(() => {
			Destroy(this);
			PlayerPrefs.SetInt("musicoff",0);
			Loading.Load("camp");
		});
	}

	void Update () {
		time += Time.deltaTime;
		if (time > 5)
			skip.gameObject.SetActive(true);

		if (time > 43) {
			Destroy(this);
			PlayerPrefs.SetInt("musicoff",0);
			Loading.Load("camp");
		}
	}
}
