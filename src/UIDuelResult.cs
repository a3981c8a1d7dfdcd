/*
 * Closes a finished duel and hands off to the reward screen. FillData shows the portrait of the
 * character whose id the duel viewer holds. NextScreen hides the end-of-duel and chat screens,
 * decides from the static data and num_victories_before whether UIDuelReward should show a USB,
 * raises idle-state popup flags from the player's elo, and then shows the reward screen.
 * happyReward is static: it applies the duel's happiness bonus to the current character and then
 * clears data.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clase principal de la ventana de resultado de los duelos.
/// </summary>
public class UIDuelResult : UIScreenBase
{
	[Header("Animator")]
	[SerializeField] Animator anim;
    [Header("Tubi Info")]
    [SerializeField]
    private Image tubiImage = null;
    [Space(10)]
    public static DuelCardsReceive data = null;

    /// <summary>
    /// Duel chest victory count from before the duel. NextScreen compares it with the chest's
    /// current count.
    /// </summary>
    public static int num_victories_before;
    public override void FillData()
	{
		DB.Ccharacters c = DB.DAO.characters.getByid(UIDuelViewer.currentCharID);
		this.tubiImage.sprite = DB.DAO.youtuber_list.GetCharacterPortrait(c.youtubers_list_id, (TubiEnums.CharStage)c.stage);

        var tut = DB.DAO.accounts.userAccount.tutorial_cards;

        if (tut != 1)
        {
            int steppos = 1;
            var step = DB.DAO.account_progress.getByid(TubiEnums.Account_process_types.ap_tutorial.ToString());
            if (step != null)
                steppos = step.value;
        }
    }

    public override void ShowData() {}

	public void SwitchEloText()
	{

    }

    public void NextScreen()
    {
        if (GM.Get() != null)
        {
            GM.Get().DisableGUI(TubiEnums.GUIType.ENDDUELLOSE);
            GM.Get().DisableGUI(TubiEnums.GUIType.ENDDUELWIN);
            GM.Get().DisableGUI(TubiEnums.GUIType.ENDDUELDRAW);
            GM.Get().DisableGUI(TubiEnums.GUIType.DUELCHAT);
        }
        
        SoundManager.playSound("Button_default");



        if (data != null)
        {
            if (data.winner)
            {
                DB.Cchests c = DB.DAO.chests.getBytype((int)TubiEnums.ChestType.Duel);
                if (c != null)
                {
                    // A changed victory count means this win advanced the duel chest, e.g. 2
                    // before and 3 now shows a USB. If data is null or the chest row is missing,
                    // has_usb keeps its previous value.
                    if (c.numvictories != num_victories_before)
                    {
                        UIDuelReward.has_usb = true;
                        Debug.Log("USB! chestduel.numvictories " + c.numvictories + " num_victories_before " + num_victories_before + " ----------------------------------------------------------------");
                    }
                    else
                    {
                        UIDuelReward.has_usb = false;
                        Debug.Log("NO USB! chestduel.numvictories " + c.numvictories + " num_victories_before " + num_victories_before + " ----------------------------------------------------------------");
                    }
                }

            }
            else
            {
                Debug.Log("Hemos empatado o perdido");
                UIDuelReward.has_usb = false;
            }
        }

        // Runs once: when elo first exceeds the tier 1 point threshold, the config entry is set,
        // so later duels skip the offers popup.
        if (DB.DAO.accounts.userAccount.elo > DB.DAO.tiers_list.getBytier(1).points && DB.DAO.account_config.getConfigEntry("tier_1_passed", "0") != "1")
        {
            DB.DAO.account_config.setConfigEntry("tier_1_passed", "1");
            StateIdle.showOffersPopup = true;
        }


        // Raises the review popup flag when the tier for the current elo differs from the tier for
        // max_elo.
        if (DB.DAO.accounts.getTier(DB.DAO.accounts.userAccount.elo) != DB.DAO.accounts.getTier(DB.DAO.accounts.userAccount.max_elo))
        {
            StateIdle.showReviewPopup = true;
        }

        if (GM.Get() != null)
        {
            GM.Get().ShowGUI(TubiEnums.GUIType.ENDDUELREWARD);
        }



    }

    public static void happyReward()
    {
        Debug.Log("Entrando en UIDuelResult.happyReward()");
        // Stays 0 when there is no duel data or no current character. In that case the action
        // counters still increase but happiness does not change.
        float happinessReward = 0;
        DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions);//con cada accion que damos a un tubi incrementamos
        DB.DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions);

        if (data != null && DB.DAO.characters.currentChar != null)
        {
            if (data.winner)
            {
                Debug.Log("Data reward hapiness WIN");
                happinessReward = DB.DAO.game_balance.gb_needs_adds_happiness_duels_win.value;
            }
            else
            {
                Debug.Log("Data reward hapiness DRAW/LOOSE");
                happinessReward = DB.DAO.game_balance.gb_needs_adds_happiness_duels.value;
            }
        }
        else
        {
            Debug.Log("Data reward hapiness null! No damos hapiness");
        }
        Debug.Log("HAPPINESS REWARD: " + happinessReward);

        // During the Acariciar tutorial step, happiness is zeroed and the TUBIINFO slider is
        // synced before the reward is added.
        if (TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.Acariciar)
        {
            if (DB.DAO.characters.currentChar != null)
            {
                DB.DAO.characters.currentChar.happiness = 0.0f;
                UITubiInfo ui = GM.Get().GetGUI(TubiEnums.GUIType.TUBIINFO).screen.GetComponent<UITubiInfo>();
                ui.happinessSlider.value = DB.DAO.characters.currentChar.happiness;
            }
        }


        if (DB.DAO.characters.currentChar != null)
            GameMode_Base.Get().PlayerStatus.modHappiness(DB.DAO.characters.currentChar, happinessReward);

        // Clearing data means a second call adds no happiness.
        data = null;

    }
}
