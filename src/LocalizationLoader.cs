/*
 * Loads a tab-separated text asset once into six key-to-text dictionaries, one for each language
 * slot, and answers lookups by slot index and key. The first instance persists across scenes and
 * loads the asset in Awake; later copies destroy themselves. A lookup falls back to the key
 * itself, or to an empty string when returnEmpty is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks dictionaries of individual language strings.
/// </summary>
public class LocalizationLoader : MonoBehaviour
{
    public enum Language { EN, DE, FR, NL, ES, RU }

    public static LocalizationLoader localization;

    // List of dictionaries, each representing a language ID
    public List<Dictionary<string, string>> dictionary = new List<Dictionary<string, string>>();

    // A static localization function to make it easy to access the needed values
    static public string Localize(int currentLanguage, string key, bool returnEmpty = false)
    {
        // Before any loader exists, lookups return the fallback instead of failing.
        if (localization == null)
        {
            if (returnEmpty)
                return "";
            else
                return key;
        }

        // Return the localized value
        if (localization.dictionary[currentLanguage].ContainsKey(key))
        {
            return localization.dictionary[currentLanguage][key];
        }

        if (returnEmpty)
            return "";

        return key;
    }

    /// <summary>
    /// Loads the language strings from a Text Asset.
    /// </summary>
    /// <param name="asset">Asset.</param>
    void LoadAsset(TextAsset asset)
    {
        // Each line is one row, and blank lines are skipped. Cells are split without dropping
        // empty ones, so column positions stay fixed.
        string[] rows = asset.text.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
        dictionary.Add(new Dictionary<string, string>());
        dictionary.Add(new Dictionary<string, string>());
        dictionary.Add(new Dictionary<string, string>());
        dictionary.Add(new Dictionary<string, string>());
        dictionary.Add(new Dictionary<string, string>());
        dictionary.Add(new Dictionary<string, string>());
        foreach (string row in rows)
        {
            string[] rowCells = row.Split(new string[] { "\t" }, System.StringSplitOptions.None);

            // Only rows with exactly seven cells, a key plus six texts, are used; all other rows
            // are ignored.
            if (rowCells.Length == 7)
            {
                // A repeated key keeps the first row's texts. Checking slot 0 covers all six slots
                // because they are always filled together.
                if (!dictionary[0].ContainsKey(rowCells[0]))
                {
                    // Column order differs from slot order: column 1 goes to slot 5, columns 2 to
                    // 4 go to slots 0 to 2, column 5 goes to slot 4 and column 6 goes to slot 3.
                    dictionary[5].Add(rowCells[0], rowCells[1]);
                    dictionary[0].Add(rowCells[0], rowCells[2]);
                    dictionary[1].Add(rowCells[0], rowCells[3]);
                    dictionary[2].Add(rowCells[0], rowCells[4]);
                    dictionary[4].Add(rowCells[0], rowCells[5]);
                    dictionary[3].Add(rowCells[0], rowCells[6]);
                }
            }
        }
    }

    private void Awake()
    {
        if(localization != null)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            localization = this;
            // Only the surviving instance loads the assigned asset, so the dictionaries are filled
            // once.
            LoadAsset(lang);
        }
    }

    public TextAsset lang;
}
