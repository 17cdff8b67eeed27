/*
 * Profile-creation panel over five PlayerPrefs slots keyed "0_Name" to "4_Name", with
 * ActiveProfile holding the selected slot index. On first launch, with no ActiveProfile stored,
 * Start opens it without a close button; otherwise it starts hidden. The OK handler validates the
 * typed name and reports full slots or a duplicate through the menu's MessageBox. Otherwise it
 * stores the new name and makes it active, then closes.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class NewProfile : MonoBehaviour
{
    public Button close;
    public Button ok;
    public Text okButtonText;
    public InputField input;

    private void Start()
    {
        if(PlayerPrefs.HasKey("ActiveProfile"))
        {
            gameObject.SetActive(false);
        }
        else
        {
            Show(delegate ()
            {
                // Callback for the first-run panel; it stores slot 0 as active.
                PlayerPrefs.SetInt("ActiveProfile", 0);
            }, null);
        }
        input.text = LocalizedString.Localize("playername");
        input.ActivateInputField();
    }

    private int FindFreeProfile()
    {
        // Returns the lowest empty slot, or -1 when all five names are taken.
        for (int i = 0; i < 5; ++i)
        {
            if (false == PlayerPrefs.HasKey(i.ToString() + "_Name"))
            {
                return i;
            }
        }
        return -1;
    }

    private bool ProfileExist(string profile)
    {
        for (int i = 0; i < 5; ++i)
        {
            // The comparison ignores case, so "Ann" and "ANN" count as the same profile.
            if (PlayerPrefs.HasKey(i.ToString() + "_Name") && PlayerPrefs.GetString(i.ToString() + "_Name").ToLower() == profile.ToLower())
            {
                return true;
            }
        }
        return false;
    }

    private UnityAction okEvent;
    private UnityAction cancelEvent;

    public void Show(UnityAction _okEvent, UnityAction _cancelEvent)
    {
        input.text = LocalizedString.Localize("playername");

        okEvent         = _okEvent;
        cancelEvent     = _cancelEvent;

        okButtonText.text = LocalizedString.Localize(cancelEvent == null ? "msgboxok" : "msgboxyes");

        // Without a cancel callback, the panel can only be dismissed through OK.
        close.gameObject.SetActive(cancelEvent != null);        

        gameObject.SetActive(true);


        close.onClick.RemoveAllListeners();
        close.onClick.AddListener(delegate ()
        {
            Close(false);
        });

        ok.onClick.RemoveAllListeners();
        ok.onClick.AddListener(delegate ()
        {
            // All spaces are stripped, so "Ann Lee" is saved as "AnnLee" and a name made only of
            // spaces is rejected.
            string str = input.text.Replace(" ", "");
            if (str.Length > 0)
            {
                int i = FindFreeProfile();
                if (-1 == i)
                {
                    Menu.instance.messageBox.Show("nomore5profiles",
                        delegate ()
                        {
                        }, null);
                }
                else if (ProfileExist(str))
                {
                    Menu.instance.messageBox.Show("profileexist",
                        delegate ()
                        {
                        }, null);
                }
                else
                {
                    PlayerPrefs.SetString(i + "_Name", str);
                    PlayerPrefs.SetInt("ActiveProfile", i);
                }

                // Close(true) runs after each of the three outcomes, so the panel also closes
                // after the full-slots or duplicate message.
                Close(true);
            }
            else
            {
                input.ActivateInputField();
            }
        });

        transform.GetComponentInChildren<UIAnimation>().Show(1, 0);
    }

    private void Update()
    {
    }

    private void Close(bool ok)
    {
        transform.GetComponentInChildren<UIAnimation>().Hide(delegate ()
        {
            gameObject.SetActive(false);

            if (okEvent != null && ok)
            {
                okEvent.Invoke();
            }
            if (cancelEvent != null && !ok)
            {
                cancelEvent.Invoke();
            }
        });
    }
}
