/*
 * Shows the free chest either as a countdown (ChestWaitingTime) or as a claimable button
 * (ChestLocked), and sends the free open request. fill runs again on each ChestStateChanged event
 * for this chest. A successful open response restarts the countdown from the chest type's time,
 * raises the event so the view returns to the timer, and shows the loot screen. Tapping before the
 * stored end time has passed only switches the chest back to the timer view locally.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIChestHallChestFree : MonoBehaviour
{
    [Header("Chest Info")]
    [SerializeField] private TextMeshProUGUI timeText;
    [SerializeField] private Image bgTimeImage;
    
    [Space(10)]
    [SerializeField] private TextMeshProUGUI Tiletext;

    [Space(10)]
    [SerializeField] private Button claimButton;

    /// <summary>
    /// Null until fill is called; in that case OnOpenChest asks the server to resync chest data.
    /// </summary>
    private DB.Cchests chest;
    private DB.Cchest_items type;
    /// <summary>
    /// Alert indicator supplied by the caller. It is enabled only while the chest is claimable.
    /// </summary>
    private Image alertImage;


    private void OnEnable()
    {
        GameMode_EventManager.AddListener<ChestStateChanged>(OnChestChanged);
    }
    private void OnDisable()
    {
        GameMode_EventManager.RemoveListener<ChestStateChanged>(OnChestChanged);
    }

    /// <summary>
    /// Only ChestWaitingTime and ChestLocked change the view; any other state leaves it as it was.
    /// </summary>
    public void fill(DB.Cchests _chest, DB.Cchest_items _type,Image _alertImage)
    {
        chest = _chest;
        type = _type;
        alertImage = _alertImage;

        if(chest.state == (int)TubiEnums.ChestState.ChestWaitingTime){
            if(timeText) timeText.gameObject.SetActive(true);
            if(bgTimeImage) bgTimeImage.gameObject.SetActive (true);
            if(Tiletext) Tiletext.gameObject.SetActive(true);
            if(claimButton) claimButton.gameObject.SetActive(false);

            if(alertImage)alertImage.enabled=false;
        }else
        if(chest.state == (int)TubiEnums.ChestState.ChestLocked){
            if(timeText) timeText.gameObject.SetActive(false);
            if(bgTimeImage) bgTimeImage.gameObject.SetActive (false);
            if(Tiletext) Tiletext.gameObject.SetActive(false);

            if(claimButton) claimButton.gameObject.SetActive(true);

            // While a tutorial is showing, the claim button's interactable setting is left
            // unchanged.
            if(!TutorialSectionsManager.showingTutorial)
            claimButton.interactable=true;

            if(alertImage)alertImage.enabled=true;
        }
    }

    
    /// <summary>
    /// Only refreshes the countdown label. The state is not changed here when the time runs out.
    /// </summary>
    void Update()
    {
        if(chest!=null)
        {
            if(chest.state == (int)TubiEnums.ChestState.ChestWaitingTime){
                // actualiza cada frame el tiempo que queda de looteo de cofre
                long time_left=chest.endopentime-GameMode_Base.Get().ActionManager.ServerInstance.GetTime ();
                if(time_left >= 0)
                {
                    timeText.text = LocaleManager.formatHoursTimeLeft(time_left);
                }
            }
        }
    }


    // evento que saltaria si esta algo para refrescar notificacion , y no if repetidamente

    void OnChestChanged(ChestStateChanged ev)
    {
        if(ev.chest == chest)
        {
            fill(chest, type,alertImage);
        }
    }


    /// <summary>
    /// There are three outcomes. With no chest, it requests a sync. With the chest locked and the
    /// time up, it disables the button and requests the open. With the chest locked and time left,
    /// it switches back to the timer locally.
    /// </summary>
    public void OnOpenChest()
    {

        if(chest==null)
        {
            Debug.Log ("is null");

            ServerSyncPlayer _sevt=new ServerSyncPlayer(true);
            _sevt.acc=(int)TubiEnums.ServerRequests.SyncPlayerData;
            _sevt.sync=TubiEnums.syncplayer.chest;
            GameMode_Base.Get().ActionManager.SendToServer(_sevt, GameMode_Base.Get().ActionManager.processSyncPlayerResponse);
            return;
        }
        if(chest.state == (int)TubiEnums.ChestState.ChestLocked)
        {
            long time_left=chest.endopentime-GameMode_Base.Get().ActionManager.ServerInstance.GetTime()  ;
            Debug.Log("abriendo time_left = " + time_left);
            // Zero counts as elapsed, so a chest whose end time equals the server time can be
            // opened.
            if(time_left <= 0)
            {
                // Stays disabled until ProcessResponse enables it again, which prevents duplicate
                // requests.
                claimButton.interactable=false;

                /// codigo de request server
               /// llamaria al server pasaria el id del cofre y retornaria un loot aleatorio
                ServerFreeOpenchest _evt=new ServerFreeOpenchest();
                _evt.chestid=chest.id;
                _evt.type=TubiEnums.ChestType.Free;
                _evt.acc=18;
                _evt.character_id=DB.DAO.characters.currentChar.id;

                //call
                GameMode_Base.Get().ActionManager.SendToServer (_evt, ProcessResponse);

            }else
            {
                // This is a local change only; nothing is sent to the server here.
                chest.state=(int)TubiEnums.ChestState.ChestWaitingTime;
                fill(chest, type,alertImage);
            }
        }
    }

    /// <summary>
    /// Procesa respose de la recomoensa del cofre
    /// </summary>
    private void ProcessResponse(string response,bool ok)
    {
        if(ok && response!=null)
        {
            OpenChestResponse _openchest_response = ServerController.Decode<OpenChestResponse> (response);

            if(_openchest_response.code==(int)TubiEnums.ServerExitCode.Ok)
            {
                DB.Cchest_items _typechest_itemsFree=DB.DAO.chest_items.getByid(chest.type);
                // The new end time is the current server time plus the chest type's time. For
                // example, a time of 14400 gives endopentime = now + 14400, in the same unit as
                // GetTime.
                chest.state=(int)TubiEnums.ChestState.ChestWaitingTime;
                chest.endopentime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime() + _typechest_itemsFree.time;
                // The event reaches this instance through OnChestChanged and redraws it into the
                // timer view before the loot screen appears.
                GameMode_EventManager.TriggerEvent(new ChestStateChanged(chest));

                //            // mostramos loot
                DB.DAO.chests.AddLoot(_openchest_response.hard_amount, ref _openchest_response.soft_amount, ref _openchest_response.materials, _openchest_response.cardsloot,_openchest_response.chesttype,false); 
                ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignloot(_openchest_response.hard_amount,_openchest_response.soft_amount,_openchest_response.materials,_openchest_response.cardsloot); 
                ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignMainScreen(((UIStore)GM.Get().GetGUI(TubiEnums.GUIType.STORE).screen).gameObject);
                ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignChestType((TubiEnums.ChestType)chest.type);
                GM.Get().ShowGUI(TubiEnums.GUIType.CHESTLOOT);
                GM.Get().DisableGUI(TubiEnums.GUIType.HUD);

                // volvemos a activar boton para que cuando haya gestion siga siendo usable
                claimButton.interactable=true;                

            }else{
                Debug.LogError("No hemos podido abrir bien el cofre" + response);
            }

        }
        else
        {
            GM.Get().ShowAlert(
                LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),
                LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"),
                LocaleManager.getLiteral("_ui_accept"),
                false,
                null);

            Debug.LogError("Error en el registro" + response);
            Debug.Log ("No hay sesion, servidor no Disponible.");

            // Enabled again after a connection failure so the user can tap once more.
            claimButton.interactable=true;
        }


    }
}
