/*
 * Handles a visit to another player's character. Entering checks fatigue and money against the
 * travel balance values, spends the travel price and sends a VisitTubi request to the server. On
 * success, the response callback fills static fields with the visited character's record, dress
 * items, level and name, exposed through the static getters; it then hides the player's own
 * character and opens the other-house screen. OnExit shows the player's own character again.
 */
using System.Collections.Generic;
using DB;
using UnityEngine;

public class StateVisitTubi : BaseLogedState {
    public static string Name;
    /// <summary>
    /// Static, so the data from the last successful visit outlives the state instance until the
    /// next successful response replaces it.
    /// </summary>
    private static DB.Ccharacters visited_tubi;
    private static Dictionary<TubiEnums.DressFamily, DB.Cdress_items> dress_items;
    /// <summary>
    /// Level and player name of the last visited character, set only on a successful response.
    /// </summary>
    public static int level = 0;
    public static string player_name;

    public StateVisitTubi() {
        Name = "VisitTubi";
        Priority = 1;
        Reset();
    }

    public override void Reset() {
        Locked = false;
        BlocksPopUps = false;
    }

    public override void OnEnter() {
        base.OnEnter();
        VisitTubi();
    }

    public override void OnExit() {
        base.OnExit();

        GameMode_Base.Get().Player.charCustom.gameObject.SetActive(true);
    }

    public void VisitTubi()
    {
        // The house GUIs are hidden up front, whether or not the visit goes ahead.
        GM.Get().DisableGUI(TubiEnums.GUIType.HOME);
        GM.Get().DisableGUI(TubiEnums.GUIType.HUD);
        GM.Get().DisableGUI(TubiEnums.GUIType.TUBIINFO);

        // Both conditions must hold: fatigue at or above the travel threshold and money at or
        // above the price. For example, with fatigue met, a price of 50 with 50 money passes,
        // while 49 money fails and shows the second alert.
        if ( DB.DAO.characters.currentChar.fatigue >= DB.DAO.game_balance.gb_travel_sleep.value && 
                DB.DAO.accounts.userAccount.money >= DB.DAO.game_balance.gb_travel_price.value ) 
        {   
            // The request is sent only when spendSoftCurrency reports success; a false result
            // skips the rest of this branch.
            if (DB.DAO.accounts.spendSoftCurrency(DB.DAO.game_balance.gb_travel_price.value, TubiEnums.CurrencyItemType.visitTubi, "Visit Tubi Purchased" )){       

                GameMode_EventManager.TriggerEvent(new VisitTubi());
                SoundManager.playSound("button_yes", 0);                                  
                Loading.Show();

                GameMode_Base.Get().ActionManager.visiting = false;
                ServerVisitTubi options = new ServerVisitTubi();
                options.operation = "VisitTubi";
                options.acc = (int)TubiEnums.ServerRequests.VisitTubi;
                options.price = DB.DAO.game_balance.gb_travel_price.value;
                // The reply arrives later through GetVisitResponse; the loading display shown
                // above is hidden only on the refused path there.
                ServerController._instance.SendMessage (options, GetVisitResponse);
            }
        }else{
            // Fatigue is checked first, so when both conditions fall short only the fatigue alert
            // and the video offer appear.
            if(DB.DAO.characters.currentChar.fatigue < DB.DAO.game_balance.gb_travel_sleep.value){

                GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_travel_no_tavel_title"), LocaleManager.getLiteral("_ui_travel_no_tavel_desc_1"), LocaleManager.getLiteral("_ui_accept"), false, null);
                GM.Get().GetGUI(TubiEnums.GUIType.ALERTVIDEOADD).screen.GetComponent<UIAlertVideoAdd>().Init(TubiEnums.videoReward.speed_sleep);
                GM.Get().ShowGUI(TubiEnums.GUIType.ALERTVIDEOADD);
            }else if(DB.DAO.accounts.userAccount.money < DB.DAO.game_balance.gb_travel_price.value){

                GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_travel_no_tavel_title"), LocaleManager.getLiteral("_ui_travel_no_tavel_desc_2"), LocaleManager.getLiteral("_ui_accept"), false, null);

            }
            // On a failed check, the other-house screen is closed if open and the player is sent
            // back to idle.
            if(GM.Get().GetGUI(TubiEnums.GUIType.ANOTHERHOUSE).screen.IsOpen()){
                GM.Get().GetGUI(TubiEnums.GUIType.ANOTHERHOUSE).screen.CloseScreen();
            }
            GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
        }
    }

    public void GetVisitResponse(string response, bool code){
        // The outcome is taken from the decoded reply's code field.
        VisitTubiResponse r = ServerController.Decode<VisitTubiResponse>(response);

        // A non-zero code keeps the previous visited data, gives the price back and returns to
        // idle, which shows the house GUIs again.
        if (r.code == (int)TubiEnums.ServerExitCode.Ok) {
            Debug.Log("Friend character id: " + r.char_id);
            int deco_items = r.has_chest;

            (GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations).SetFriendsDeco(r.deco_items, deco_items);



            // A fresh record is built on each success, with id -1 and all five needs at 100; only
            // level, stage and youtuber id come from the reply.
            visited_tubi = new DB.Ccharacters();
            visited_tubi.level = r.level;
            visited_tubi.stage = r.stage;
            visited_tubi.youtubers_list_id = r.youtuber_id;
            visited_tubi.id = -1;
            visited_tubi.hunger = 100;
            visited_tubi.fatigue = 100;
            visited_tubi.hygiene = 100;
            visited_tubi.happiness = 100;
            visited_tubi.health = 100;

            dress_items = new Dictionary<TubiEnums.DressFamily, DB.Cdress_items>();
            // Each dress id is looked up locally and unknown ids are skipped. Families are mapped
            // from their string name, with any unmatched name falling back to Torso, and only the
            // first item per family is kept, so later items of the same family are dropped.
            foreach (int item_id in r.dress_items){
                
                DB.Cdress_items d = new DB.Cdress_items();
                d = DB.DAO.dress_items.getByid( item_id );

                if (d != null) {

                    TubiEnums.DressFamily dress_type = TubiEnums.DressFamily.Torso;
                    
                    switch(d.dress_family){
                        case "Torso" :
                            dress_type = TubiEnums.DressFamily.Torso;
                            break;
                        case "Pants" :
                            dress_type = TubiEnums.DressFamily.Pants;
                            break;
                        case "Shoes" :
                            dress_type = TubiEnums.DressFamily.Shoes;
                            break;
                        case "Hat" :
                            dress_type = TubiEnums.DressFamily.Hat;
                            break;
                        case "Glasses" :
                            dress_type = TubiEnums.DressFamily.Glasses;
                            break;
                        case "EarAccessory" :
                            dress_type = TubiEnums.DressFamily.EarAccessory;
                            break;
                        default :
                            break;
                    }

                    if(!dress_items.ContainsKey(dress_type)){
                        
                        dress_items.Add(dress_type, d);
                    }
                }

            }

            var home = (HouseController)GameMode_Base.Get().GetModule(typeof(HouseController));

            player_name = r.player_name;
            level = visited_tubi.level;
            // The player's own character stays hidden while the other house is shown; OnExit
            // reactivates it.
            GameMode_Base.Get().Player.charCustom.gameObject.SetActive(false);
            GM.Get().ShowGUI(TubiEnums.GUIType.ANOTHERHOUSE);
            Tracker.trackEvent("tubi_action", "visitTubi", "tubi_visited", 1 );
        }
        else
        {
            DB.DAO.accounts.addSoftCurrency(DB.DAO.game_balance.gb_travel_price.value, TubiEnums.CurrencyItemType.visitTubi, "Visit Tubi Refused");
            Loading.Hide();
            GameMode_Base.Get().Player.ManageEvent(new goToIdlePlayerEvent());
        }

    }

    public static DB.Ccharacters GetCharacter(){
        return visited_tubi;
    }

    public static Dictionary<TubiEnums.DressFamily, DB.Cdress_items> GetDressItems(){
        return dress_items;
    }

    public override string GetName() {
        return Name;
    }




}
