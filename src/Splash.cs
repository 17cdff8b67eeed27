/*
 * Shows splash0.jpg and then splash1.jpg from StreamingAssets, each faded in, held and faded out
 * over three seconds, and stores a language number from language.txt in PlayerPrefs. Files are
 * read through WWW coroutines, and the sprite arrives in a callback that resets the fade clock. If
 * a SplashSettings instance already exists, or an image fails to load, the splash hides as soon as
 * the first load finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using CloudOnce;
using System.Collections;
using System.IO;
using UnityEngine.Events;

public class Splash : MonoBehaviour {
	Image splash;
	float t;
	int splashid;
	bool menuVisited;

	public IEnumerator LoadTextConfig()
	{
		string url;

		string filepath = Path.Combine(Application.streamingAssetsPath, "language.txt");
		url = "file://" + filepath;

		WWW localFile = new WWW(url);
		yield return localFile;

		// Any non-empty text first stores 1, then an exact match of en, de, fr or nl stores 1 to
		// 4; text with extra characters such as a trailing newline keeps 1.
		if (localFile != null && !string.IsNullOrEmpty(localFile.text))
		{
			PlayerPrefs.SetInt ("language", 1);
			if (!string.IsNullOrEmpty(localFile.text))
			{
				if (localFile.text == "en")
				{
					PlayerPrefs.SetInt ("language", 1);
				}

				if (localFile.text == "de")
				{
					PlayerPrefs.SetInt ("language", 2);
				}

				if (localFile.text == "fr")
				{
					PlayerPrefs.SetInt ("language", 3);
				}

				if (localFile.text == "nl")
				{
					PlayerPrefs.SetInt ("language", 4);
				}
			}
		}
	}

	public IEnumerator LoadSprite(string filename, UnityAction<Sprite> fnc)
	{
		string url;
		Texture2D texture2D = null;
		Sprite sprite = null;

		string filepath = Path.Combine(Application.streamingAssetsPath, filename);
		url = "file://" + filepath;

		WWW localFile = new WWW (url);
		yield return localFile;
		texture2D = localFile.texture;

		if (localFile != null && localFile.error == null && texture2D != null) {
			sprite = Sprite.Create (texture2D, new Rect (0, 0, texture2D.width, texture2D.height), Vector2.zero);
		}

		// The callback runs even when the sprite is null, and LoadNextSplash treats a null sprite
		// as the end of the splashes.
		if (fnc != null) {
			fnc.Invoke(sprite);
		}
	}

	// Use this for initialization
	void Start () {
		splash = gameObject.GetComponent<Image> ();
		splash.color = Color.black;
		splashid = 0;
		t = 0.0f;

		StartCoroutine (LoadTextConfig ());

		LoadNextSplash ();

		// This is read before the new SplashSettings below is created, and that object sets
		// instance only in its own Start, so it is null on the first launch.
		menuVisited = SplashSettings.instance != null;

		new GameObject().AddComponent<SplashSettings> ();
	}

	void LoadNextSplash() {
		StartCoroutine (LoadSprite("splash" + splashid + ".jpg", delegate (Sprite sprite) {
			splash.sprite = sprite;
			t = 0.0f;
			if (sprite == null) {
				gameObject.SetActive(false);
				menuVisited = true;
			}
			if (menuVisited)
			{
				gameObject.SetActive(false);
			}

			return;
		}));
	}

	// Update is called once per frame
	void Update () {
		if (splash.sprite != null) {
			float lastT = t;

			t += Time.deltaTime;
			float val = 1.0f;
			// Brightness rises from 0 to 1 in the first second, holds until 2 and falls until 3;
			// for example, t = 2.5 gives 0.5.
			if (t < 1.0f) {
				val = t;
			}
			if (t > 2.0f) {
				val = 3.0f - t;
			}
			if (lastT < 3.0f && t >= 3.0f) {
				val = 0.0f;
				t = 0.0f;
				splash.sprite = null;
				splashid++;
				// Only splash0 and splash1 are shown.
				if (splashid < 2) {
					LoadNextSplash ();
				} else { 
					gameObject.SetActive(false);
				}
			}
			splash.color = new Color(val, val, val);
		}
	}
}
