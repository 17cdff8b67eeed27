/*
 * Plays one intro video on a raw image, with an optional separate audio track, a timed subtitle
 * line and a skip button that appears after three seconds. Start hides everything, registers the
 * static instance and calls Play at once. Play activates the object and restarts the PlayVideo
 * coroutine. The coroutine checks once a second whether the player is prepared, then loops each
 * physics step until the clip ends or skip is clicked. Finally it hides the UI and clears the flag
 * that the static Playing property reports.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

[System.Serializable]
public class GameVideoPlayerSubtitle {
	public float start,end;
	public string subtitle;
}

public class GameVideoPlayer : MonoBehaviour {
	public static GameVideoPlayer instance;
	/// <summary>
	/// Reports false whenever no instance is registered, before Start runs or after OnDestroy.
	/// </summary>
	public static bool Playing { get { return instance != null && instance.playing; } }
	bool playing;

	public RawImage texture;
	public VideoPlayer videoPlayer;
	public AudioSource audioSource;
	public Text subtitle;
	public Button skip;
	public List<GameVideoPlayerSubtitle> subtitles;

	void Start () {
		gameObject.SetActive(false);
		skip.gameObject.SetActive(false);
		texture.gameObject.SetActive(false);
		instance = this;
		Play();
	}

	public void OnDestroy() {
		instance = null;
	}

	public void Play() {
		gameObject.SetActive(true);
		// Stopping earlier runs keeps two PlayVideo loops from driving the same UI when Play is
		// called again.
		StopAllCoroutines();
		StartCoroutine(PlayVideo());
	}

	IEnumerator PlayVideo() {
		playing = true;
		skip.gameObject.SetActive(false);
		// Вызываем подготовку проигрывателя
       videoPlayer.Prepare();
 
		// Ждём пока подготовка завершится
		while (videoPlayer.isPrepared == false){
			yield return new WaitForSeconds(1.0f);
		}

		texture.texture = videoPlayer.texture;
		videoPlayer.Play();
		// The separate audio track starts only when the musicoff preference reads 0, which is also
		// its value when the key was never set.
		if (PlayerPrefs.GetInt("musicoff") == 0) 
			audioSource.Play();
		texture.gameObject.SetActive(true);

		bool skipped = false;
		// Clearing first keeps a repeated Play from stacking listeners that capture the skipped
		// flags of earlier runs.
		skip.onClick.RemoveAllListeners();
		skip.onClick.AddListener(() => {
			skipped = true;
		});

		// Ждём пока проигрывание закончится
		while (videoPlayer.isPlaying && skipped == false){
			if (videoPlayer.time >= 3.0f)
				skip.gameObject.SetActive(true);

			subtitle.gameObject.SetActive(false);
			foreach(var d in subtitles) {
				// The first entry whose open interval contains the current time wins, and the ends
				// are excluded: with start 2 and end 5, nothing shows at exactly 2.0.
				if (d.start < videoPlayer.time && d.end > videoPlayer.time) {
					subtitle.gameObject.SetActive(true);
					subtitle.text = LocalizedString.Localize(d.subtitle,false);
					break;
				}
			}

			// Ждём
			yield return new WaitForFixedUpdate();
		}
		skip.gameObject.SetActive(false);
		
		texture.gameObject.SetActive(false);
		playing = false;
		gameObject.SetActive(false);
	}
}
