/*
 * Profiles window of the main menu over the five PlayerPrefs slots "0_Name" to "4_Name". Show lists
 * the stored profiles; choosing one makes it ActiveProfile and closes the window, deleting one asks
 * first through the menu's MessageBox, and the create button opens the menu's new-profile panel.
 * Deleting the active profile makes the first remaining one active, or opens the new-profile panel
 * when none remains. DeleteActiveProfile (also used by the outro) removes the active profile.
 */
using UnityEngine;
using UnityEngine.UI;

public class Profiles : MonoBehaviour
{
    public Button close;
    /// <summary>
    /// Opens Menu.instance.newProfile; the list is redrawn once a profile is created.
    /// </summary>
    public Button create;
    /// <summary>
    /// Holds the rows; Show refills it.
    /// </summary>
    public Transform content;
    /// <summary>
    /// Hidden template row; a Button on it chooses the profile, its child "name" (Text) shows the
    /// name and its child "delete" (Button) deletes it.
    /// </summary>
    public Button slot;

    private void Start()
    {
        gameObject.SetActive(false);
        slot.gameObject.SetActive(false);
        close.onClick.AddListener(delegate ()
        {
            Close();
        });
        create.onClick.AddListener(delegate ()
        {
            Menu.instance.newProfile.Show(delegate ()
            {
                Show();
            }, delegate ()
            {
            });
        });
    }

    public void Show()
    {
        gameObject.SetActive(true);
        transform.GetComponentInChildren<UIAnimation>().Show(1, 0);

        foreach (Transform t in content)
        {
            Destroy(t.gameObject);
        }

        for (int i = 0; i < 5; ++i)
        {
            if (!PlayerPrefs.HasKey(i.ToString() + "_Name"))
            {
                continue;
            }
            int id = i;
            Button row = Instantiate(slot);
            row.name = id.ToString();
            row.transform.SetParent(content);
            row.transform.localScale = Vector3.one;
            row.transform.localPosition = Vector3.zero;
            row.transform.Find("name").GetComponent<Text>().text = PlayerPrefs.GetString(id.ToString() + "_Name");
            row.gameObject.SetActive(true);

            row.onClick.AddListener(delegate ()
            {
                PlayerPrefs.SetInt("ActiveProfile", id);
                Close();
            });
            row.transform.Find("delete").GetComponent<Button>().onClick.AddListener(delegate ()
            {
                Menu.instance.messageBox.Show("profileremove", delegate ()
                {
                    if (PlayerPrefs.HasKey("ActiveProfile") && PlayerPrefs.GetInt("ActiveProfile") == id)
                    {
                        DeleteActiveProfile();
                        for (int k = 4; k >= 0; --k)
                        {
                            if (PlayerPrefs.HasKey(k.ToString() + "_Name"))
                            {
                                PlayerPrefs.SetInt("ActiveProfile", k);
                            }
                        }
                        if (!PlayerPrefs.HasKey("ActiveProfile"))
                        {
                            Menu.instance.newProfile.Show(delegate ()
                            {
                                Show();
                            }, null);
                        }
                    }
                    else
                    {
                        DeleteProfile(id);
                    }
                    Show();
                }, delegate ()
                {
                });
            });
        }
    }

    private void Close()
    {
        transform.GetComponentInChildren<UIAnimation>().Hide(delegate ()
        {
            gameObject.SetActive(false);
        });
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Close();
        }
    }

    private static void DeleteProfile(int id)
    {
        foreach (string key in new string[] { "_Name", "_Settings", "_Coins", "_Exp", "_Lvl", "_Introduction" })
        {
            PlayerPrefs.DeleteKey(id.ToString() + key);
        }
    }

    public static void DeleteActiveProfile()
    {
        DeleteProfile(PlayerPrefs.GetInt("ActiveProfile"));
        PlayerPrefs.DeleteKey("ActiveProfile");
    }
}
