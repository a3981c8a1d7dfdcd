/*
 * Launches the Jumper minigame when the player has enough fatigue, and shows the HUD again when
 * this screen closes.
 */
using Shared;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class UIMinigames : UIScreenBase

{
    public Button minigame;
 

    public override void FillData()
    {

        minigame.onClick.RemoveAllListeners();
        minigame.onClick.AddListener(() => {
            onJumpButton();
        });
    }

    public override void ShowData()
    {      
    }

    public void onJumpButton()
    {
        // The default of 15 is replaced by the "gb_minigame_sleep" balance value when that record
        // exists.
        int fatigueNeeded = 15;
        if (DB.DAO.game_balance.getByid("gb_minigame_sleep") != null)
        {
            fatigueNeeded = DB.DAO.game_balance.getByid("gb_minigame_sleep").value;
        }

        // Below the threshold, a video-ad alert with the speed_minigame reward opens. Otherwise 15
        // fatigue is subtracted, state is stored and the Jumper scene loads.
        if (DB.DAO.characters.currentChar.fatigue < fatigueNeeded)
        {
            GM.Get().GetGUI(TubiEnums.GUIType.ALERTVIDEOADD).screen.GetComponent<UIAlertVideoAdd>().Init(TubiEnums.videoReward.speed_minigame);
            GM.Get().ShowGUI(TubiEnums.GUIType.ALERTVIDEOADD);
        }
        else
        {
            GameMode_Base.Get().PlayerStatus.modFatigue(DB.DAO.characters.currentChar,-15);
            GameMode_Base.Get().DataManager.StorePossibleQuit();
            SceneManager.LoadScene("Jumper");
        }
    }

    public override void CloseScreen()
    {
        base.CloseScreen();
        GM.Get().ShowGUI(TubiEnums.GUIType.HUD);
    }
}
