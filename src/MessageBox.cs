/*
 * Modal confirm dialog: Show sets the localized message and picks a one-button OK layout or a
 * two-button Yes/Cancel layout, depending on whether a cancel callback was given, then rebinds the
 * buttons. Every close path plays the hide animation first. Only after it finishes does the box
 * deactivate and run the chosen callback.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MessageBox : MonoBehaviour
{
    public Button close;
    public Button ok;
    public Button cancel;
    public Text text;
    public Text okButtonText;

    private Vector3 defaultPosOk;
    private Vector3 defaultPosCancel;

    /// <summary>
    /// Hides the box and records the designer-placed button positions that Show later restores or
    /// averages.
    /// </summary>
    private void Start()
    {
        gameObject.SetActive(false);
        defaultPosOk = ok.transform.localPosition;
        defaultPosCancel = cancel.transform.localPosition;
    }

    private UnityAction okEvent;
    private UnityAction cancelEvent;

    public void Show(string _text, UnityAction _okEvent, UnityAction _cancelEvent)
    {
        okEvent         = _okEvent;
        cancelEvent     = _cancelEvent;

        okButtonText.text = LocalizedString.Localize(cancelEvent == null ? "msgboxok" : "msgboxyes");

        cancel.gameObject.SetActive(cancelEvent != null);

        if (cancelEvent != null)
        {
            cancel.transform.localPosition = defaultPosCancel;
            ok.transform.localPosition = defaultPosOk;
        }
        else
        {
            // With no cancel action, the lone OK button sits halfway between the two default
            // spots.
            ok.transform.localPosition = (defaultPosCancel + defaultPosOk) / 2;
        }

        gameObject.SetActive(true);
        text.text = LocalizedString.Localize(_text);

        // Listeners are cleared before adding, so callbacks from an earlier Show never fire again.
        close.onClick.RemoveAllListeners();
        close.onClick.AddListener(delegate ()
        {
            Close(false);
        });

        ok.onClick.RemoveAllListeners();
        ok.onClick.AddListener(delegate ()
        {
            Close(true);
        });

        cancel.onClick.RemoveAllListeners();
        cancel.onClick.AddListener(delegate ()
        {
            Close(false);
        });

        transform.GetComponentInChildren<UIAnimation>().Show(1, 0);
    }

    private void Update()
    {
        // Escape counts as a cancel; with a null cancel callback it only closes the box.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Close(false);
        }
    }

    private void Close(bool ok)
    {
        transform.GetComponentInChildren<UIAnimation>().Hide(delegate ()
        {
            if (LevelManager.instance != null)
            {
                LevelManager.instance.clickDelay = 0.5f;
            }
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
