/*
 * Builds the kitchen screen's carousel of food items in a horizontal snap scroll, one entry per
 * item from the inventory's FillUniqueItem for food. FillData subscribes to InventoryCloseEvent
 * and CloseScreen unsubscribes, so the two must be paired; while subscribed, an inventory change
 * rebuilds the carousel only if the house's current room is the kitchen. ReFillItems destroys the
 * old children and instantiates one prefab per item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI.Extensions;

public class UIKitchen : UIScreenBase
{
    [Header("Horizontal Scroll Items")]
    [SerializeField]
    private HorizontalScrollSnap scrollSnap;
    [Space(10)]
    [SerializeField]
    private Transform itemsParentTrans;
    [Space(10)]
    [SerializeField]
    private UnityEngine.UI.Button storeButton;

    private float transvalue;

    public UIKitchen()
    {

    }

    public override void FillData()
    {
        GameMode_EventManager.AddListener<InventoryCloseEvent>(OnInventoryChange);
        // The store button stays hidden until ReFillItems finds the tutorial finished.
        storeButton.gameObject.SetActive(false);
        storeButton.onClick.AddListener(() =>
        {
            OnButtonStore();
        });
        //comida de inventario           
        // Obtenemos los items

        PlayerInventory pinv = GameMode_Base.Get().DataManager.inventory;

        List<ItemInventory> items = pinv.FillUniqueItem(TubiEnums.Itemtype.FOOD);

        ReFillItems(items);

        transvalue = scrollSnap.transitionSpeed;
    }

    public void OnInventoryChange(InventoryCloseEvent e)
    {
        ModuleBase moduleBase = GameMode_Base.Get().GetModule(typeof(HouseController));
        HouseController houseController = moduleBase as HouseController;
        if (houseController.currentRoom == TubiEnums.RoomType.Kitchen)
        {
            Debug.Log("Evento de cambio de Inventario");
            if (scrollSnap != null)
            {
                Refresh();
            }
        }
    }

    private void Refresh()
    {
        PlayerInventory pinv = GameMode_Base.Get().DataManager.inventory;
        List<ItemInventory> items = pinv.FillUniqueItem(TubiEnums.Itemtype.FOOD);
        ReFillItems(items);
        transvalue = scrollSnap.transitionSpeed;
    }

    public override void ShowData()
    {

    }

    public override void CloseScreen()
    {
        GameMode_EventManager.RemoveListener<InventoryCloseEvent>(OnInventoryChange);
        base.CloseScreen();
    }

    public void ReFillItems(List<ItemInventory> items)
    {

        // Quick Empty of current items
        GameObject[] children;
        // Old item objects are destroyed and then removed from the snap's list, so a rebuild does
        // not keep the previous items.
        if (scrollSnap.ChildObjects != null)
        {
            for (int i = 0; i < scrollSnap.ChildObjects.Length; i++)
            {
                Destroy(scrollSnap.ChildObjects[i]);
            }
            scrollSnap.RemoveAllChildren(out children);
        }

        if (items.Count > 0)
        {
            for (int i = 0; i < items.Count; i++)
            {
                GameObject button = Instantiate(Resources.Load("GUI/Kitchen/GUI_Kitchen_Item", typeof(GameObject))) as GameObject;
                // Parented with worldPositionStays false so the prefab keeps its local layout
                // under the items container.
                button.transform.SetParent(itemsParentTrans.transform, false);
                scrollSnap.AddChild(button, false);

                button.GetComponent<UIKitchenItem>().Init(items[i], i, scrollSnap);

            }
            // With more than two items the screen opens on the second one, index 1; the object is
            // activated first because Unity cannot start a coroutine on an inactive object.
            if (items.Count > 2)
            {
                gameObject.SetActive(true);
                StartCoroutine(WaitOneFrame(1));
            }
        }

        TubiEnums.TutorialSteps tutorialStep = TutorialManager.GetCurrentTutorial();
        // The store button appears only after the tutorial is complete and outside the PreWardrobe
        // section.
        if (tutorialStep == TubiEnums.TutorialSteps.Complete && TutorialSectionsManager.currentSection != TubiEnums.TutorialSections.PreWardrobe)
        {
            storeButton.gameObject.SetActive(true);
        }

        // The snap re-reads its children from the scene after the rebuild before its visible items
        // are updated.
        scrollSnap.InitialiseChildObjectsFromScene();

        scrollSnap.UpdateVisible();

        scrollSnap.MovementScale = false;
    }

    private IEnumerator WaitOneFrame(int index)
    {
        // GoToScreen runs after the end of the frame in which the items were added.
        yield return new WaitForEndOfFrame();
        scrollSnap.GoToScreen(index);
    }

    public void OnButtonStore()
    {
        GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.Market, DB.DAO.map_list.getMaxShopTypeActive()));
    }
}
