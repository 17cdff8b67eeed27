/*
 * Drives the main menu: buttons open the profiles, options and quit-confirm panels, and Play
 * starts a fade before the scene load. Update rebuilds the welcome line from the active profile's
 * stored name every frame, sways the camera, and raises the fader alpha while loading or lowers it
 * otherwise. Start publishes the component as the static instance that other panels reach.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public static Menu instance;

    public Button play;
    public Button options;
    public Button quit;
    public Button profiles;

    public Options optionsWnd;
    public MessageBox messageBox;
    public Profiles profilesWnd;
    public NewProfile newProfile;
    public CanvasGroup fader;

    public Text profile;

    void Start()
    {
        instance = this;

        play.onClick.AddListener(delegate ()
        {
            loading = true;
        });

        profiles.onClick.AddListener(delegate ()
        {
            profilesWnd.Show();
        });

        quit.onClick.AddListener(delegate ()
        {
            messageBox.Show("quit", delegate ()
            {
                Application.Quit();
            },
            delegate ()
            {
            });
        });

        options.onClick.AddListener(delegate ()
        {
            optionsWnd.Show();
        });
    }

    bool loading = false;

    void Update()
    {
        profile.text = PlayerPrefs.HasKey("ActiveProfile") ? LocalizedString.Localize("welcome") + " " + PlayerPrefs.GetString(
            PlayerPrefs.GetInt("ActiveProfile").ToString() + "_Name") + ". " + LocalizedString.Localize("clickhere") : "";

        // Field of view swings between 51 and 53, and camera x between 426 and 436, on slow sine
        // cycles.
        Camera.main.fieldOfView = 52 + Mathf.Sin(Time.time * 0.5f);

        Camera.main.transform.position = new Vector3(431 + Mathf.Sin(Time.time*0.1f)*5f, 11, -330);

        if (loading)
        {
            fader.alpha += Time.deltaTime;
            // CanvasGroup clamps alpha to 1, so the load starts on the first frame the fade
            // completes, about one second after Play.
            if (fader.alpha == 1)
            {
                SceneManager.LoadScene("loading");
                Loading.Load("camp", false);
            }
        }
        else
        {
            fader.alpha -= Time.deltaTime;
        }
    }
}
