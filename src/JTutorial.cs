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
    /// The buttons follow the callback that init was last given: with one, Accept calls it and
    /// Close returns to the main scene; without one (the tutorial example), both close the popup.
    /// </summary>
    private void Awake()
    {
        Close.onClick.AddListener(() => { CloseTutorial(); if (callback != null) returnMainScene(); });
        Accept.onClick.AddListener(() => { if (callback != null) callCallback(); else CloseTutorial(); });
    }

    public void returnMainScene()
    {
        JGameController.instance.CloseButtonClick();
    }

    public void CloseTutorial()
    {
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
