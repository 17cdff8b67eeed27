/*
 * Replaces a UI Text's content with its localized version, using the text present at Start as the
 * key. It localizes again whenever the "language" preference changes. The static Localize maps
 * that preference to a LocalizationLoader slot.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attach to text objects that need to be localized. Will update their text value on start.
/// </summary>
public class LocalizedString : MonoBehaviour
{
    private int langID;
    private string key;

    // Use this for initialization
    void Start()
    {
        if (this.gameObject.GetComponent<Text>() == null)
        {
            Debug.Log("LocalizedString no text component for :" + this.name);
        }

        // Use the current text as the key to look up the localized value
        key = this.gameObject.GetComponent<Text>().text;

        // Localize the value
        LocalizeNow();
    }

    /// <summary>
    /// Shortcut to change keys
    /// </summary>
    /// <param name="theKey">The key.</param>
    public void UpdateFromKey(string theKey)
    {
        key = theKey;
        // Localize the value
        LocalizeNow();
    }

    public static string Localize(string key, bool returnEmpty = false)
    {
        // A preference of 0 counts as 1. Values 2, 3 and 4 map to slots 1, 2 and 3, and every
        // other value uses slot 0; for example, language 3 reads slot 2.
        int langID = PlayerPrefs.GetInt("language");

        if (langID == 0)
            langID = 1;

        if (langID == 4)
            return LocalizationLoader.Localize(3, key, returnEmpty);
        if (langID == 3)
            return LocalizationLoader.Localize(2, key, returnEmpty);
        if (langID == 2)
            return LocalizationLoader.Localize(1, key, returnEmpty);

        return LocalizationLoader.Localize(0, key, returnEmpty);
    }

    /// <summary>
    /// Set the correct value of the localized string at startup
    /// </summary>
    void LocalizeNow()
    {
        // When the key is empty, the current text becomes the key; when there is no text either,
        // nothing changes.
        if (string.IsNullOrEmpty(key))
        {
            key = this.gameObject.GetComponent<Text>().text;
        }

        if (string.IsNullOrEmpty(key))
        {
            return;
        }

        // Recorded so that Update can notice a later change of the preference.
        langID = PlayerPrefs.GetInt("language");

        // Localize the string and send to the UI element
        string s;
        s = Localize(key);
        // An empty translation falls back to showing the key.
        if (s.Length == 0)
            s = key;
        this.gameObject.GetComponent<Text>().text = s;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("language") != langID)
            LocalizeNow();
    }
}
