/*
 * Runs per-section guided tutorials from static state shared by every screen. startTutorial checks
 * the section's completion flag in the account config and its data preconditions, loads the
 * section's step rows and processes the first step. Each step performs actions (dialog, hand
 * pointer, hiding or showing objects, pausing) and then arms an advance trigger: a click on a
 * named button or anywhere, a timed wait, or a scroll page change. Every trigger funnels into
 * tutorialButtonClicked and then nextStep. When no step follows, buttons and scrollers are
 * restored and the flag is set, so startTutorial skips that section afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using DB;
using UnityEngine.UI;
using TubiEnums;
using UnityEngine.UI.Extensions;

public class TutorialSectionsManager
{
    /// <summary>
    /// Section being shown; nextStep still reads it after the last step to mark it complete.
    /// </summary>
    public static TutorialSections currentSection;

    /// <summary>
    /// Screen whose child buttons and scrollers are locked, which parents the hand pointer and
    /// hosts the wait coroutine.
    /// </summary>
    private static MonoBehaviour currentScreen;
	private static UIScreenBase currentScreenBase;
    /// <summary>
    /// Holds a step number taken from the rows, not an index into tutorialsteps.
    /// </summary>
    private static int currentStep;
    /// <summary>
    /// Rows of the current section, walked in list order by nextStep and processCurrentStep.
    /// </summary>
    private static List<Ctutorial_sections> tutorialsteps;

    /// <summary>
    /// Hand pointer instance; tutorialButtonClicked destroys it when the step advances.
    /// </summary>
    private static GameObject mano;

    /// <summary>
    /// The one button carrying the tutorialButtonClicked listener, kept so the listener can be
    /// removed on advance.
    /// </summary>
    private static Button tutorialButton;

    /// <summary>
    /// Maps the name used by a HideGameObject step to the hidden transform, so a later
    /// ShowGameObject step with the same name can reactivate it.
    /// </summary>
    private static Dictionary<string, Transform> hiddenObjects;
    /// <summary>
    /// Interactable state of each button as first seen, used by enableAllButtons to restore it; set
    /// to null at start and finish so each run records fresh states.
    /// </summary>
    private static Dictionary<Button, bool> disabledButtons;

    /// <summary>
    /// Name stored by a Slide step and compared by scrollDone.
    /// </summary>
    private static string currentScrollSectionName;
    /// <summary>
    /// Advance mode of the current step ("Click", "Slide" or empty); pagechangeEvent only advances
    /// on "Slide".
    /// </summary>
    private static string currentAction;
    private static string currentScrollPage;

    /// <summary>
    /// Set by a PauseTutorial step; a later startTutorial call while the tutorial is showing clears
    /// it and advances.
    /// </summary>
    private static bool isPaused;

    /// <summary>
    /// True from the first processed step until nextStep finds no further step; blocks a second
    /// tutorial from starting.
    /// </summary>
    public static bool showingTutorial = false;

    /// <summary>
    /// Maps a section to the account config key holding its completion flag; sections without a
    /// case share the ChestManager key.
    /// </summary>
    private static accountConfigEntries getSectionConfigEntry(TutorialSections section)
    {
        switch (section)
        {
            case TutorialSections.ChestManager:
                return accountConfigEntries.TutorialSectionChestManager;
            case TutorialSections.ChestManagerPopup:
                return accountConfigEntries.TutorialSectionChestManagerPopup;
            case TutorialSections.ChestManagerReturn:
                return accountConfigEntries.TutorialSectionChestManagerReturn;
            case TutorialSections.Decoration:
                return accountConfigEntries.TutorialSectionDecoration;
            case TutorialSections.IAPStore:
                return accountConfigEntries.TutorialSectionIAPStore;
            case TutorialSections.Inventory:
                return accountConfigEntries.TutorialSectionInventory;
            case TutorialSections.InventoryPopup:
                return accountConfigEntries.TutorialSectionInventoryPopup;
            case TutorialSections.Ranking:
                return accountConfigEntries.TutorialSectionRanking;
            case TutorialSections.Store:
                return accountConfigEntries.TutorialSectionStore;
            case TutorialSections.Wardrobe:
                return accountConfigEntries.TutorialSectionWardrobe;
            case TutorialSections.PreWardrobe:
                return accountConfigEntries.TutorialSectionPreWardrobe;
            case TutorialSections.DeckManager:
                return accountConfigEntries.TutorialSectionDeckManager;
            default:
                return accountConfigEntries.TutorialSectionChestManager;
        }
    }

    /// <summary>
    /// Writes 1 to the section's flag; isSectionComplete treats any value above 0 as done, and
    /// startTutorial only runs when the value is 0. ChestManagerReturn also sends two first-time UX
    /// progression events.
    /// </summary>
    private static void markSessionCompleted(TutorialSections section)
    {
        if (section == TutorialSections.ChestManagerReturn)
        {
            Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Complete, "00210_ftueChestHall", string.Empty);
            Tracker.trackFirstTimeUX(GameAnalyticsSDK.GAProgressionStatus.Start, "00220_ftueGotoBedroom", string.Empty);
        }
        DAO.account_config.setConfigEntry(TutorialSectionsManager.getSectionConfigEntry(section), 1);
    }

    public static bool isSectionComplete(TutorialSections section)
    {
        // An absent entry reads as 0, so a section counts as incomplete until markSessionCompleted
        // runs.
        var sectionValue = DAO.account_config.getConfigEntry(TutorialSectionsManager.getSectionConfigEntry(section), 0);
        return sectionValue > 0;
    }

    public static void startTutorial(TutorialSections section, MonoBehaviour screen)
    {
        // While a tutorial is showing, any call, even for another section, only resumes a paused
        // tutorial by moving to its next step; otherwise the call is ignored.
        if (showingTutorial)
        {
            if (isPaused)
            {
                isPaused = false;
                nextStep();
            }
            return;
        }

        var sectionValue = DAO.account_config.getConfigEntry(TutorialSectionsManager.getSectionConfigEntry(section), 0);
        if (sectionValue == 0)
        {
            // Failed preconditions or an empty step list still mark the section complete, so it is
            // skipped from then on instead of being checked again.
            if (!TutorialSectionsManager.assertPreconditions(section))
            {
                markSessionCompleted(section);
                return;
            }
            tutorialsteps = DAO.tutorial_sections.getSectionTutorial(section);
            if (tutorialsteps.Count == 0)
            {
                markSessionCompleted(section);
                return;
            }
            disabledButtons = null;

            currentSection = section;
            currentScreen = screen;
			// Read once here; assumes the screen carries a UIScreenBase component.
			currentScreenBase = currentScreen.GetComponent<UIScreenBase>();
			showingTutorial = true;
            isPaused = false;
            // Starts at the step number of the first row, whatever its value.
            currentStep = tutorialsteps[0].step;

            // Runs every row of that step; the actions arm the trigger that later calls nextStep.
            processCurrentStep();
        }
    }

    /// <summary>
    /// Reports whether the current data lets the section's tutorial run; any section without a
    /// check below returns true.
    /// </summary>
    private static bool assertPreconditions(TutorialSections section)
    {
        if (section == TutorialSections.ChestManager)
        {
            // check if there is a battle chest with state 2 (ready to open) and general chest with state 2 (ready to open)
            bool battleChestReady = false;
            bool generalChestReady = false;
            // Scans every chest of the account; both a type 1 chest and a type 10 or 16 chest must
            // be in state 2 for this section to pass.
            List<Cchests> listchest = DAO.chests.fillChests(DAO.accounts.userAccount.id);
            foreach (Cchests chest in listchest)
            {
                if (chest.type == 1)
                {
                    if (chest.state == 2)
                    {
                        generalChestReady = true;
                    }
                }
                else if ((chest.type == 10) || (chest.type == 16))
                {
                    if (chest.state == 2)
                    {
                        battleChestReady = true;
                    }
                }
            }
            if (battleChestReady && generalChestReady)
            {
                return true;
            }
            return false;
        }
        if(section == TutorialSections.ChestManagerPopup)
        {
            // check if store alert chest is shown and there is a fresh battle chest
            bool battleChestReady = false;
            List<Cchests> listchest = DAO.chests.fillChests(DAO.accounts.userAccount.id);
            foreach (Cchests chest in listchest)
            {
                if ((chest.type == 10) || (chest.type == 16))
                {
                    if (chest.state == 2)
                    {
                        battleChestReady = true;
                    }
                }
            }
            if (battleChestReady)
            {
                // Besides a ready chest of type 10 or 16, the store alert chest GUI must exist and
                // show a chest of type 10 or 16.
                if ((GM.Get() != null) && (GM.Get().GetGUI(GUIType.IAPSSSTOREALERTCHEST) != null))
                {
                    UIStoreAlertChest alert = GM.Get().GetGUI(GUIType.IAPSSSTOREALERTCHEST).screen.GetComponent<UIStoreAlertChest>();
                    if ((alert.chest.type != 10) && (alert.chest.type != 16))
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        if (section == TutorialSections.ChestManagerReturn)
        {
            // check if battlechest with state 3 (opening) or state 4 (warmup) exist
            bool battleChestReady = false;
            List<Cchests> listchest = DAO.chests.fillChests(DAO.accounts.userAccount.id);
            foreach (Cchests chest in listchest)
            {
                if ((chest.type == 10) || (chest.type == 16))
                {
                    if ((chest.state == 4) || (chest.state == 3))
                    {
                        battleChestReady = true;
                    }
                }
            }
            if (battleChestReady)
            {
                return true;
            }
            return false;
        }
        if (section == TutorialSections.Inventory || section == TutorialSections.InventoryPopup)
        {
            bool isEnoughMaterials = false;
            bool materialUpgradeDone = false;
            // Passes only when row 1 has mat1done equal to 0 and the stock of mat1 covers mat1qu;
            // for example mat1qu 5 passes with 7 in stock and fails with 4.
            Cinventory_upgrade matItem = DAO.inventory_upgrade.getByid(1);

            if (matItem == null || matItem.mat1done != 0)
                return false;
            else
                materialUpgradeDone = true;

            int matQuantity = GameMode_Base.Get().DataManager.inventory.TotalStock(matItem.mat1, TubiEnums.Itemtype.MATERIAL);
            if (matQuantity >= matItem.mat1qu)
                isEnoughMaterials = true;

            if (isEnoughMaterials && materialUpgradeDone)
                return true;
            return false;
        }
        if (section == TutorialSections.Decoration)
        {
            // check if user has the material needed to buy the tutorial decoration and if that decoration is not owned yet
            bool isEnoughMaterials = false;
            bool isDecoAvailable = false;
            // Reads deco item 48; passes when the stock of Mat_01 covers Mat_01_qu and the current
            // character has no character_deco row for that item.
            Cdeco_items deco = DAO.deco_items.getByid(48);
            int matQuantity = GameMode_Base.Get().DataManager.inventory.TotalStock(deco.Mat_01, TubiEnums.Itemtype.MATERIAL);
            if (matQuantity >= deco.Mat_01_qu)
                isEnoughMaterials = true;
            Ccharacter_deco charDeco = DAO.character_deco.getByitem_idAndChar_id(deco.id, DAO.characters.currentChar.id);
            if (charDeco == null)
                isDecoAvailable = true;
            if (isEnoughMaterials && isDecoAvailable)
                return true;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Walks the rows in list order. After the first row matching currentStep, the next row with a
    /// different step number becomes current: with steps [1, 1, 2, 3] and currentStep 1 it moves to
    /// 2. If no such row exists, or currentStep is not found, the tutorial finishes.
    /// </summary>
    private static void nextStep()
    {
        bool found = false;
        Debug.Log("++++++++++ nextStep " + currentStep + " " + currentSection.ToString());
        foreach (var section in tutorialsteps)
        {
            if (section.step == currentStep)
            {
                found = true;
            }
            else if (found) //next step found
            {
                currentStep = section.step;
                Debug.Log("++++++++++ nextStep found " + currentStep + " " + currentSection.ToString());
                processCurrentStep();
                return;
            }
        }
        // if here then no more steps, tutorial finish
        Debug.Log("++++++++++ nextStep tutorial finished");
        // Buttons are restored before currentScreen is cleared, because enableAllButtons needs the
        // screen to find them.
        enableAllButtons();
        TutorialSectionsManager.showingTutorial = false;
        currentScreen = null;
		currentScreenBase = null;
        // currentSection is still set here, so the right flag is written.
        markSessionCompleted(TutorialSectionsManager.currentSection);
        disabledButtons = null;
    }

    /// <summary>
    /// Every row sharing the step number is processed in list order, so one step can combine
    /// actions such as a dialog and a hand.
    /// </summary>
    private static void processCurrentStep()
    {
        foreach (var section in tutorialsteps)
        {
            if (section.step == currentStep)
            {
                processSingleStep(section);
            }
        }
    }

    private static void processSingleStep(Ctutorial_sections section)
    {
        if (section == null)
            return;
        // Action strings without a case are ignored; PauseTutorial arms no trigger, so the
        // tutorial stays on this step until startTutorial resumes it.
        switch (section.action)
        {
		    case "Showdialog":
                processSingleStepShowDialog(section);
                break;
            case "Showhand":
                processSingleStepShowHand(section);
                break;
		    case "ForceButtonClick":
				processSingleStepForceButtonClick(section);
                break;
            case "HideGameObject":
                processSingleStepHideGameObject(section);
                break;
            case "ShowGameObject":
                processSingleStepShowGameObject(section);
                break;
            case "PauseTutorial":
                isPaused = true;
                break;
        }
    }

    /// <summary>
    /// Locks every button under the screen, inactive ones included, except the first whose name
    /// equals buttonname on a "Click" step. That button stays interactable and gets the advance
    /// listener. With a null section everything is locked. Scrollers are all enabled on a "Slide"
    /// step and disabled otherwise.
    /// </summary>
    private static void disableAllButtonsBut(Ctutorial_sections section)
    {
        // Reset first so a page change cannot advance on values left by an earlier step.
        currentAction = string.Empty;
        currentScrollPage = string.Empty;
        bool actionFound = false;
        if (disabledButtons == null)
        {
            disabledButtons = new Dictionary<Button, bool>();
        }
        if (currentScreen != null)
        {
            Button[] buttons = currentScreen.GetComponentsInChildren<Button>(true);
            foreach (Button button in buttons)
            {
                // save current interactable state
                if (!disabledButtons.ContainsKey(button))
                {
                    disabledButtons.Add(button, button.interactable);
                }
                // if this is the action button
                if ((section != null) && (section.nextstep == "Click") && (button.name == section.buttonname) && !actionFound)
                {
                    currentAction = section.nextstep;
                    actionFound = true;
                    // enable button
                    button.interactable = true;
                    button.onClick.AddListener(tutorialButtonClicked);
                    tutorialButton = button;
                }
                else
                {
                    // disable button
                    button.interactable = false;
                }
            }
            ScrollRect[] scrollers = currentScreen.GetComponentsInChildren<ScrollRect>(true);
            foreach (ScrollRect scroller in scrollers)
            {
                if ((section != null) && (section.nextstep == "Slide"))
                {
                    // enable scroller
                    currentAction = section.nextstep;
                    scroller.enabled = true;
                    HorizontalScrollSnap newscroller = scroller.GetComponent<HorizontalScrollSnap>();
                    if (newscroller != null)
                    {
                        currentScrollPage = section.buttonname;
                        // Every HorizontalScrollSnap under the screen gets pagechangeEvent;
                        // enableAllButtons removes it at the end.
                        newscroller.OnSelectionPageChangedEvent.AddListener(pagechangeEvent);
                    }
                }
                else
                {
                    // disable
                    scroller.enabled = false;
                }
            }
        }
    }

    private static void enableAllButtons()
    {
        // If the screen is gone or inactive, nothing is restored.
        if ((currentScreen != null) && currentScreen.isActiveAndEnabled)
        {
            Button[] buttons = currentScreen.GetComponentsInChildren<Button>(true);
            foreach (Button button in buttons)
            {
                // restore interactable state
                if ((disabledButtons != null) && disabledButtons.ContainsKey(button))
                {
                    // Buttons missing from the dictionary keep their current state.
                    button.interactable = disabledButtons[button];
                }
            }
            ScrollRect[] scrollers = currentScreen.GetComponentsInChildren<ScrollRect>(true);
            foreach (ScrollRect scroller in scrollers)
            {
                // restore enabled state
                scroller.enabled = true;
                HorizontalScrollSnap newscroller = scroller.GetComponent<HorizontalScrollSnap>();
                if (newscroller != null)
                {
                    newscroller.OnSelectionPageChangedEvent.RemoveListener(pagechangeEvent);
                }
            }
        }
    }

    public static void pagechangeEvent(int page)
    {
        // The page index is padded to three digits, so page 7 gives "pagina007", which must equal
        // the buttonname saved for the Slide step.
        string currentpage = "pagina" + page.ToString("D3");
        if ((currentAction == "Slide") && (currentScrollPage == currentpage))
        {
            tutorialButtonClicked();
        }
    }

    /// <summary>
    /// Common advance path for every trigger: it unhooks the tutorial button, and only while a
    /// tutorial is showing it closes the message, destroys the hand, drops the mouse handler and
    /// calls nextStep.
    /// </summary>
    public static void tutorialButtonClicked()
    {
        if (tutorialButton != null)
        {
            tutorialButton.onClick.RemoveListener(tutorialButtonClicked);
            tutorialButton = null;
        }
        if (showingTutorial)
        {
            GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
            if (mano != null)
            {
                GameObject.Destroy(mano);
                mano = null;
            }
            InputManager.UnRegisterMouseDown(mouseDown);
            nextStep();
        }
    }
    /// <summary>
    /// Registered for Click steps with no button name. It advances once the speech bubble is no
    /// longer showing its message; with no message GUI, any press advances.
    /// </summary>
    public static void mouseDown(int button, Vector3 pos)
    {
        CanvasLoader tutorialmessage = GM.Get().GetGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
        if (tutorialmessage != null)
        {
            if (!tutorialmessage.screen.GetComponent<UITutorialBocadillo>().showingmessage)
            {
                InputManager.UnRegisterMouseDown(mouseDown);
                tutorialButtonClicked();
            }
        } else
        {
            InputManager.UnRegisterMouseDown(mouseDown);
            tutorialButtonClicked();
        }
    }

    /// <summary>
    /// Called by other code when a named scroll finishes; advances only when the name equals the
    /// one saved by the current Slide step.
    /// </summary>
    public static void scrollDone(string scrollsectionname)
    {
        if (currentScrollSectionName == scrollsectionname)
            tutorialButtonClicked();
    }

    private static void registerNextStepEvent(Ctutorial_sections section)
    {
        // With an empty buttonname, no button can match, so all of them are locked and a press
        // anywhere advances instead. It unregisters before registering so the handler is not added
        // twice.
        if (section.nextstep == "Click")
        {
            disableAllButtonsBut(section);
            if (string.IsNullOrEmpty(section.buttonname))
            {
                InputManager.UnRegisterMouseDown(mouseDown);
                InputManager.RegisterMouseDown(mouseDown);
            }
        } else if (section.nextstep == "Wait")
        {
            disableAllButtonsBut(null);
            // On Wait steps buttonname holds whole seconds, so "3" advances after 3 seconds.
            currentScreen.StartCoroutine(waitSeconds(int.Parse(section.buttonname)));
        } else if (section.nextstep == "Slide")
        {
            disableAllButtonsBut(section);
            currentScrollSectionName = section.buttonname;
        }
    }

    /// <summary>
    /// Runs on currentScreen, so Unity stops it if that screen's object is deactivated or destroyed
    /// before the time is up.
    /// </summary>
    private static System.Collections.IEnumerator waitSeconds(int secs)
    {
        yield return new WaitForSeconds(secs);
        tutorialButtonClicked();
    }

    private static void processSingleStepShowDialog(Ctutorial_sections section)
    {
        // An invert value of 1 passes true.
        UITutorialBocadillo.setNextMessage(section.text, section.positionx, section.positiony, section.invert==1);
        registerNextStepEvent(section);
    }

    private static void processSingleStepShowHand(Ctutorial_sections section)
    {
        if (section == null)
            return;
        // The hand is parented keeping its world position. It is then scaled to 80 and its
        // position set to the row's coordinates again, now in the screen's local space, and it
        // plays the animator state named by handtype.
        GameObject currentResource = TSResources.GUI.Tutorial.HandTutorialDuel.Load();
        mano = GameObject.Instantiate(currentResource, new Vector3((float)section.positionx, (float)section.positiony, 0), Quaternion.identity);
        if (mano != null && currentScreen != null)
        {
            mano.transform.SetParent(currentScreen.transform, true);
            mano.transform.localScale = new Vector2(80, 80);
            mano.transform.localPosition = new Vector3((float)section.positionx, (float)section.positiony, 0);
            mano.GetComponent<Animator>().Play(section.handtype);
        }
        registerNextStepEvent(section);
    }

    private static void processSingleStepForceButtonClick(Ctutorial_sections section)
    {
        registerNextStepEvent(section);
    }

    private static void processSingleStepHideGameObject(Ctutorial_sections section)
    {
        // Looks up the object by name at any depth under the screen.
        Transform tr = FindDeepChild(currentScreen.transform, section.buttonname);
        if (tr != null)
        {
            tr.gameObject.SetActive(false);
            if (hiddenObjects == null)
            {
                hiddenObjects = new Dictionary<string, Transform>();
            }
            // An earlier entry under the same name is replaced by the new transform.
            if (hiddenObjects.ContainsKey(section.buttonname))
            {
                hiddenObjects.Remove(section.buttonname);
            }
            hiddenObjects.Add(section.buttonname, tr);
        }
    }

    private static void processSingleStepShowGameObject(Ctutorial_sections section)
    {
        // Names that were never hidden, or whose object is gone, are ignored.
        if ((section != null) && (hiddenObjects != null) && hiddenObjects.ContainsKey(section.buttonname) && (hiddenObjects[section.buttonname] != null) && (hiddenObjects[section.buttonname].gameObject != null))
        {
            hiddenObjects[section.buttonname].gameObject.SetActive(true);
            Button button = hiddenObjects[section.buttonname].gameObject.GetComponent<Button>();
            if (button != null)
            {
                // A shown button is made interactable whatever state was recorded for it.
                button.interactable = true;
            }
            hiddenObjects.Remove(section.buttonname);
        }
    }

    /// <summary>
    /// Depth-first search: Find checks the direct children first, then each child subtree is
    /// searched in order, returning the first match or null.
    /// </summary>
    public static Transform FindDeepChild(Transform aParent, string aName)
    {
        var result = aParent.Find(aName);
        if (result != null)
            return result;
        foreach (Transform child in aParent)
        {
            result = FindDeepChild(child, aName);
            if (result != null)
                return result;
        }
        return null;
    }
    
}
