/*
 * Keeps one persistent loading screen that switches scenes once the backend has reported server
 * time and the screen fader has faded out. Load or _Load picks the next scene and shows the panel.
 * Update waits for those conditions and then starts LoadAsyncScene, which loads the scene, fills
 * the progress bar, fades in and hides the panel. With the destroy flag set, the music player,
 * this object and GameUI are destroyed around the load and their static instances are cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    public static Loading instance;

    public Image progress;
    public Text status;
    public GameObject[] levels;

    public GameObject music;

    bool loading = false;
    bool destroy = false;

    public static void Load(string s, bool destroy = false)
    {
        // Does nothing when no instance exists.
        if (instance != null)
            instance._Load(s, destroy);
    }

    public void _Load(string s, bool _destroy = false)
    {
        // Stops a load that is already running and clears loading, so Update can start a fresh one
        // for the new scene.
        StopAllCoroutines();
        loading = false;
        destroy = _destroy;
        gameObject.SetActive(true);
        nextScene = s;
        progress.fillAmount = 0;

        foreach (GameObject go in levels)
        {
            // Only the level picture whose object name equals the scene name is shown.
            go.SetActive(go.name == nextScene);
        }
    }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
            // The first start for the active profile goes to "intro" with music switched off and
            // marks the profile, so later starts go to "camp".
            int profile = PlayerPrefs.GetInt("ActiveProfile");
            if (PlayerPrefs.GetInt(profile + "_Introduction") == 0)
            {
                PlayerPrefs.SetInt("musicoff", 1);
                _Load("intro", false);
                PlayerPrefs.SetInt(profile + "_Introduction", 1);
            }
            else
                _Load("camp", false);
        }
        else if (instance != this)
            Destroy(gameObject);
    }

    string nextScene = "";

    IEnumerator LoadAsyncScene()
    {
        // Set first so that Update does not start a second copy of this coroutine while it runs.
        loading = true;

        if (destroy)
        {
            Destroy(MusicPlayer.instance.gameObject);
            MusicPlayer.instance = null;
        }
        
        SceneManager.LoadScene(nextScene);

        float t = 0;

        while (true)
        {
            // Other scenes report their own build progress on the second half of the bar, so a
            // levelLoadingProgress of 0.4 shows 0.7; the listed scenes jump straight to full.
            if (nextScene != "battle" && nextScene != "empty" && nextScene != "intro" && nextScene != "menu")
                progress.fillAmount = 0.5f + LevelManager.levelLoadingProgress * 0.5f;
            else
                progress.fillAmount = 1;

            if (progress.fillAmount == 1)
            {
                // Waits 0.25 seconds at full before fading in, and hides the panel once the fade
                // is complete.
                t += Time.deltaTime;
                if (t > 0.25f)
                {
                    Fader.Fadein(null);
                    if (Fader.IsFadedin())
                    {
                        gameObject.SetActive(false);
                        break;
                    }
                }
            }

            yield return new WaitForFixedUpdate();
        }

        if (destroy)
        {
            Destroy(instance.gameObject);
            Destroy(GameUI.instance.gameObject);
            // Clearing the statics lets a later Loading's Awake register itself again instead of
            // destroying itself.
            instance = null;
            GameUI.instance = null;
            Backend.cloudOnceInitialized = false;
            destroy = false;
        }
    }

    void Update()
    {
        // Nothing happens during a load or while a video plays.
        if (loading == true || GameVideoPlayer.Playing)
            return;
        
        if (!Backend.timeRecieved)
        {
            status.gameObject.SetActive(true);
            status.text = LocalizedString.Localize("connectingtoserver");
        }
        else
        {
            status.gameObject.SetActive(false);
            // Sends the game_start event only once per device, tracked in PlayerPrefs.
            if (PlayerPrefs.GetInt("game_start") == 0)
            {
                Backend.Event("game_start");
                PlayerPrefs.SetInt("game_start", 1);
            }
        }

        if (Backend.timeRecieved && Fader.IsFadedout())
            StartCoroutine(LoadAsyncScene());
    }
}
