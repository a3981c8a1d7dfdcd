/*
 * Shows the end-of-season reward popup. SetReward stores the chest type and fills in the chest
 * sprite, the chest name, the tier image and last season's elo, while FillData wires the confirm
 * button. Pressing that button closes the popup, schedules a local notification for the season end
 * and asks the server to open the chest. ProcessResponseChest then adds the returned loot locally
 * and hands it to the chest-loot screen. The chest type is the only state carried from SetReward
 * to the response handler, so SetReward must run before the button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISeasonReward : UIScreenBase
{
    public Image tierImage;
       
    public Image chestImage;
    public TextMeshProUGUI nameChestText;
    public TextMeshProUGUI fansText;

    public Button successButton;
    
    public Sprite[] chestBoxImage;

    public TextMeshProUGUI boxname;

    /// <summary>
    /// Written by SetReward and read again in ProcessResponseChest, where it tells the loot screen
    /// which chest to show.
    /// </summary>
    private int chesttype;
    public override void FillData()
    {
        // Clearing the listeners first stops repeated FillData calls from stacking handlers, so
        // one click sends one open-chest request.
        successButton.onClick.RemoveAllListeners();
        successButton.onClick.AddListener(delegate {
            OnButtonOpenChestReward();
        });

        SoundManager.playSound("Popup_in");
    }

    public override void ShowData()
    {
    }


    public void SetReward(int _chesttype, int last_elo_season)
    {
        chesttype = _chesttype;

        SetChestInfo(chesttype);

        tierImage.sprite = DB.DAO.accounts.getEloImage(last_elo_season);

        fansText.text = last_elo_season.ToString();
       
    }


    /// <summary>
    /// Maps the four competition chest types to slots 0 to 3 of chestBoxImage, and any other value
    /// falls back to slot 0, so those cases need at least four sprites in the array.
    /// </summary>
    private void SetChestInfo(int type)
    {	
        switch ((TubiEnums.ChestType)type)
        {
            case TubiEnums.ChestType.Competition1:
                chestImage.sprite = chestBoxImage[0];
                break;

            case TubiEnums.ChestType.Competition2:
                chestImage.sprite = chestBoxImage[1];
                break;

            case TubiEnums.ChestType.Competition3:
                chestImage.sprite = chestBoxImage[2];
                break;

            case TubiEnums.ChestType.Competition4:
                chestImage.sprite = chestBoxImage[3];
                break;

            default:
                chestImage.sprite = chestBoxImage[0];
                break;              

        }
        Debug.Log(type);
        // The name text is only set for a positive type that has a chest row; otherwise boxname
        // keeps whatever it showed before.
        if(DB.DAO.chest_items.getByid(type)!=null && type > 0)
            boxname.text = LocaleManager.getLiteral("_ui_season_reward_info", "tubibox", LocaleManager.getLiteral(DB.DAO.chest_items.getByid(type).loco_key));

    }

    
    public void OnButtonOpenChestReward()
    {
        CloseScreen();


        // Time left in the season, as the season end time minus the current server time; it is
        // narrowed to int for the notification call.
        long t = ServerController._instance.season.end_time - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();

        LocalNotificationsManager.ScheduleNotification(LocaleManager.getLiteral("_notification_end_season_reward_title"),
            LocaleManager.getLiteral("_notification_end_season_reward_desc"),
            (int)t);

        ServerOpenchest request = new ServerOpenchest();
        request.seasson = 1;
        request.acc = (int)TubiEnums.ServerRequests.OpenChest;
        request.character_id = DB.DAO.characters.currentChar.id;

        // The reply is handled in ProcessResponseChest.
        GameMode_Base.Get().ActionManager.SendToServer(request, ProcessResponseChest);
    }

    void ProcessResponseChest(string response, bool ok)
    {

        // There are three outcomes: a failed request or null response shows a connection alert, a
        // decoded code other than Ok is only logged, and Ok adds the loot and opens the loot
        // screen.
        if (ok && response != null)
        {
            OpenChestResponse r = ServerController.Decode<OpenChestResponse>(response);

            if (r.code == (int)TubiEnums.ServerExitCode.Ok)
            {

                // soft_amount and materials are passed by ref, so AddLoot may change them before
                // they are handed to the loot screen below.
                DB.DAO.chests.AddLoot(r.hard_amount, ref r.soft_amount, ref r.materials, r.cardsloot, r.chesttype, false);

                // sacamos chestloot
                GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignloot(r.hard_amount, r.soft_amount, r.materials, r.cardsloot);
                GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignMainScreen(null);
                GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen.GetComponent<UIChestLoot>().assignChestType((TubiEnums.ChestType)chesttype);
                // The HUD is disabled while the loot screen is up.
                GM.Get().ShowGUI(TubiEnums.GUIType.CHESTLOOT);
                GM.Get().DisableGUI(TubiEnums.GUIType.HUD);

            }
            else
            {
                Debug.LogError("No hemos podido abrir bien el cofre" + response);
            }
        }
        else
        {
            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
            Debug.LogError("Error en el registro" + response);
            Debug.Log("No hay sesion, servidor no Disponible.");
        }

    }


}
