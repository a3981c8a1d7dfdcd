/*
 * Drives a room-design panel whose category buttons each load one decoration family into a
 * horizontal scroll-snap list of item views. Init stores the scroll references, resets the button
 * visuals and wires each button to a coroutine that plays the panel's "Show" trigger, waits a
 * quarter second, calls EndPreview when switching away from another family, and rebuilds the list
 * from DAO data. After each rebuild the snap jumps, one frame later, to the first equipped item,
 * and OnChange then moves the selected highlight between pages. A shared state field switches
 * Update into a per-frame countdown that writes remaining times into per-family timer labels while
 * some item is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using TMPro;
using DB;

public class UIRoomDesignButtonsPanel : MonoBehaviour
{

    #region variables

    /// <summary>
    /// buttonsList, AlertGo and SelectedGo are read with the same index in ButtonStatesReset, so
    /// AlertGo and SelectedGo need at least as many entries as buttonsList.
    /// </summary>
    [Header("Buttons Panel")] [SerializeField]
    private Button[] buttonsList;

    [SerializeField]
    private GameObject[] AlertGo;

    [SerializeField]
    private GameObject[] SelectedGo;

    /// <summary>
    /// Pairs a decoration family with the object and label that show its remaining wait; the timer
    /// methods skip an entry whose go or TimeText is unassigned.
    /// </summary>
    [Serializable]
    public struct DecoFamilyGO
    {
        public TubiEnums.DecoFamily family;
        public GameObject go;
        public TextMeshProUGUI TimeText;
    }

    [SerializeField]
    private DecoFamilyGO[] UpgradeTimeGo;

    /// <summary>
    /// Set by Init; its ToString is compared with the room_type strings from data in
    /// checkItemsUpgradeTime and EndPreview.
    /// </summary>
    private TubiEnums.RoomType roomtype;

    private HorizontalScrollSnap scrollSnap;
    private Transform parentItemsTrans;
    private GameObject parentScroll;
    /// <summary>
    /// LastCharacter and lastfamily hold the values seen at the previous OnChange; the highlight
    /// only moves when both are unchanged, so the first page event after a family or character
    /// switch only records them.
    /// </summary>
    Ccharacters LastCharacter;
    /// <summary>
    /// Stays none until the first button click or refillRefresh; EndPreview filters by it, so it
    /// must still hold the old family when EndPreview runs.
    /// </summary>
    [HideInInspector] public TubiEnums.DecoFamily family;
    TubiEnums.DecoFamily lastfamily;
    /// <summary>
    /// Page index currently highlighted, written by WaitOneFrame and OnChange.
    /// </summary>
    private int lastscreen;
    public Animator animItemsPanel;

    /// <summary>
    /// Schedule makes Update refresh the timers every frame; set by checkItemsUpgradeTime and
    /// UpgradeTimePreview.
    /// </summary>
    private TubiEnums.itemstates state;

    #endregion
    
    /// <summary>
    /// Must run before any button is clicked, since the click coroutines use scrollSnap and
    /// parentScroll. Listeners are added rather than replaced, so calling Init twice on the same
    /// panel makes each click start two refills.
    /// </summary>
    public void Init(TubiEnums.RoomType _roomtype, HorizontalScrollSnap _scrollSnap, Transform _parentItemsTrans,
        GameObject _parentScroll)
    {
        this.roomtype = _roomtype;
        this.scrollSnap = _scrollSnap;
        this.parentItemsTrans = _parentItemsTrans;
        this.parentScroll = _parentScroll;

        this.ButtonStatesReset();

        // none marks that nothing is loaded yet, so the first ReFillItems skips EndPreview.
        this.family = TubiEnums.DecoFamily.none;

        // Each case binds a button index to a family; Playroom uses five buttons, so buttonsList
        // needs at least five entries there or the indexer throws. Shower binds the same four
        // families as Bathroom, and a room type with no case leaves the buttons without listeners.
        switch (roomtype)
        {
            case TubiEnums.RoomType.Bathroom:
                this.buttonsList[0].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bathroom_toilet)); });
                this.buttonsList[1].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.shower)); });
                this.buttonsList[2].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bathroom_rug)); });
                this.buttonsList[3].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bathroom_wall)); });
                break;
            case TubiEnums.RoomType.Bedroom:
                this.buttonsList[0].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bedroom_toy)); });
                this.buttonsList[1].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bedroom_bed)); });
                this.buttonsList[2].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bedroom_alarm)); });
                this.buttonsList[3].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bedroom_wall)); });
                break;
            case TubiEnums.RoomType.Kitchen:
                this.buttonsList[0].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.kitchen_wall)); });
                this.buttonsList[1].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.kitchen_microwave)); });
                this.buttonsList[2].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.kitchen_beertap)); });
                this.buttonsList[3].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.kitchen_table)); });
                break;
            case TubiEnums.RoomType.Playroom:
                this.buttonsList[0].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.playroom_wall)); });
                this.buttonsList[1].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.playroom_floor)); });
                this.buttonsList[2].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.playroom_decks)); });
                this.buttonsList[3].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.playroom_table)); });
                this.buttonsList[4].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.playroom_poster)); });
                break;
            case TubiEnums.RoomType.Shower:
                this.buttonsList[0].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bathroom_toilet)); });
                this.buttonsList[1].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.shower)); });
                this.buttonsList[2].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bathroom_rug)); });
                this.buttonsList[3].onClick.AddListener(delegate { StartCoroutine(ReFillItems(TubiEnums.DecoFamily.bathroom_wall)); });
                break;
        }

        checkItemsUpgradeTime();
    }

    /// <summary>
    /// Hides every timer label, then scans the room's items for the current character and sets
    /// Schedule at the first record for which IsMine is false and mat1, mat2 and mat3 are all 1;
    /// with no such record the state stays Ready. Example: if the second item's record has 1,1,1
    /// and IsMine false, the loop stops there with Schedule.
    /// </summary>
    private void checkItemsUpgradeTime()
    {
        state = TubiEnums.itemstates.Ready;
        HideItemsUpgradeTimes();

        List<Cdeco_items> items = DAO.deco_items.getByRoomType(roomtype.ToString());
        foreach (Cdeco_items decoitem in items)
        {
            if (decoitem != null)
            {
                Ccharacter_deco chardeco = DAO.character_deco.getByitem_idAndChar_id(decoitem.id, DAO.characters.currentChar.id);
                if (chardeco != null && !DAO.character_deco.IsMine(chardeco))
                {
                    if (chardeco.mat1 == 1 && chardeco.mat2 == 1 && chardeco.mat3 == 1)
                    {
                        state = TubiEnums.itemstates.Schedule;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears the text of each fully assigned entry and deactivates its object if active.
    /// </summary>
    private void HideItemsUpgradeTimes()
    {
        foreach (DecoFamilyGO item in UpgradeTimeGo)
        {
            if (item.go != null && item.family.ToString() != string.Empty &&
                item.TimeText != null)
            {
                if (item.go.activeSelf)
                {
                    item.go.SetActive(false);
                }

                item.TimeText.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Matches by the enum name string, e.g. "shower"; only the first matching entry is hidden,
    /// then the state is recomputed so Update stops once nothing else is pending. With no match,
    /// nothing changes and the state is not recomputed.
    /// </summary>
    public void HideItemEquipUpgradeTime(string decofamily)
    {
        foreach (DecoFamilyGO item in UpgradeTimeGo)
        {
            if (item.go != null && item.family.ToString() != string.Empty &&
                item.TimeText != null && item.family.ToString() == decofamily)
            {
                if (item.go.activeSelf)
                {
                    item.go.SetActive(false);
                }

                item.TimeText.text = string.Empty;
                checkItemsUpgradeTime();
                break;
            }
        }
    }

    /// <summary>
    /// Synchronous rebuild without the panel animation that keeps the current page.
    /// StopAllCoroutines cancels every coroutine on this component, including the WaitOneFrame just
    /// started by ReFillItemsScrollSnap and any pending ReFillItems, so the snap returns to the
    /// saved page instead of the equipped one. Example: on page 3 before, it returns to page 3 even
    /// if the equipped item sits at 0.
    /// </summary>
    public void refillRefresh(TubiEnums.DecoFamily decofamiliy)
    {
        int currentpage = this.scrollSnap.CurrentPage;
        if (family != decofamiliy && family != TubiEnums.DecoFamily.none)
        {
            EndPreview();
        }

        this.family = decofamiliy;
        List<Cdeco_items> listdeco = DAO.deco_items.getBydeco_familySortedByLevelAndMoney(decofamiliy.ToString());

        parentScroll.gameObject.SetActive(true);

        ReFillItemsScrollSnap(listdeco);

        StopAllCoroutines();
        StartCoroutine(WaitOneFrame(currentpage));
    }

    /// <summary>
    /// The 0.25 s wait comes before the rebuild; if two buttons are clicked within that time both
    /// coroutines run and the later one's list is the one left in place.
    /// </summary>
    private IEnumerator ReFillItems(TubiEnums.DecoFamily decofamiliy)
    {
        animItemsPanel.SetTrigger("Show");
        yield return new WaitForSeconds(0.25f);

        // At this point family is still the family being left, so EndPreview re-equips that
        // family's equipped items.
        if (family != decofamiliy && family != TubiEnums.DecoFamily.none)
        {
            EndPreview();
        }

        this.family = decofamiliy;
        List<Cdeco_items> listdeco = DAO.deco_items.getBydeco_familySortedByLevelAndMoney(decofamiliy.ToString());

        parentScroll.gameObject.SetActive(true);

        ReFillItemsScrollSnap(listdeco);
    }

    /// <summary>
    /// Destroys the existing pages, then instantiates one prefab per item that canShow accepts, in
    /// list order. index counts only shown items, so it equals the page number. Example: items [A
    /// hidden, B, C equipped] give B page 0, C page 1 and indexequiped 1.
    /// </summary>
    public void ReFillItemsScrollSnap(List<Cdeco_items> items)
    {
        GameObject[] childs = this.scrollSnap.ChildObjects;

        //Deleting childs
        if (childs != null)
        {
            for (int i = 0; i < childs.Length; i++)
            {
                Destroy(childs[i]);
            }

            this.scrollSnap.RemoveAllChildren(out childs);
        }

        bool foundequiped = false;
        int indexequiped = 0;

        int index = 0;
        for (int i = 0; i < items.Count; i++)
        {
            if (this.canShow(items[i]))
            {
                // If more than one shown item is equipped, only the first keeps equiped at 1;
                // later ones have equiped set to 0 on the record the DAO returns.
                if (DAO.character_deco.getByitem_idAndChar_id(items[i].id, DAO.characters.currentChar.id) != null &&
                    DAO.character_deco.getByitem_idAndChar_id(items[i].id, DAO.characters.currentChar.id).equiped == 1)
                {
                    if (!foundequiped)
                    {
                        indexequiped = index;
                        foundequiped = true;
                    }
                    else
                    {
                        DAO.character_deco.getByitem_idAndChar_id(items[i].id, DAO.characters.currentChar.id).equiped = 0;
                    }
                }

                GameObject itemcontainer =
                    Instantiate(Resources.Load("GUI/RoomDesign/GUI_RoomDesign_Item", typeof(GameObject))) as GameObject;

                itemcontainer.transform.SetParent(this.parentItemsTrans.transform, false);
                this.scrollSnap.AddChild(itemcontainer);
                Debug.Log("vamos a inicializar el item:" + items[i].name);
                // Wall families plus kitchen_table and playroom_floor pass true as the last Init
                // argument; every other family passes false.
                switch (family)
                {
                    case TubiEnums.DecoFamily.bathroom_wall:
                        itemcontainer.GetComponent<UIRoomDesignItem>()
                            .Init(index, items[i], this.scrollSnap, true);
                        break;
                    case TubiEnums.DecoFamily.bedroom_wall:
                        itemcontainer.GetComponent<UIRoomDesignItem>()
                            .Init(index, items[i], this.scrollSnap, true);
                        break;
                    case TubiEnums.DecoFamily.kitchen_wall:
                        itemcontainer.GetComponent<UIRoomDesignItem>()
                            .Init(index, items[i], this.scrollSnap, true);
                        break;
                    case TubiEnums.DecoFamily.playroom_wall:
                        itemcontainer.GetComponent<UIRoomDesignItem>()
                            .Init(index, items[i], this.scrollSnap, true);
                        break;
                    case TubiEnums.DecoFamily.kitchen_table:
                        itemcontainer.GetComponent<UIRoomDesignItem>()
                            .Init(index, items[i], this.scrollSnap, true);
                        break;
                    case TubiEnums.DecoFamily.playroom_floor:
                        itemcontainer.GetComponent<UIRoomDesignItem>()
                            .Init(index, items[i], this.scrollSnap, true);
                        break;
                    default:
                        itemcontainer.GetComponent<UIRoomDesignItem>()
                            .Init(index, items[i], this.scrollSnap, false);
                        break;
                }

                index++;
            }
        }

        // The page-change listener is replaced rather than added, so repeated rebuilds do not
        // stack OnChange calls; the snap then re-reads its children from the scene.
        this.scrollSnap.MovementScale = true;

        this.scrollSnap.OnSelectionPageChangedEvent.RemoveAllListeners();
        this.scrollSnap.OnSelectionPageChangedEvent.AddListener(OnChange);
        this.scrollSnap.InitialiseChildObjectsFromScene();
        this.scrollSnap.UpdateVisible();

        // With no equipped item shown, indexequiped stays 0 and the first page is shown.
        StartCoroutine(WaitOneFrame(indexequiped));
    }

    /// <summary>
    /// Waits to the end of the frame so the snap has taken in the new children before GoToScreen,
    /// and records lastscreen so OnChange knows which page is highlighted.
    /// </summary>
    private IEnumerator WaitOneFrame(int equipedindex)
    {
        yield return new WaitForEndOfFrame();
        this.scrollSnap.GoToScreen(equipedindex);
        lastscreen = equipedindex;
    }

    /// <summary>
    /// Calls Selected on the new page and UnSelected on the previous one only if that index is
    /// still inside the current child array, which can shrink after a rebuild.
    /// </summary>
    void OnChange(int screen)
    {
        Debug.Log("onchange event!!!!");
        if (lastfamily == family && LastCharacter == DAO.characters.currentChar)
        {
            if (screen != lastscreen)
            {
                this.scrollSnap.ChildObjects[screen].GetComponent<UIRoomDesignItem>().Selected();
                if (lastscreen < this.scrollSnap.ChildObjects.Length)
                {
                    Debug.Log("lastscreen:" + lastscreen);
                    Debug.Log("item:" + this.scrollSnap.ChildObjects[lastscreen].GetComponent<UIRoomDesignItem>().item
                        .id);

                    this.scrollSnap.ChildObjects[lastscreen].GetComponent<UIRoomDesignItem>().UnSelected();
                }

                Debug.Log("asignamos valor a lastscrren:" + screen);
                lastscreen = screen;
            }
        }

        lastfamily = family;
        LastCharacter = DAO.characters.currentChar;
    }

    /// <summary>
    /// An item the character already has a record for is always shown. Otherwise it is shown when
    /// requires is 0, or when the required item's record has all three mats at 1 and its
    /// arrivalTime is not after server time. Example: arrivalTime 1000 with server time 990 hides
    /// it; at 1000 it shows.
    /// </summary>
    private bool canShow(Cdeco_items item)
    {
        Ccharacter_deco chardecoitem = DAO.character_deco.getByitem_idAndChar_id(item.id, DAO.characters.currentChar.id);

        if (chardecoitem != null)
        {
            return true;
        }

        Ccharacter_deco chardeco = DAO.character_deco.getByitem_idAndChar_id(item.requires, DAO.characters.currentChar.id);
        bool timePassed = true;
        if (chardeco != null)
        {
            timePassed = (chardeco.arrivalTime <= GameMode_Base.Get().ActionManager.ServerInstance.GetTime()) ? true : false;
        }

        if ((chardeco != null && chardeco.mat1 == 1 && chardeco.mat2 == 1 && chardeco.mat3 == 1 && timePassed) ||
            item.requires == 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// For each equipped record of the current character, equips in preview mode the items whose
    /// room_type equals this panel's room and whose deco_family equals family.
    /// </summary>
    public void EndPreview()
    {
        List<Ccharacter_deco> items = DAO.character_deco.fillDecoEquiped(DAO.characters.currentChar.id);
        for (int i = 0; i < items.Count; i++)
        {
            Cdeco_items dec = DAO.deco_items.getByid(items[i].item_id);
            if (this.roomtype.ToString() == DAO.deco_items.getByid(items[i].item_id).room_type &&
                this.family.ToString() == dec.deco_family)
            {
                Equip(dec, true);
            }
        }
    }

    /// <summary>
    /// Lets callers switch the countdown on or off directly; passing Schedule starts the per-frame
    /// refresh.
    /// </summary>
    public void UpgradeTimePreview(TubiEnums.itemstates itemstate)
    {
        state = itemstate;
    }

    /// <summary>
    /// Forwards to the decorations module with -1 as the third argument; if GetModule returns no
    /// Module_Decorations, md is null and the call throws.
    /// </summary>
    private void Equip(Cdeco_items decoitem, bool preview)
    {
        var md = GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations;
        md.Equip(decoitem, preview, -1);
    }

    /// <summary>
    /// Makes every button clickable and turns off every alert and selected marker.
    /// </summary>
    private void ButtonStatesReset()
    {
        for (int i = 0; i < buttonsList.Length; i++)
        {
            buttonsList[i].interactable = true;
            AlertGo[i].SetActive(false);
            SelectedGo[i].SetActive(false);
        }
    }

    /// <summary>
    /// The chosen button becomes non-interactable, so clicking it again cannot start another
    /// refill; a pos outside the range leaves all buttons in the reset state.
    /// </summary>
    public void ButtonStates(int pos)
    {
        ButtonStatesReset();
        for (int i = 0; i < buttonsList.Length; i++)
        {
            if (pos == i)
            {
                buttonsList[i].interactable = false;
                SelectedGo[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// The timer work queries the DAO every frame, so it only runs while in Schedule.
    /// </summary>
    private void Update()
    {
        if (state == TubiEnums.itemstates.Schedule)
        {
            UpdateTimeItemsToUpgrade();
        }
    }

    /// <summary>
    /// For each entry, shows the time of the first item, in level-and-money order, with a
    /// non-IsMine record whose mats are all 1 and whose arrival has not passed. Example:
    /// arrivalTime 5000 with server time 4400 gives timeleft 600 for formatHoursTimeLeft. A
    /// negative timeleft leaves the label as it was; HideItemEquipUpgradeTime or
    /// checkItemsUpgradeTime hides it.
    /// </summary>
    private void UpdateTimeItemsToUpgrade()
    {
        foreach (DecoFamilyGO item in UpgradeTimeGo)
        {
            if (item.go != null && item.family.ToString() != string.Empty &&
                item.TimeText != null)
            {
                List<Cdeco_items> items =
                    DAO.deco_items.getBydeco_familySortedByLevelAndMoney(item.family.ToString());
                foreach (Cdeco_items decoitem in items)
                {
                    if (decoitem != null)
                    {
                        Ccharacter_deco chardeco =
                            DAO.character_deco.getByitem_idAndChar_id(decoitem.id, DAO.characters.currentChar.id);
                        if (chardeco != null && !DAO.character_deco.IsMine(chardeco))
                        {
                            if (chardeco.mat1 == 1 && chardeco.mat2 == 1 && chardeco.mat3 == 1)
                            {
                                long timeleft = chardeco.arrivalTime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                                if (timeleft >= 0)
                                {
                                    if (!item.go.activeSelf)
                                    {
                                        item.go.SetActive(true);
                                    }

                                    item.TimeText.text = LocaleManager.formatHoursTimeLeft(timeleft);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
