/*
 * Shows the duel chest in one of three layouts. While locked, it shows a row of victory slots;
 * while waiting, the same row plus a countdown; in any other state, or once six victories are
 * reached, an open panel. fill first forces the waiting state whenever the stored end time has not
 * yet passed, then picks the panels. Update sets the chest back to locked when the countdown ends
 * and raises ChestStateChanged, which redraws the view through OnChestChanged. A static highlight
 * index, set from outside, marks one victory slot to animate once. A successful open response
 * resets the victories and restarts the countdown.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;

public class UIChestHallChestMatch : MonoBehaviour
{
    [Header("Matches Panel")]
    [SerializeField] private GameObject matchespanelGO;
    [SerializeField] private Image chestImage;
    /// <summary>
    /// Paired index by index with USBImages. ShowUSB loops over this array's length, so USBImages
    /// must be at least as long.
    /// </summary>
    [SerializeField] private Image[] matchImages;
    [SerializeField] private Image[] USBImages;

    [Space(10)]
    [Header("Matches Panel")]
    [SerializeField] private GameObject waitingpanelGO;
    [SerializeField] private TextMeshProUGUI timeLeftText;
    [SerializeField] private TextMeshProUGUI titletext;

    [Space(10)]
    [Header("Open Panel")]
    [SerializeField] private GameObject openpanelGO;

    private DB.Cchests chest;
    private DB.Cchest_items type;

    private void OnEnable()
    {
        GameMode_EventManager.AddListener<ChestStateChanged>(OnChestChanged);
    }
    private void OnDisable()
    {
        GameMode_EventManager.RemoveListener<ChestStateChanged>(OnChestChanged);
    }

    private void ShowOpenPanel()
    {
        titletext.gameObject.SetActive(true);
        matchespanelGO.SetActive(false);
        waitingpanelGO.SetActive(false);
        openpanelGO.SetActive(true);
    }

    /// <summary>
    /// Stores the chest and type, then chooses the panels. The first step can rewrite chest.state
    /// on the chest object itself.
    /// </summary>
    public void fill(DB.Cchests _chest, DB.Cchest_items _type){
        chest = _chest;
        type = _type;

        long time_left=chest.endopentime-GameMode_Base.Get().ActionManager.ServerInstance.GetTime ();
        // With time left, the state becomes ChestWaitingTime whatever was stored. Once the time
        // has passed, the stored state is kept.
        if(time_left >= 0)
        {
            timeLeftText.text = LocaleManager.formatHoursTimeLeft(time_left);
            chest.state=(int)TubiEnums.ChestState.ChestWaitingTime;
        }

        if(chest.state == (int)TubiEnums.ChestState.ChestLocked){
            matchespanelGO.SetActive(true);
            waitingpanelGO.SetActive(false);
            openpanelGO.SetActive(false);

                ShowUSB();

                // Six victories show the open panel. If a highlight is pending, ShowOpenPanel runs
                // two seconds later through Invoke instead.
                if(chest.numvictories >= 6)
                {
                    if(UIChestHallChestMatch.hightlight_usb == -1)
                    {
                        ShowOpenPanel();

                    }else{
                        
                        this.Invoke("ShowOpenPanel",  2f);
                    }

                }
        }else
        if(chest.state == (int)TubiEnums.ChestState.ChestWaitingTime){
            ShowUSB();
            titletext.gameObject.SetActive(false);

            matchespanelGO.SetActive(true);
            waitingpanelGO.SetActive(true);
            openpanelGO.SetActive(false);

        }else
        {
            // Any state other than locked or waiting shows only the open panel and the title.
            titletext.gameObject.SetActive(true);
            matchespanelGO.SetActive(false);
            waitingpanelGO.SetActive(false);
            openpanelGO.SetActive(true);
        }
    }

    public void ShowUSB()
    {
        // Slots below numvictories show the victory image and hide the empty-slot image. For
        // example, numvictories 2 fills indices 0 and 1.
        for (int i=0;i<matchImages.Length;i++) {
            if (i<chest.numvictories) {
                USBImages[i].enabled=false;
                matchImages[i].enabled=true;

                // The highlight index is 1-based. A value of 3 makes index 2 fully transparent,
                // and Update fires the Highlight trigger on that same image.
                if(hightlight_usb != -1)
                    if(i==hightlight_usb-1)
                    {
                        matchImages[i].color=new Color(1f,1f,1f,0);
                    }

            } else {
                USBImages[i].enabled=true;
                matchImages[i].enabled=false;
            }
        }
    }

    /// <summary>
    /// Shared by every instance. The first Update that sees a value resets it to -1, so each value
    /// fires only one animation.
    /// </summary>
    public static int hightlight_usb=-1;

    /// <summary>
    /// The request carries the Duel type, and its response goes to ProcessResponse.
    /// </summary>
    public void OnOpenChest()
    {
        ServerFreeOpenchest _evt=new ServerFreeOpenchest();
        _evt.chestid=chest.id;
        _evt.type=TubiEnums.ChestType.Duel;
        _evt.acc=18;
        _evt.character_id=DB.DAO.characters.currentChar.id;
        GameMode_Base.Get().ActionManager.SendToServer (_evt, ProcessResponse);
    }

    void Update()
    {
        if(hightlight_usb != -1)
        {
            // Values outside 1 to matchImages.Length are dropped without animating, but they are
            // still reset.
            if(hightlight_usb-1>=0 && hightlight_usb-1 < matchImages.Length )
            matchImages[hightlight_usb-1].GetComponent<Animator>().SetTrigger("Highlight");

            hightlight_usb=-1;
        }

        if(chest!=null)
        {
            if(chest.state == (int)TubiEnums.ChestState.ChestWaitingTime)
            {
                // actualiza cada frame el tiempo que queda de looteo de cofre
                long time_left=chest.endopentime-GameMode_Base.Get().ActionManager.ServerInstance.GetTime ();
                if(time_left >= 0)
                {
                    timeLeftText.text = LocaleManager.formatHoursTimeLeft(time_left);
                }
                else
                {
                    // entendemos que hemos llegado a cero y se nos queda el cofre en search para buscar el siguiente
                    chest.state=(int)TubiEnums.ChestState.ChestLocked;

                    // Raising the event runs OnChestChanged, and fill then keeps ChestLocked
                    // because the time has passed.
                    GameMode_EventManager.TriggerEvent(new ChestStateChanged(chest));
                }


            }
        }
    }

    // evento que saltaria si esta algo para refrescar notificacion , y no if repetidamente

    void OnChestChanged(ChestStateChanged ev)
    {
        if(ev.chest == chest)
        {
            fill(chest, type);
        }
    }


    // podria tener el mismo codigo que el cofre gratis pero lo separo , para que si es piedra ponga un diamene
    // y el mismo/similar codigo que el cofre FREE 
    public void ProcessResponse(string response,bool ok)
    {
        if(ok && response!=null)
        {
                OpenChestResponse _openchest_response = ServerController.Decode<OpenChestResponse> (response);

                if(_openchest_response.code==(int)TubiEnums.ServerExitCode.Ok)
                {
                    // Resets the chest locally: waiting state, an end time of server time plus the
                    // type's time, and zero victories. The event then redraws this panel before
                    // the loot is added and shown.
                    chest.state=(int)TubiEnums.ChestState.ChestWaitingTime;
                    DB.Cchest_items _chestitem = DB.DAO.chest_items.getByid(chest.type);
                    chest.endopentime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime() + _chestitem.time;
                    chest.numvictories = 0;
                    GameMode_EventManager.TriggerEvent(new ChestStateChanged(chest));

                    DB.DAO.chests.AddLoot(_openchest_response.hard_amount, ref _openchest_response.soft_amount, ref _openchest_response.materials, _openchest_response.cardsloot,_openchest_response.chesttype,false); 
                    ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignloot(_openchest_response.hard_amount,_openchest_response.soft_amount,_openchest_response.materials,_openchest_response.cardsloot); 
                    ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignMainScreen(((UIStore)GM.Get().GetGUI(TubiEnums.GUIType.STORE).screen).gameObject);
                    ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignChestType((TubiEnums.ChestType)chest.type);
                    GM.Get().ShowGUI(TubiEnums.GUIType.CHESTLOOT);
                    GM.Get().DisableGUI(TubiEnums.GUIType.HUD);

                }else{
                    Debug.LogError("Error:" + response);
                }

        }
        else
        {
            // A connection failure only shows an alert, and the chest stays as it was.
            GM.Get().ShowAlert(
                LocaleManager.getLiteral("_ui_server_connection_error_alert_title"),
                LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"),
                LocaleManager.getLiteral("_ui_accept"),
                false,
                null);
        }

    }

}
