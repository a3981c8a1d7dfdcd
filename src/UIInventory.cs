/*
 * Builds the inventory grid from prefab instances: one per stored item, then empty unlocked slots,
 * then locked slots up to the total allowed. Every instance receives the same shared info and
 * unlock panels and text fields, so each item handles showing its own details. The grid is rebuilt
 * wholesale when the screen opens and on every inventory sync event. nextlocketslot remembers the
 * first locked slot so that newFreeSlot can unlock slots one at a time.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Collections;
using TMPro;
using UnityEngine.UI;


public class UIInventory : UIScreenBase
{
    #region PublicVars

    [Header("Parent Panel")]
    [SerializeField]
    private Transform itemsTrans;

    public GameObject infoEmptyText;

    [Header("Unlock Panel")]
    [SerializeField]
    private GameObject inlockPanelGO;

    [Space(10)]
    [SerializeField]
    private UIInventoryUnlockItem[] unlockItems;

    [Header("Info Panel")]
    [SerializeField]
    private GameObject infoPanelGO;

    [Space(10)]
    [SerializeField]
    private TextMeshProUGUI priceText;
    [SerializeField]
    private TextMeshProUGUI nameText;
    [SerializeField]
    private TextMeshProUGUI descriptionText;

    [Space(10)]
    [SerializeField]
    private Button deleteButton;
    [SerializeField]
    private Image itemImage;
    [SerializeField]
    private TextMeshProUGUI countText;
    #endregion

    #region PrivateVars
    /// <summary>
    /// Every instance created by both builders, in display order; positions in this list are the
    /// slot indices that nextlocketslot refers to.
    /// </summary>
    List<GameObject> InventoryItemList = new List<GameObject>();


    /// <summary>
    /// One-based position in InventoryItemList of the next slot to unlock, so that slot's element
    /// is at nextlocketslot - 1.
    /// </summary>
    private int nextlocketslot;

    #endregion

    #region Liberados
    public UIInventoryItem selectedItem;

    #endregion


    #region MonobehaviourFunctions

    public override void FillData()
    {
        //Me subscribo a los eventos de sincronizacion de inventario.
        GameMode_EventManager.AddListener<SyncroInventoryEvent>(OnInventoryChange);

        // Clears the flag that lights the inventory badge on the home screen.
        DB.DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.InventoryHasNewItems, "0");

        infoPanelGO.gameObject.SetActive(false);

        RefreshInventory();

        TutorialSectionsManager.startTutorial(TubiEnums.TutorialSections.Inventory, this);
    }


    public override void ShowData()
    {
    }

    public void OnInventoryChange(SyncroInventoryEvent e)
    {
        Debug.Log("Evento de cambio de Inventario");
        // Nothing is updated in place: the unlock panel is closed and the whole grid is destroyed
        // and rebuilt.
        OnCloseUpgrade();
        RefreshInventory();
    }

    public void RefreshInventory()
    {
        DestroyInventoryObjects();

        //Creo los objetos que ya existen en el inventario del usuario
        int initialcount = CreateInventoryObjects(GameMode_Base.Get().DataManager.inventory.items);

        //Creando espacios vacios para el tamaño máximo del inventario.
        int slotsLeft = DB.DAO.account_progress.getByid("ap_inventory_slots").value;
        int slotsTotal = DB.DAO.game_balance.getByid("gb_inventory_total").value;

        // With 4 items, 10 unlocked slots and 20 in total, this creates 6 empty slots numbered 4
        // to 9 and 10 locked slots numbered 10 to 19. If items outnumber unlocked slots, the count
        // is negative and the loop adds nothing.
        CreateInventorySlots(slotsLeft - initialcount, false, initialcount);
        CreateInventorySlots(slotsTotal - slotsLeft, true, slotsLeft);

        //Desactivo el panel de información.
        infoPanelGO.SetActive(false);

        if (infoEmptyText)
        {
            // The empty notice depends only on the item count, not on free slots.
            if (initialcount == 0)
            {
                infoEmptyText.SetActive(true);
            }
            else
            {
                infoEmptyText.SetActive(false);
            }
        }

    }

    public void SetActiveUpgrade(bool b)
    {
        inlockPanelGO.SetActive(b);
    }

    public void OnCloseUpgrade()
    {
        inlockPanelGO.SetActive(false);
    }

    public int CreateInventoryObjects(List<ItemInventory> inventory)
    {
        for (int i = 0; i < inventory.Count; i++)
        {
            GameObject b = Instantiate(Resources.Load("GUI/Inventory/GUI_Inventory_Item", typeof(GameObject))) as GameObject;
            // Passing false keeps the prefab's local layout values instead of preserving its world
            // position under the new parent.
            b.transform.SetParent(itemsTrans, false);
            b.SetActive(true);

            InventoryItemList.Add(b);

            b.GetComponent<UIInventoryItem>().Init(inventory[i], false, false, inlockPanelGO, unlockItems, infoPanelGO, nameText, descriptionText, deleteButton, priceText, itemImage, countText, i);
        }

        return inventory.Count;
    }

    public void CreateInventorySlots(int amount, bool locked, int startcount)
    {
        int slotsLeft = DB.DAO.account_progress.getByid("ap_inventory_slots").value;

        for (int i = 0; i < amount; i++)
        {
            GameObject b = Instantiate(Resources.Load("GUI/Inventory/GUI_Inventory_Item", typeof(GameObject))) as GameObject;
            b.transform.SetParent(itemsTrans, false);

            InventoryItemList.Add(b);
            // Only the first slot of each call gets the true flag and sets nextlocketslot.
            // RefreshInventory makes the locked call last, so nextlocketslot ends up at the first
            // locked slot, for example 11 after 4 items and 6 empty slots, as long as that call
            // creates at least one slot.
            if (i == 0)
            {
                b.GetComponent<UIInventoryItem>().Init(locked, true, inlockPanelGO, unlockItems, infoPanelGO, nameText, descriptionText, deleteButton, startcount + i);
                nextlocketslot = InventoryItemList.Count;
            }
            else
                b.GetComponent<UIInventoryItem>().Init(locked, false, inlockPanelGO, unlockItems, infoPanelGO, nameText, descriptionText, deleteButton, startcount + i);

            b.SetActive(true);
        }

    }

    public void DestroyInventoryObjects(float time)
    {
        // The coroutine is started by name and receives time as its single argument.
        StartCoroutine("ExitInventory", time);
    }

    public void DestroyInventoryObjects()
    {
        for (int i = 0; i < InventoryItemList.Count; i++)
            Destroy(InventoryItemList[i]);

        InventoryItemList.Clear();
    }

    IEnumerator ExitInventory(float time)
    {
        yield return new WaitForSeconds(time);
        DestroyInventoryObjects();
    }

    #endregion

    public override void CloseScreen()
    {
        // The items are destroyed 0.3 seconds later by the coroutine rather than at once.
        DestroyInventoryObjects(0.3f);

        GameMode_EventManager.TriggerEvent(new InventoryCloseEvent());

        GameMode_EventManager.RemoveListener<SyncroInventoryEvent>(OnInventoryChange);
        base.CloseScreen();
    }

    public void newFreeSlot()
    {
        int maxSlots = DB.DAO.game_balance.getByid("gb_inventory_total").value;
        //Destruyo el primer slot inactivo.
        InventoryItemList[nextlocketslot - 1].GetComponent<UIInventoryItem>().EmptySlot();
        nextlocketslot++;

        if (nextlocketslot < maxSlots)
        {
            InventoryItemList[nextlocketslot - 1].GetComponent<UIInventoryItem>().LockSlot(true);
        }

    }

}
