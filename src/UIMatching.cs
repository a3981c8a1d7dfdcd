/*
 * Runs the waiting screen shown while a card duel match is being found. FillData wires the cancel
 * and tutorial buttons, copies keysSubtitles into a working list, reads the tutorial step from
 * account progress and picks which button to show. It also marks the server session as expired
 * with a zero expire time. Start then either cycles shuffled, localized subtitles while the screen
 * is open, or shows a fixed title and intro for the current tutorial step. Accept either runs the
 * fake start or, at step 6, sets secondround and starts the battle through the current
 * StateCardsDuel state.
 */
using System.Collections;
using System.Collections.Generic;
using Shared;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class UIMatching : UIScreenBase

{
    public Button CancelMatch;
    public Button TutorialMatch;
    [SerializeField]
    private TextMeshProUGUI subtitleText;
    public string[] keysSubtitles;
    public float waitingKeyTime;
    /// <summary>
    /// Position of the next subtitle in the shuffled list.
    /// </summary>
    int index = 0;
    /// <summary>
    /// Stays 1 when there is no "ap_tutorial" progress record.
    /// </summary>
    private int tutorial = 1;
    [SerializeField]
    private TextMeshProUGUI titleText;

    private List<string> ListKeysSubtitles;
    private bool secondround = false;
    private void OnEnable()
    {

        // OnEnable only creates the list; FillListSubtitles appends the keys to it and nothing
        // here clears it.
        if (ListKeysSubtitles == null)
        {
            ListKeysSubtitles = new List<string>();
        }
    }


    public override void FillData()
    {


        CancelMatch.onClick.RemoveAllListeners();
        CancelMatch.onClick.AddListener(() => {

            Cancel();
		});

        TutorialMatch.onClick.RemoveAllListeners();
        TutorialMatch.onClick.AddListener(() => {
            Accept();
		});
        FillListSubtitles();
        if (DB.DAO.account_progress.getByid("ap_tutorial") != null)
        {
            tutorial = DB.DAO.account_progress.getByid("ap_tutorial").value;


        }

        if (DB.DAO.accounts.userAccount.tutorial_cards == 1 || secondround)
        {
            CancelMatch.gameObject.SetActive(true);
            TutorialMatch.gameObject.SetActive(false);
        }
        else
        {
            CancelMatch.gameObject.SetActive(false);
            TutorialMatch.gameObject.SetActive(true);

        }
        ServerController._instance.sessionExpired = true;
        ServerController._instance.currentSessionExpireTime = 0f;
    }

    void Start()
    {
        // Depends on FillData having filled the list before Start runs.
        ListKeysSubtitles.Shuffle();
        index = 0;
        if (DB.DAO.accounts.userAccount.tutorial_cards == 1 || tutorial == 6)
            StartCoroutine(RandomSubtitleText());
        else
        {

            // Keys are built from the step number, so step 3 reads "_ui_duel_training_3" and
            // "_ui_duel_3_intro".
            titleText.text = LocaleManager.getLiteral("_ui_duel_training_" + tutorial);
            subtitleText.text = LocaleManager.getLiteral("_ui_duel_" + tutorial + "_intro");
        }
    }

    public override void ShowData()
    {
    }

    private void Cancel()
    {
        GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>().gamecontroller.CancelSearch();
    }

    private void Accept()
    {
        // This local shadows the field, so the tutorial step is read fresh each time the button is
        // pressed.
        int tutorial = 1;
        if (DB.DAO.account_progress.getByid("ap_tutorial") != null)
        {
            tutorial = DB.DAO.account_progress.getByid("ap_tutorial").value;
        }
        if(tutorial != 6)
            GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>().gamecontroller.fakeStart();
        else
        {
            Debug.Log("el bueno!!!!!!!!!!");
            secondround = true;
            // The cast expects the player's current state to be a StateCardsDuel.
            StateCardsDuel duel = (StateCardsDuel)GameMode_Base.Get().Player.getCurrentState();
            duel.onStartBattle(string.Empty);
        }
    }

    IEnumerator RandomSubtitleText()
    {


        // Runs until the screen closes. After each key has been shown for waitingKeyTime seconds,
        // the list is reshuffled and the cycle starts again from 0.
        while (this.IsOpen())
        {
            if (index < keysSubtitles.Length)
            {
                string key = ListKeysSubtitles[index];

                subtitleText.text = LocaleManager.getLiteral(key);
                yield return new WaitForSeconds(waitingKeyTime);
                index++;
            }
            else
            {
                ListKeysSubtitles.Shuffle();
                index = 0;
            }


        }

    }

    private void FillListSubtitles()
    {
        for (int i = 0; i < keysSubtitles.Length; i++)
        {
            ListKeysSubtitles.Add(keysSubtitles[i]);
        }
    }
}
