/*
 * Drives the main menu bar. FillData hides all six alert badges. ToggleMenu opens or closes the
 * menu panel and swaps the button sprite. Each button handler asks the player to handle a matching
 * show event. The store goes through ManageEventLoading with in-app offers, setup also shows
 * SETUPSCREEN directly, and the duel button starts a battle through ActionManager.
 */
using Facebook.Unity;
using Shared;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIMenu : UIScreenBase
{
    [Header("Menu Panel")]
    [SerializeField]
    private GameObject menuObj;

    [Space(10)]
    [SerializeField]
    private Button menuButton;

    [SerializeField]
    private Button mapButton;

    [SerializeField]
    private Button duelsButton;

    [SerializeField]
    private Button editRoomButton;

    [SerializeField]
    private Button wardrobeButton;

    [SerializeField]
    private Button storeButton;

    [Space(10)]
    [SerializeField]
    private Image menuAlertImage;

    [SerializeField]
    private Image mapAlertImage;

    [SerializeField]
    private Image duelsAlertImage;

    [SerializeField]
    private Image editRoomAlertImage;

    [SerializeField]
    private Image wardrobeAlertImage;

    [SerializeField]
    private Image storeAlertImage;


    [Space(10)]
    [SerializeField]
    private Sprite activeToggleMenuSprite;

    [SerializeField]
    private Sprite disableToggleMenuSprite;


    public override void FillData()
    {
        menuAlertImage.gameObject.SetActive(false);
        mapAlertImage.gameObject.SetActive(false);
        duelsAlertImage.gameObject.SetActive(false);
        editRoomAlertImage.gameObject.SetActive(false);
        wardrobeAlertImage.gameObject.SetActive(false);
        storeAlertImage.gameObject.SetActive(false);
    }

    public override void CloseScreen()
    {
        base.CloseScreen();
    }

    public override void ShowData()
    {

       
    }

    public void ToggleMenu()
    {
        // activeSelf already holds the new state when the sprite is chosen: an open panel gets the
        // disable sprite and a closed one gets the active sprite.
        menuObj.SetActive(!menuObj.activeSelf);

        if(menuObj.activeSelf)
            menuButton.GetComponent<Image>().sprite = disableToggleMenuSprite;
        else
            menuButton.GetComponent<Image>().sprite = activeToggleMenuSprite;


    }

    public void OnButtonStore()
    {
        // Opens the in-app store on its offers tab.
        GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Offers));
    }

    public void OnSetup()
    {
        GameMode_Base.Get().Player.ManageEvent(new ShowSetupEvent());
        GM.Get().ShowGUI(TubiEnums.GUIType.SETUPSCREEN);
    }
    public void OnButtonModRoom()
    {

        GameMode_Base.Get().Player.ManageEvent(new ShowModRoomEvent());
    }

    public void OnButtonWardrope()
    {
        GameMode_Base.Get().Player.ManageEvent(new ShowWardropeEvent());
    }
    public void OnButtonCardManager()
    {
        GameMode_Base.Get().Player.ManageEvent(new ShowCardManagerEvent());

    }
    public void OnButtonStartDuel()
    {
         
        // Passes empty strings for both battle arguments.
        GameMode_Base.Get().ActionManager.onStartBattle(string.Empty, string.Empty);

    }
    
}
