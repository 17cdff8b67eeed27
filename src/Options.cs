/*
 * Options panel: Start hides it and applies the saved cursor choice. Show opens it with its
 * animation, hides the in-game HUD, and binds buttons that write PlayerPrefs flags and refresh
 * which button of each on/off pair is visible; the musicoff flag is the one MusicPlayer reads to
 * stop playback. Close reverses the HUD change after the hide animation, and both Show and Close
 * set the level's clickDelay to 0.5. Contact opens a mail client with a localized subject and
 * device details.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class Options : MonoBehaviour
{
    public Button close;
    public Button contact;
    public Button cancel;

    public Button soundon;
    public Button soundoff;
    public Button musicon;
    public Button musicoff;

    public Button version;
    public Button review;
    public Button versionheader;
    public Button googleplay;
    public Button inspector;
    public Button gamecenter;

    public Button fullscreenon;
    public Button fullscreenoff;

    public Button cursoroff;
    public Button cursoron;

    public List<Button> languages;

    int clickCount = 0;
    int clickCount1 = 0;

    public Texture2D cursor;

    void Start()
    {
        gameObject.SetActive(false);
        // A systemcursor value of 0 uses the custom texture with its hotspot at the top-left; any
        // other value falls back to the system cursor.
        Cursor.SetCursor(PlayerPrefs.GetInt("systemcursor") == 0 ? cursor : null, Vector2.zero, CursorMode.Auto);
    }

    static string MyEscapeURL(string url)
    {
        // EscapeURL encodes spaces as '+', which mailto links would keep literally, so they become
        // %20.
        return WWW.EscapeURL(url).Replace("+", "%20");
    }


    //send email
    private void SendEmail()
    {
        string email = "info@studio.example";
        string subject = MyEscapeURL(LocalizedString.Localize("emailheader") + " " + LocalizedString.Localize("version"));
        // The body names the device and its model, followed by a blank line and the localized
        // message text.
        string body = MyEscapeURL(LocalizedString.Localize("emaildevice") + " " + SystemInfo.deviceName + " " + SystemInfo.deviceModel + "\n\n" + LocalizedString.Localize("email"));
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }


    public void Show()
    {
        gameObject.SetActive(true);

        close.onClick.RemoveAllListeners();
        close.onClick.AddListener(() => { Close(); });

        contact.onClick.RemoveAllListeners();
        contact.onClick.AddListener(() => { SendEmail(); });

        cancel.onClick.RemoveAllListeners();
        cancel.onClick.AddListener(() => { Close(); });

        inspector.onClick.RemoveAllListeners();
        inspector.onClick.AddListener(() => { if (GameUI.instance != null) GameUI.instance.inspector.gameObject.SetActive(true); });

        if (LevelManager.instance != null)
        {
            LevelManager.instance.clickDelay = 0.5f;
        }

        if (GameUI.instance != null)
        {
            GameUI.instance.uiContainer.SetActive(false);
            GameUI.instance.uiCurrency.SetActive(false);
        }

        transform.GetComponentInChildren<UIAnimation>().Show(1, 0, false, false);

        UpdateButtonsState();

        // Pressing soundon stores musicoff = 1 and soundoff clears it; musicon and musicoff
        // likewise toggle the sfxoff flag.
        soundon.onClick.RemoveAllListeners();
        soundon.onClick.AddListener(() =>
        {
            PlayerPrefs.SetInt("musicoff", 1);
            UpdateButtonsState();
        });

        soundoff.onClick.RemoveAllListeners();
        soundoff.onClick.AddListener(() =>
        {
            PlayerPrefs.SetInt("musicoff", 0);
            UpdateButtonsState();
        });

        musicon.onClick.RemoveAllListeners();
        musicon.onClick.AddListener(() =>
        {
            PlayerPrefs.SetInt("sfxoff", 1);
            UpdateButtonsState();
        });

        musicoff.onClick.RemoveAllListeners();
        musicoff.onClick.AddListener(() =>
        {
            PlayerPrefs.SetInt("sfxoff", 0);
            UpdateButtonsState();
        });

        fullscreenoff.onClick.RemoveAllListeners();
        fullscreenoff.onClick.AddListener(() =>
        {
            PlayerPrefs.SetInt("windowed", 1);
            UpdateButtonsState();
            // Windowed mode uses 1366x768 and full screen 1920x1080, regardless of the display's
            // native size.
            Screen.SetResolution(1366, 768, false);
        });

        fullscreenon.onClick.RemoveAllListeners();
        fullscreenon.onClick.AddListener(() =>
        {
            PlayerPrefs.SetInt("windowed", 0);
            UpdateButtonsState();
            Screen.SetResolution(1920, 1080, true);
        });

        review.onClick.RemoveAllListeners();
        review.onClick.AddListener(() =>
        {
            // Fades out, then reloads the menu scene through Loading.
            Fader.Fadein(delegate ()
            {
                Loading.Load("menu", true);
            });
        });

        cursoroff.onClick.RemoveAllListeners();
        cursoroff.onClick.AddListener(() =>
        {
            PlayerPrefs.SetInt("systemcursor", 1);
            UpdateButtonsState();
            Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);

        });

        cursoron.onClick.RemoveAllListeners();
        cursoron.onClick.AddListener(() =>
        {
            PlayerPrefs.SetInt("systemcursor", 0);
            UpdateButtonsState();
            Cursor.SetCursor(cursor, Vector2.zero, CursorMode.Auto);
        });
    }

    private void Update()
    {
        // Escape runs the same Close as the close and cancel buttons.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Close();
        }
    }

    /// <summary>
    /// Each pair shows one button per flag value: soundon appears while musicoff is 0, and soundoff
    /// otherwise. The cursor pair tests 0 and 1 exactly, so any other stored value hides both.
    /// </summary>
    void UpdateButtonsState()
    {
        soundon.gameObject.SetActive(PlayerPrefs.GetInt("musicoff") == 0);
        musicon.gameObject.SetActive(PlayerPrefs.GetInt("sfxoff") == 0);

        soundoff.gameObject.SetActive(PlayerPrefs.GetInt("musicoff") != 0);
        musicoff.gameObject.SetActive(PlayerPrefs.GetInt("sfxoff") != 0);

        fullscreenoff.gameObject.SetActive(PlayerPrefs.GetInt("windowed") == 0);
        fullscreenon.gameObject.SetActive(PlayerPrefs.GetInt("windowed") != 0);

        cursoroff.gameObject.SetActive(PlayerPrefs.GetInt("systemcursor") == 0);
        cursoron.gameObject.SetActive(PlayerPrefs.GetInt("systemcursor") == 1);

    }

    private void Close()
    {
        transform.GetComponentInChildren<UIAnimation>().Hide(delegate ()
        {
            gameObject.SetActive(false);

            if (LevelManager.instance != null)
            {
                LevelManager.instance.clickDelay = 0.5f;
            }
            if (GameUI.instance != null)
            {
                GameUI.instance.uiContainer.SetActive(true);
                GameUI.instance.uiCurrency.SetActive(true);
            }

        });
    }
}
