using UnityEngine;
using UnityEngine.UI;

public class JTutorial : MonoBehaviour
{

#region UI FIELDS
    [SerializeField] private Button Close;//PopUp Close Button
    [SerializeField] private Button Accept;//Set your stake and jump button
    #endregion // UI PAGE FIELDS

    [SerializeField] GameObject tutorialMessage;
    [SerializeField] GameObject sleepMessage;

    private System.Action callback;

    /// <summary>
    /// State 0 shows the tutorial text, 1 the sleep text, any other value hides both.
    /// </summary>
    public void init(System.Action _callback,int state)
    {
        callback = _callback;
        switch (state)
        {
            case 0:
                tutorialMessage.SetActive(true);
                sleepMessage.SetActive(false);
                break;
            case 1:
                tutorialMessage.SetActive(false);
                sleepMessage.SetActive(true);
                break;
            default:
                tutorialMessage.SetActive(false);
                sleepMessage.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Awake runs before init can set the callback, so for an instance activated on creation
    /// callback is still null here and the example branch is taken.
    /// </summary>
    private void Awake()
    {
        Close.onClick.AddListener(() => { CloseTutorial(); });
        if (callback != null)
        {
            Accept.onClick.AddListener(() => { callCallback(); });

            Close.onClick.AddListener(() => { returnMainScene(); });
        }
        else//tuto example
        {
            Accept.onClick.AddListener(() => { CloseTutorial(); });
        }
    }

    public void returnMainScene()
    {
        JGameController.instance.CloseButtonClick();
    }

    public void CloseTutorial()
    {
        // Clearing the Close listeners also drops any return-to-main-scene handler added in Awake.
        Close.onClick.RemoveAllListeners();
        gameObject.SetActive(false);
    }

    private void callCallback()
    {
        if (callback != null)
        {
            callback();
        }
    }
}
