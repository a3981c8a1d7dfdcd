/*
 * Shows the character's wardrobe screen. FillData sorts the dress catalogue into six category
 * lists that match the current character's sex and complexion, wires each category button to its
 * list, and raises an alert badge on categories with newly unlocked items. Clicking a category
 * runs ReFillWardRobe, which marks that category, rebuilds the horizontal snap carousel with one
 * widget per dress, and scrolls to the equipped dress after a frame. Page changes go through
 * OnChange, which remembers the selected dress in currentSelected. When the screen is disabled,
 * resetCharacter uses that dress to undress an unequipped preview and clears the pawn's dress ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DB;
using TMPro;
using TubiEnums;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class UIWardrope : UIScreenBase
{
    /// <summary>
    /// The six groups of fields below each cover the same six categories (head, accessory, shirt,
    /// legs, feet, glasses): a button, an image, a selection marker, a block overlay and an alert
    /// badge.
    /// </summary>
    [Header("Wardrope Buttons")]
    [SerializeField]
    private Button headButton;

    [SerializeField]
    private Button accessoryButton;

    [SerializeField]
    private Button shirtButton;

    [SerializeField]
    private Button legsButton;

    [SerializeField]
    private Button feetButton;

    [SerializeField]
    private Button glassesButton;

    [Space(10)]
    [SerializeField]
    private Image headImage;

    [SerializeField]
    private Image accessoryImage;

    [SerializeField]
    private Image shirtImage;

    [SerializeField]
    private Image legsImage;

    [SerializeField]
    private Image feetImage;

    [SerializeField]
    private Image glassesImage;

    [Space(10)]
    [SerializeField]
    private GameObject selectHeadImage;

    [SerializeField]
    private GameObject selectAccessoryImage;

    [SerializeField]
    private GameObject selectShirtImage;

    [SerializeField]
    private GameObject selectLegsImage;

    [SerializeField]
    private GameObject selectFeetImage;

    [SerializeField]
    private GameObject selectGlassesImage;

    [Space(10)]
    [SerializeField]
    private GameObject blockHeadGo;

    [SerializeField]
    private GameObject blockAccessoryGo;

    [SerializeField]
    private GameObject blockShirtGo;

    [SerializeField]
    private GameObject blockLegsGo;

    [SerializeField]
    private GameObject blockFeetGo;

    [SerializeField]
    private GameObject blockGlassesGo;

    [Space(10)]
    [SerializeField]
    private GameObject alertHeadGo;

    [SerializeField]
    private GameObject alertAccessoryGo;

    [SerializeField]
    private GameObject alertShirtGo;

    [SerializeField]
    private GameObject alertLegsGo;

    [SerializeField]
    private GameObject alertFeetGo;

    [SerializeField]
    private GameObject alertGlassesGo;

    /// <summary>
    /// Displays currentHealth, formatted by LocaleManager.formatNumber in FillData.
    /// </summary>
    [Header("Health")]
    public TextMeshProUGUI tubiHealthText;

    [Header("Horizontal Scroll Items")]
    [SerializeField]
    private HorizontalScrollSnap scrollSnap;

    [Space(10)]
    [SerializeField]
    private Transform itemsParentTrans;

    /// <summary>
    /// Index of the carousel page whose widget is currently selected. A value of -1 means none, so
    /// OnChange skips the UnSelected call on the first change after a rebuild.
    /// </summary>
    private int lastscreen = -1;

    /// <summary>
    /// Page index of the equipped dress found during the last rebuild, or 0 when the category has
    /// none equipped. It is passed to WaitOneFrame so the carousel scrolls there.
    /// </summary>
    private int currentscreen;

    /// <summary>
    /// Widget of the equipped dress from the last rebuild. It is assigned only when an equipped
    /// dress is found; otherwise it keeps its earlier value.
    /// </summary>
    public UIWardropeItem equipeditem;

    /// <summary>
    /// Dress returned by the widget's Selected() on the latest page change. resetCharacter reads it
    /// to decide whether to undress the preview.
    /// </summary>
    private Cdress_items currentSelected;

    /// <summary>
    /// Receives the "Show" trigger at the start of every rebuild.
    /// </summary>
    public Animator animItemsPanel;

    [HideInInspector]
    public int currentHealth;

    /// <summary>
    /// Rebuilds all six lists from scratch on each call. For example, a Unisex hat with complexion
    /// Any lands in head for every character, while an item whose dress_family matches none of the
    /// six cases is dropped.
    /// </summary>
    public override void FillData()
    {
        List<Cdress_items> head = new List<Cdress_items>(); ;
        List<Cdress_items> accesory = new List<Cdress_items>();
        List<Cdress_items> torso = new List<Cdress_items>();
        List<Cdress_items> legs = new List<Cdress_items>();
        List<Cdress_items> feet = new List<Cdress_items>();
        List<Cdress_items> glasses = new List<Cdress_items>();

        //FILL THE PARENT WITH OBJECTS
        Cyoutuber_list youtuber = DAO.youtuber_list.getByid(DAO.characters.currentChar.youtubers_list_id);
        var dressItems = DAO.dress_items.fillSortedByLevelAndMoney();

        for (var i = 0; i < dressItems.Count; i++)
        {
            // Keeps items of the youtuber's sex or marked Unisex. The complexion check compares
            // the name of the character's complexion enum with the item's string, so those strings
            // must match the enum names exactly.
            if (youtuber.sex == dressItems[i].sex || dressItems[i].sex == (int)CharSex.Unisex)
            {
                if (((CharComplexion)DAO.characters.currentChar.complexion).ToString() == dressItems[i].complexion || dressItems[i].complexion == CharComplexion.Any.ToString())
                {

                    // dress_family picks the target list. Families outside these six cases fall
                    // through the switch, and the item is never shown.
                    String filename = dressItems[i].dress_family;
                    switch (filename)
                    {
                        case "Hat":
                            head.Add(dressItems[i]);
                            break;
                        case "Glasses":
                            glasses.Add(dressItems[i]);
                            break;
                        case "EarAccessory":
                            accesory.Add(dressItems[i]);
                            break;
                        case "Torso":
                            torso.Add(dressItems[i]);
                            break;
                        case "Pants":
                            legs.Add(dressItems[i]);
                            break;
                        case "Shoes":
                            feet.Add(dressItems[i]);
                            break;
                    }
                }
            }
        }

        //ADD TO BUTTONS
        headButton.onClick.RemoveAllListeners();
        accessoryButton.onClick.RemoveAllListeners(); ;
        shirtButton.onClick.RemoveAllListeners(); ;
        legsButton.onClick.RemoveAllListeners(); ;
        feetButton.onClick.RemoveAllListeners(); ;
        glassesButton.onClick.RemoveAllListeners();

        // Listeners were cleared just above, so repeated FillData calls don't stack handlers. Each
        // lambda captures this call's lists, so a click always shows the lists built here.
        headButton.onClick.AddListener(() =>
        {
            OnClickHeadButton(head);
        });

        accessoryButton.onClick.AddListener(() =>
        {
            OnClickaccessoryButton(accesory);
        });

        shirtButton.onClick.AddListener(() =>
        {
            OnClickshirtButton(torso);
        });

        legsButton.onClick.AddListener(() =>
        {
            OnClicklegsButton(legs);
        });

        feetButton.onClick.AddListener(() =>
        {
            OnClickfeetButton(feet);
        });

        glassesButton.onClick.AddListener(() =>
        {
            OnClickglassesButton(glasses);
        });


        // All block overlays are hidden on every fill.
        blockHeadGo.SetActive(false);
        blockAccessoryGo.SetActive(false);
        blockShirtGo.SetActive(false);
        blockLegsGo.SetActive(false);
        blockFeetGo.SetActive(false);
        blockGlassesGo.SetActive(false);

        // The head, accessory and glasses buttons are hidden, which leaves only the shirt, legs
        // and feet categories reachable on this screen.
        headButton.gameObject.SetActive(false);
        accessoryButton.gameObject.SetActive(false);
        glassesButton.gameObject.SetActive(false);


        // Health is read fresh on every fill and kept in currentHealth.
        currentHealth = DAO.characters.getCharacterHealth(DAO.characters.currentChar);
        tubiHealthText.text = LocaleManager.formatNumber(currentHealth);

        // Started here without a completion check; OnEnable's startTutorial starts it only when
        // the section is incomplete.
        TutorialSectionsManager.startTutorial(TutorialSections.Wardrobe, this);


        // Every badge is cleared first, so only categories with entries in newItemsUnlocked end up
        // flagged. Entries with an id of 0 or less, or with an empty family, are skipped. Clicking
        // a category hides its badge again but leaves newItemsUnlocked untouched.
        alertAccessoryGo.SetActive(false);
        alertFeetGo.SetActive(false);
        alertGlassesGo.SetActive(false);
        alertHeadGo.SetActive(false);
        alertLegsGo.SetActive(false);
        alertShirtGo.SetActive(false);

        if (GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Count > 0)
        {
            foreach (var item in GameMode_Base.Get().PlayerStatus.newItemsUnlocked)
            {
                if (item.id > 0 && item.family != string.Empty)
                {
                    switch (item.family)
                    {
                        case "Hat":
                            if (alertHeadGo.activeSelf == false)
                            {
                                alertHeadGo.SetActive(true);
                            }
                            break;
                        case "Glasses":
                            if (alertGlassesGo.activeSelf == false)
                            {
                                alertGlassesGo.SetActive(true);
                            }
                            break;
                        case "EarAccessory":
                            if (alertAccessoryGo.activeSelf == false)
                            {
                                alertAccessoryGo.SetActive(true);
                            }
                            break;
                        case "Torso":
                            if (alertShirtGo.activeSelf == false)
                            {
                                alertShirtGo.SetActive(true);
                            }
                            break;
                        case "Pants":
                            if (alertLegsGo.activeSelf == false)
                            {
                                alertLegsGo.SetActive(true);
                            }
                            break;
                        case "Shoes":
                            if (alertFeetGo.activeSelf == false)
                            {
                                alertFeetGo.SetActive(true);
                            }
                            break;
                    }
                }


            }
        }

    }

    public override void ShowData()
    { }

    /// <summary>
    /// Each click handler hides its category's alert badge and rebuilds the carousel with the list
    /// captured in FillData. It passes its own marker so ReFillWardRobe knows which category is
    /// active.
    /// </summary>
    private void OnClickHeadButton(List<Cdress_items> di)
    {
        alertHeadGo.gameObject.SetActive(false);
        StartCoroutine(ReFillWardRobe(di, selectHeadImage));
    }

    private void OnClickaccessoryButton(List<Cdress_items> di)
    {
        alertAccessoryGo.gameObject.SetActive(false);
        StartCoroutine(ReFillWardRobe(di, selectAccessoryImage));
    }

    private void OnClickshirtButton(List<Cdress_items> di)
    {
        alertShirtGo.gameObject.SetActive(false);
        StartCoroutine(ReFillWardRobe(di, selectShirtImage));
    }

    private void OnClicklegsButton(List<Cdress_items> di)
    {
        alertLegsGo.gameObject.SetActive(false);
        StartCoroutine(ReFillWardRobe(di, selectLegsImage));
    }

    private void OnClickfeetButton(List<Cdress_items> di)
    {
        alertFeetGo.gameObject.SetActive(false);
        StartCoroutine(ReFillWardRobe(di, selectFeetImage));
    }

    private void OnClickglassesButton(List<Cdress_items> di)
    {
        alertGlassesGo.gameObject.SetActive(false);
        StartCoroutine(ReFillWardRobe(di, selectGlassesImage));
    }

    /// <summary>
    /// Re-enables all buttons, then disables only the one whose marker matches selected, so the
    /// active category can't be clicked again while the others stay clickable. The selection
    /// markers are shown by the same comparison.
    /// </summary>
    private IEnumerator ReFillWardRobe(List<Cdress_items> items, GameObject selected)
    {
        animItemsPanel.SetTrigger("Show");

        headButton.interactable = true;
        accessoryButton.interactable = true;
        shirtButton.interactable = true;
        legsButton.interactable = true;
        feetButton.interactable = true;
        glassesButton.interactable = true;

        selectHeadImage.SetActive(selected == selectHeadImage);
        selectAccessoryImage.SetActive(selected == selectAccessoryImage);
        selectShirtImage.SetActive(selected == selectShirtImage);
        selectLegsImage.SetActive(selected == selectLegsImage);
        selectFeetImage.SetActive(selected == selectFeetImage);
        selectGlassesImage.SetActive(selected == selectGlassesImage);

        if (selected == selectHeadImage)
        {
            headButton.interactable = false;
        }
        if (selected == selectAccessoryImage)
        {
            accessoryButton.interactable = false;
        }
        if (selected == selectShirtImage)
        {
            shirtButton.interactable = false;
        }
        if (selected == selectLegsImage)
        {
            legsButton.interactable = false;
        }
        if (selected == selectFeetImage)
        {
            feetButton.interactable = false;
        }
        if (selected == selectGlassesImage)
        {
            glassesButton.interactable = false;
        }
        // Old widgets are torn down and new ones built only after this 0.25 s wait following the
        // Show trigger.
        yield return new WaitForSeconds(0.25f);

        // Each existing child is destroyed before RemoveAllChildren detaches them from the snap,
        // so the carousel starts empty. If ChildObjects is null, this step is skipped.
        var RopeObjects = scrollSnap.ChildObjects;
        if (RopeObjects != null)
        {
            for (int i = 0; i < RopeObjects.Length; i++)
            {
                Destroy(RopeObjects[i]);
            }
            scrollSnap.RemoveAllChildren(out RopeObjects);
        }

        // currentscreen falls back to 0 when no item is equipped, and the last equipped item wins
        // if there are several. For example, four shirts with the third one equipped give
        // currentscreen 2, and equipeditem becomes that widget.
        currentscreen = 0;
        for (var i = 0; i < items.Count; i++)
        {
            // The prefab is loaded from Resources on each iteration and added to the snap without
            // an update; the snap is set up once after the loop.
            var go = (GameObject)Instantiate(Resources.Load("GUI/Wardrope/GUI_Wardrope_Item", typeof(GameObject)));
            go.transform.SetParent(itemsParentTrans.transform, false);
            scrollSnap.AddChild(go, false);

            // Equipped state comes from the current character's dress record for this item; a
            // missing record counts as not equipped.
            Ccharacter_dress cd = DAO.character_dress.fillDressByItemId(DAO.characters.currentChar.id, items[i].id);
            if (cd != null && cd.equiped == 1)
            {
                go.GetComponent<UIWardropeItem>().Init(i, items[i], scrollSnap, true);
                currentscreen = i;
                equipeditem = go.GetComponent<UIWardropeItem>();
            }
            else
            {
                go.GetComponent<UIWardropeItem>().Init(i, items[i], scrollSnap, false);
            }
        }
        // Reset so the first OnChange after the rebuild doesn't call UnSelected on an index from
        // the old list. WaitOneFrame then sets it to the equipped index.
        lastscreen = -1;

        // The listener is replaced rather than added, so rebuilds don't stack OnChange calls.
        scrollSnap.OnSelectionPageChangedEvent.RemoveAllListeners();
        scrollSnap.OnSelectionPageChangedEvent.AddListener(OnChange);
        scrollSnap.InitialiseChildObjectsFromScene();
        scrollSnap.UpdateVisible();
        scrollSnap.MovementScale = true;
        Debug.Log("la ventana es:" + currentscreen);
        gameObject.SetActive(true);
        // The jump to the equipped page is deferred to the end of the frame, after the snap setup
        // calls above.
        StartCoroutine(WaitOneFrame(currentscreen));

        // Clears all six dress ids on the pawn's customisation and re-initialises it straight
        // away, before WaitOneFrame runs.
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_torso = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_ear = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_glasses = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_hat = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_pants = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_shoes = 0;

        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.Init();


        yield return null;
    }


    /// <summary>
    /// Waits for the end of the frame, then scrolls to the equipped page and records it as
    /// lastscreen.
    /// </summary>
    private IEnumerator WaitOneFrame(int equipedindex)
    {
        yield return new WaitForEndOfFrame();
        scrollSnap.GoToScreen(equipedindex);
        lastscreen = equipedindex;
    }

    /// <summary>
    /// Ignores pages at or beyond the child count. Otherwise it selects the new page's widget,
    /// stores its dress, and unselects the previous page if lastscreen is in range; with lastscreen
    /// at -1, only the selection happens. For example, moving from page 1 to page 3 selects widget
    /// 3, unselects widget 1 and sets lastscreen to 3.
    /// </summary>
    private void OnChange(int screen)
    {
        if (scrollSnap.ChildObjects.Length > screen)
        {
            currentSelected = scrollSnap.ChildObjects[screen].GetComponent<UIWardropeItem>().Selected();
            if (lastscreen < scrollSnap.ChildObjects.Length && lastscreen >= 0)
            {
                scrollSnap.ChildObjects[lastscreen].GetComponent<UIWardropeItem>().UnSelected(scrollSnap);
            }
            lastscreen = screen;
        }
    }

    /// <summary>
    /// Forwards the snap's current page index and the snap itself to that page widget's
    /// StartChange.
    /// </summary>
    private void OnStartChange()
    {
        scrollSnap.ChildObjects[scrollSnap.CurrentPage].GetComponent<UIWardropeItem>().StartChange(scrollSnap.CurrentPage, scrollSnap);
    }


    /// <summary>
    /// Called from OnDisable. The dress record is looked up by item id alone: if it exists and is
    /// not equipped, the previewed dress is taken off the pawn, while a missing record leaves it
    /// on. All six dress ids are then zeroed and the pawn re-initialised, as in ReFillWardRobe.
    /// </summary>
    public void resetCharacter()
    {

        if (currentSelected != null) {
            Ccharacter_dress cd = DAO.character_dress.getByitem_id(currentSelected.id);
            if (cd != null && cd.equiped == 0) //IF CLICKED-ON AND NOT YOURE MAINS, UNDRESST
            {
                GameMode_Base.Get().SpawnerManager.Pawn.charCustom.unDressTubi(currentSelected);
            }
        }
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_torso = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_ear = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_glasses = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_hat = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_pants = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_shoes = 0;
        GameMode_Base.Get().SpawnerManager.Pawn.charCustom.Init();
    }

    /// <summary>
    /// Passes true to the CloseScreen overload.
    /// </summary>
    public override void CloseScreen()
    {
        Debug.Log("entrando en la salida :)");
        CloseScreen(true);
    }

    private void OnEnable()
    {
        // The tutorial check runs at the end of the frame inside startTutorial rather than
        // directly here.
        StartCoroutine(startTutorial());
        

    }

    private void OnDisable()
    {
        Debug.Log("saliendo del RESET!");
        // Every disable reverts the preview through resetCharacter, whatever caused it.
        resetCharacter();
    }

    private IEnumerator startTutorial()
    {
        yield return new WaitForEndOfFrame();
        if (!TutorialSectionsManager.isSectionComplete(TutorialSections.Wardrobe))
        {
            TutorialSectionsManager.startTutorial(TutorialSections.Wardrobe, this);
        }
    }
}
