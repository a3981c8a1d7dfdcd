/*
 * Shows one chest slot in one of four panels (empty, locked, buying while opening, ready to open),
 * chosen from the chest's stored state, and drives unlocking and opening it. fill sets the panels
 * and the sprite, and it runs again whenever a ChestStateChanged event names this slot's chest, so
 * state changes made elsewhere redraw the slot. The buy and start buttons record the chest id and
 * a pending flag before handing off to the chests DAO. When the chest's event later reports
 * WaitingToOpen, that flag makes the slot send the open request itself. A successful open response
 * fills and shows the loot screen and removes the chest locally.
 */
using TMPro;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using Newtonsoft.Json;

public class UIChestHallChestBox : MonoBehaviour
{
    [Header("Chest Panel")]
    [SerializeField] private GameObject chestPanelGO;
    [SerializeField] private Button claimButton;
    [SerializeField] private Image chestImage;
    [SerializeField] private TextMeshProUGUI tapToClaimText;
    [SerializeField] private TextMeshProUGUI lockedText;
    /// <summary>
    /// Indexed by chest type in fill, using indices 0 to 6, so at least seven sprites must be
    /// assigned.
    /// </summary>
    [SerializeField] private Sprite[] chestBoxImage;

    [Space(10)]
    [Header("Empty Panel")]
    [SerializeField] private GameObject emptyPanelGO;
    
    [Space(10)]
    [Header("Buy Panel")]
    [SerializeField] private GameObject buyPanelGO;
    [SerializeField] private Button buyButton;
    [SerializeField] private TextMeshProUGUI priceText;
    [SerializeField] private TextMeshProUGUI timeLeftText;
    
    [Space(10)]
    [Header("Open Panel")]
    [SerializeField] private GameObject openPanelGO;

    /// <summary>
    /// Null means the slot is empty; it is set through fill.
    /// </summary>
    public DB.Cchests chest;
    private DB.Cchest_items type;
    private GameObject chestinstance;

    /// <summary>
    /// Passed to the tutorial manager when the buy panel is shown.
    /// </summary>
    private MonoBehaviour screen;
    /// <summary>
    /// Last unlock price that UpdatePrice computed from the remaining time.
    /// </summary>
    private int priceUnlock;
    /// <summary>
    /// Id of the chest whose start or unlock was just requested. It is compared with chest.id so
    /// that a pending request only fires for that same chest, and it is reset to 0 once it fires.
    /// </summary>
    private int buychestid=0;

    /// <summary>
    /// True from a buy or start tap until either the automatic open in OnChestChanged or the
    /// one-second timeout in WaitToUnbuy clears it.
    /// </summary>
    private bool trytobuychest = false;

    /// <summary>
    /// Subscribes only while enabled, so a disabled slot neither redraws nor auto-opens on chest
    /// events.
    /// </summary>
    private void OnEnable()
    {
        GameMode_EventManager.AddListener<ChestStateChanged>(OnChestChanged);
    }
    private void OnDisable()
    {
        GameMode_EventManager.RemoveListener<ChestStateChanged>(OnChestChanged);
    }

    /// <summary>
    /// Selects the panel from chest.state, then the sprite from the chest type. Callers refreshing
    /// the slot pass the same type and screen again.
    /// </summary>
    public void fill(DB.Cchests _chest, DB.Cchest_items _type, MonoBehaviour _screen)
    {
        chest = _chest;
        type = _type;
        screen = _screen;

        chestImage.gameObject.SetActive(true);
        // A null chest shows only the empty panel, hides the chest image and returns before the
        // sprite switch, so _type is not read in that case.
        if(_chest == null)
        {
            emptyPanelGO.SetActive(true);
            chestPanelGO.SetActive(false);
            buyPanelGO.SetActive(false);
            openPanelGO.SetActive(false);
            // ocultamos el cofre porque no esta lockado y esta empty
             chestImage.gameObject.SetActive(false);
            return;
        }
        else
        if(chest.state == (int)TubiEnums.ChestState.ChestLocked)
        {
            emptyPanelGO.SetActive(false);
            chestPanelGO.SetActive(true);
            buyPanelGO.SetActive(false);
            openPanelGO.SetActive(false);
        }
        else
        if(chest.state == (int)TubiEnums.ChestState.ChestOpening)
        {
            emptyPanelGO.SetActive(false);
            chestPanelGO.SetActive(false);
            buyPanelGO.SetActive(true);
            openPanelGO.SetActive(false);
            timeLeftText.text=string.Empty;
            // The price is set once here from the remaining time; Update keeps the label current
            // on every frame after that.
            UpdatePrice();
            TutorialSectionsManager.startTutorial (TubiEnums.TutorialSections.ChestManagerReturn, screen);
        }
        else
        if(chest.state == (int)TubiEnums.ChestState.WaitingToOpen)
        {
            emptyPanelGO.SetActive(false);
            chestPanelGO.SetActive(false);
            buyPanelGO.SetActive(false);
            openPanelGO.SetActive(true);
            // Enabled again here because OnButtonOpenChest disables it while a request is in
            // flight.
            openPanelGO.gameObject.GetComponent<Button>().interactable=true;
        }
        else
        if(chest.state == (int)TubiEnums.ChestState.Opened)
        {
            // An opened chest is drawn as an empty slot. Execution then continues into the sprite
            // switch with the original _type.
            fill(null, null, screen);
        }
        
        //HARDCODE de images de cofre depende tipo
        
        switch ((TubiEnums.ChestType)_type.id) {
        // Each type maps to a fixed sprite index. Free and both tutorial types share index 0, and
        // Gold and Platinum share index 6. A type with no case keeps the previous sprite.
        case TubiEnums.ChestType.Free:
            chestImage.sprite = chestBoxImage [0];
            if (_chest != null) chestImage.sprite = chestBoxImage [0]; 
            break;
        case TubiEnums.ChestType.Duel:
            chestImage.sprite = chestBoxImage [1];
            if (_chest != null) chestImage.sprite = chestBoxImage [1];
            break;
        case TubiEnums.ChestType.Level1:
            chestImage.sprite = chestBoxImage [2];
            if (_chest != null) chestImage.sprite = chestBoxImage [2];
            break;
        case TubiEnums.ChestType.Level2:
            chestImage.sprite = chestBoxImage [3]; 
            if (_chest != null) chestImage.sprite = chestBoxImage [3];
            break;
        case TubiEnums.ChestType.Level3:
            chestImage.sprite = chestBoxImage [4]; 
            if (_chest != null) chestImage.sprite = chestBoxImage [4];
            break;
        case TubiEnums.ChestType.Silver:
            chestImage.sprite = chestBoxImage [5]; 
            if (_chest != null) chestImage.sprite = chestBoxImage [5];
            break;
        case TubiEnums.ChestType.Gold:
            chestImage.sprite = chestBoxImage [6]; 
            if (_chest != null) chestImage.sprite = chestBoxImage [6];
            break;
        case TubiEnums.ChestType.Platinum:
            chestImage.sprite = chestBoxImage [6];
            if (_chest != null) chestImage.sprite = chestBoxImage [6]; 
            break;
        case TubiEnums.ChestType.TutorialDuel:
            chestImage.sprite = chestBoxImage [0]; 
            if (_chest != null) chestImage.sprite = chestBoxImage [0];
            break;
        case TubiEnums.ChestType.TutorialDuelEpic:
            chestImage.sprite = chestBoxImage [0]; 
            if (_chest != null) chestImage.sprite = chestBoxImage [0];
            break;
        }
       
    }

    // metodo que nos actualiza el precio dependiendo del time
    void UpdatePrice()
    {
        // A negative result means the opening time has passed, and nothing is updated in that
        // case.
        long time_left=chest.endopentime-GameMode_Base.Get ().ActionManager.ServerInstance.GetTime ();

        if(time_left >= 0)
        {
            // The price scales with the share of opening time left and is truncated by integer
            // division. For example, with time 3600, hmoney 60 and 1800 left, (1800*60)/3600 = 30.
            // The multiplication is done in long before the cast.
            priceUnlock=(int)((time_left*type.hmoney)/type.time);
            priceText.text=LocaleManager.formatMoney(priceUnlock);
            GM.TextColor (DB.DAO.accounts.userAccount.hmoney, priceUnlock, priceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta);

            // hay que pulsar dos veces , una para desbloquear la segunda para abrir
            // comprobamos si el estamos intentando desbloquear para forzar el open
            if(trytobuychest)
            {
                // One second after a redraw into the buy panel, the pending flag is cleared if it
                // is still set for the same chest. This keeps a request that did not reach
                // WaitingToOpen in time from auto-opening later.
                IEnumerator coroutine = WaitToUnbuy(1.0f);
                StartCoroutine(coroutine);
            }

        }
      
    }

    IEnumerator WaitToUnbuy(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Checking buychestid guards against the slot having been refilled with a different chest
        // during the wait.
        if(trytobuychest && chest != null && buychestid == chest.id)
        {
            trytobuychest=false;
        }
    }

    /// <summary>
    /// While the chest is opening, this refreshes the countdown and the price on every frame. The
    /// price here comes from the chests DAO rather than from priceUnlock.
    /// </summary>
    void Update()
    {
        if(chest != null)
        {
            if(chest.state == (int)TubiEnums.ChestState.ChestOpening)
            {
                // actualiza cada frame el tiempo que queda de looteo de cofre
                long time_left=chest.endopentime-GameMode_Base.Get ().ActionManager.ServerInstance.GetTime ();
                if(time_left >= 0)
                {
                    timeLeftText.text = LocaleManager.formatHoursTimeLeft(time_left);
                    priceText.text = LocaleManager.formatMoney(DB.DAO.chests.getChestUnlockCost(chest));
                }
            }
        }
    }

    // evento que saltaria si esta algo para refrescar notificacion , y no if repetidamente

    void OnChestChanged(ChestStateChanged ev)
    {
        Debug.Log ("ha llegado el evento de cambio");
        // This is a reference comparison, so only the exact chest object held by this slot
        // matches.
        if(ev.chest == chest)
        {
            // The slot is redrawn first so the panel shows the new state before the code decides
            // whether to open.
            fill(chest, type, screen);

            Debug.Log ("evento del chest en concreto");
            // lo abrimos o no

            if(trytobuychest && chest != null && chest.id == buychestid)
            if(chest.state == (int)TubiEnums.ChestState.WaitingToOpen)
            {
                // The flag and the id are cleared before sending, so a further event for the same
                // chest cannot send a second open request.
                trytobuychest=false;
                buychestid=0;
                OnButtonOpenChest();
            }
        }
        else
        {
            // When another chest has just been opened and this one is still locked, the user's
            // chest list is reloaded to check whether any chest other than Free or Duel is
            // currently opening.
            if(chest!=null)
            if(ev.chest.state==(int)TubiEnums.ChestState.Opened)
                if(chest.state==(int)TubiEnums.ChestState.ChestLocked)
            {
                List<DB.Cchests> _chestsList=DB.DAO.chests.fillChests(DB.DAO.accounts.userAccount.id);

                bool _yet_somebody_opening=false;
                foreach(DB.Cchests _chest in _chestsList)
                {
                    if(_chest.type != (int)TubiEnums.ChestType.Free && _chest.type != (int)TubiEnums.ChestType.Duel)
                        if(_chest.state==(int)TubiEnums.ChestState.ChestOpening)
                        {
                            _yet_somebody_opening=true;
                        }
                }

                if(!_yet_somebody_opening)
                {
                }
            }
        }
    }

    /// <summary>
    /// Marks this chest as pending, so once its event reports WaitingToOpen, OnChestChanged opens
    /// it without a second tap.
    /// </summary>
    public void OnButtonStartOpenChest()
    {
        // asignamos el id de chest,
        buychestid=chest.id;
        trytobuychest=true;

        DB.DAO.chests.ShowInfoTimeChest(chest,type);
    }

    /// <summary>
    /// Disables the open button so that another tap cannot send a second request before
    /// ProcessResponseChest runs.
    /// </summary>
    public void OnButtonOpenChest()
    {
        openPanelGO.gameObject.GetComponent<Button>().interactable=false;

        ServerOpenchest _evt = new ServerOpenchest ();
        _evt.chestid = chest.id;
        _evt.acc = (int)TubiEnums.ServerRequests.OpenChest;
        _evt.character_id = DB.DAO.characters.currentChar.id;

        GameMode_Base.Get ().ActionManager.SendToServer (_evt, ProcessResponseChest);
    }

    /// <summary>
    /// GESTIONA EL RESPONSE DE LA RECOMPENSA
    /// </summary>
    public void ProcessResponseChest(string response,bool ok)
    {
        // A false ok or a null response is treated as a connection failure and shows an alert. A
        // decoded response whose code is not Ok is only logged.
        if(ok && response!=null)
        {
            OpenChestResponse _openchest_response = ServerController.Decode<OpenChestResponse> (response);

            if(_openchest_response.code==(int)TubiEnums.ServerExitCode.Ok)
            {
                Debug.Log ("abrimos un chest del tipo no FREE:" + chest.id);
                Debug.Log(JsonConvert.SerializeObject (_openchest_response));

                // Loot is added to local data before the loot screen is filled with the same
                // values. soft_amount and materials are passed by ref, so the screen receives them
                // as AddLoot leaves them.
                DB.DAO.chests.AddLoot(_openchest_response.hard_amount, ref _openchest_response.soft_amount, ref _openchest_response.materials, _openchest_response.cardsloot,_openchest_response.chesttype,false); 
                ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignloot(_openchest_response.hard_amount,_openchest_response.soft_amount,_openchest_response.materials,_openchest_response.cardsloot); 
                ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignMainScreen(((UIStore)GM.Get().GetGUI(TubiEnums.GUIType.STORE).screen).gameObject);
                ((UIChestLoot)GM.Get().GetGUI(TubiEnums.GUIType.CHESTLOOT).screen).GetComponent<UIChestLoot>().assignChestType((TubiEnums.ChestType)chest.type);
                // The loot screen is shown and the HUD disabled together.
                GM.Get().ShowGUI(TubiEnums.GUIType.CHESTLOOT);
                GM.Get().DisableGUI(TubiEnums.GUIType.HUD);

                // The assigned loot and the chest record are deleted locally, and the slot
                // switches to the empty panel directly rather than through fill.
                DB.DAO.chests_asigned_loot.deleteLoot(0,chest.id);
                DB.DAO.chests.Delete (DB.DAO.chests.getByid(chest.id));


                emptyPanelGO.SetActive(true);
                chestPanelGO.SetActive(false);
                buyPanelGO.SetActive(false);
                openPanelGO.SetActive(false);
                // ocultamos el cofre porque no esta lockado y esta empty
                chestImage.gameObject.SetActive(false);

                // volvemos a activar el boton para uqe puedan abrir de nuevo , odemás de tener un com-boton
                openPanelGO.gameObject.GetComponent<Button>().interactable=true;

                Debug.Log ("Abrimos el chest del tipo:" + chest.type);
            }
            else
            {
                Debug.Log ("ha habido algun error, el cofre no debe estar bien.lo sincronizamos");
                Debug.LogError("Error en el registro" + response);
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
        }
    }

    /// <summary>
    /// Sets up the same pending state as OnButtonStartOpenChest, but uses the DAO's buy path
    /// instead of the timed start.
    /// </summary>
    public void OnButtonBuyUnlock()
    {
        // asignamos el id de chest,
        buychestid=chest.id;
        trytobuychest=true;

        DB.DAO.chests.BuyOpeningChest(chest,type);
    }

    public void hideTapToUnlock(){
    }
}
