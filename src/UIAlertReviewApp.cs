/*
 * Rate-the-app prompt. LikeGame opens the store page, saves app_rated as "1" in the account config
 * and closes. DislikeGame only closes, through CloseScreen, which disables the RATEAPP screen.
 */
using UnityEngine;

public class UIAlertReviewApp : UIScreenBase {


	public override void FillData()
	{
	}
	
	public override void ShowData()
	{
	}

    public void LikeGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.petgame");
        DB.DAO.account_config.setConfigEntry("app_rated", "1");
        CloseScreen();
    }

    public void DislikeGame()
    {
        CloseScreen();
    }

    public override void CloseScreen()
    {
        GM.Get().DisableGUI(TubiEnums.GUIType.RATEAPP);
    }
}
