/*
 * Market screen that fills five shop panels from the food list and handles purchases. FillData
 * walks the foods in order, switches panel whenever the shop name changes, and gives each food the
 * next box of that panel with a click callback. The callback checks the stack and free slots, then
 * buys soft-priced food at once or asks for confirmation on hard-priced food, and sends the player
 * to the in-app store when money is short. Each time the screen is enabled it starts the Store
 * tutorial unless that section is complete.
 */
using System.Collections;
using System.Collections.Generic;
using TubiEnums;
using TMPro;
using UnityEngine;
using DB;
using UnityEngine.UI;

public class UIMarket : MonoBehaviour
{
	[Header("Markets Panel")]
	[SerializeField]
	private UIMarketShop babyMarketPanel;
	[SerializeField]
	private UIMarketShop fruitMarketPanel;
	[SerializeField]
	private UIMarketShop sweetieMarketPanel;
	[SerializeField]
	private UIMarketShop fastFoodPanel;
	[SerializeField]
	private UIMarketShop gourmetMarketPanel;

    [Header("Cajero")]
    [SerializeField]
    private Animator tendero_anim;

    public void FillData()
    {
        List<Cfood_items> fooditem = DAO.food_items.fillFoods();

        UIMarketShop marketShop = null;
        // Foods of one shop must come as a single run: the box counter and active flag reset
        // whenever the shop name changes, so a shop that shows up again later starts over at box
        // 0.
        string lastshop = string.Empty;
        int marketW = 0;
        bool active = true;
        MapBuildingType mapBuilding =  MapBuildingType.Map_Local_shop_baby;
        foreach (Cfood_items ff in fooditem)
        {
            if (ff.shop != lastshop)
            {
                lastshop = ff.shop;

                // A shop name not in this list keeps the previous panel and building, while
                // marketW still resets to 0.
                if (lastshop == "baby_shop") {
                    marketShop = babyMarketPanel;
                    mapBuilding = MapBuildingType.Map_Local_shop_baby;
                } 
                else if (lastshop == "fruit_shop") {
                    marketShop = fruitMarketPanel;
                    mapBuilding = MapBuildingType.Map_Local_shop_fruit;
                }
                else if(lastshop =="candy_shop") {
                    marketShop = sweetieMarketPanel;
                    mapBuilding = MapBuildingType.Map_Local_shop_candy;
                }
                else if (lastshop == "fast_shop") {
                    marketShop = fastFoodPanel;
                    mapBuilding = MapBuildingType.Map_Local_shop_fast;
                }
                else if (lastshop == "delicatesse_shop") {
                    marketShop = gourmetMarketPanel;
                    mapBuilding = MapBuildingType.Map_Local_shop_delicatesse;
                }
                marketW = 0;
                // Worked out once per shop run and passed to every box of that shop.
                active = DAO.map_list.isBuildingActive(mapBuilding);
            }


            // Foods for a hidden panel, or past the panel's box count, are skipped; e.g. with 6
            // boxes the seventh food of that shop gets no box.
            if (marketShop != null && marketShop.gameObject.activeSelf && marketShop.itemsShop.Length > marketW)
            {
                // Since C# 5 a foreach variable is fresh on each pass, so each box's lambda holds
                // its own ff and buys that food.
                marketShop.itemsShop[marketW].fillItem(ff, DAO.characters.getMaxCharLevel(), active, (UIMarketShopBox thisbox) =>
                {
                    Debug.Log("clicked " + ff.id);

                    // Si el item esta lleno no podremos comprar mas no?
                    if (!GameMode_Base.Get().DataManager.inventory.IsStackFull(ff.id, Itemtype.FOOD, 1))
                    {
                        // Checks run in order: a full stack for this food shows the
                        // not-enough-slot alert, no room for one more shows the fridge-full alert,
                        // and only then is a purchase tried.
                        if (GameMode_Base.Get().DataManager.inventory.HasAvailableSlots(ff.id, Itemtype.FOOD, 1))
                        {
                            // purchase logic
                            if (ff.hmoney == 0)
                            {
                                // An hmoney of 0 means a soft-money purchase. If buyFood returns
                                // false, that is taken as too little money and the soft in-app
                                // store opens, or is refreshed when the store state is already
                                // current.
                                bool success = GameMode_Base.Get().DataManager.inventory.buyFood(ff, 1);
                                if (success)
                                {
                                    Debug.Log("purchased ok");
                                    SoundManager.playSound("Button_Confirm");
                                    thisbox.UpdateStockCount(ff.id);
                                    tendero_anim.SetTrigger("Buy");
                                }
                                else
                                {
                                    SoundManager.playSound("Popup_in");
                                    if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
                                    {
                                        GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(StoreType.InApps, StoreIAPsType.Soft));
                                    }
                                    else
                                    {
                                        GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(StoreType.InApps, StoreIAPsType.Soft));
                                    }
                                    // aqui no hay saldo, te mandamos a la tienda a comprar erianos
                                }
                            }
                            else
                            {
                                SoundManager.playSound("Popup_in");
                                // Hard-priced food asks for confirmation first; the balance is
                                // checked only after the player accepts, against userAccount's
                                // current hard money.
                                GM.Get().ShowPurchaseHardAlert(LocaleManager.getLiteral("_ui_alert_spend_purchase_food", "money", LocaleManager.getLiteral("_hard_coins")), ff.hmoney, (ok) =>
                                {
                                    if (ok)
                                    {
                                        if (DAO.accounts.userAccount.hmoney >= ff.hmoney)
                                        {
                                            bool success = GameMode_Base.Get().DataManager.inventory.buyFood(ff, 1);
                                            tendero_anim.SetTrigger("Buy");
                                        }
                                        else
                                        {
                                            // no hay suficiente pasta
                                            Debug.Log("No hay dinero, a robar carteras!");
                                            if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
                                            {
                                                GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(StoreType.InApps, StoreIAPsType.Hard));
                                            }
                                            else
                                            {
                                                GameMode_EventManager.TriggerEvent(new RefreshStoreEvent(StoreType.InApps, StoreIAPsType.Hard));
                                            }
                                        }
                                    }
                                });
                            }
                        }
                        else
                        {
                            SoundManager.playSound("Popup_in");
                            GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_alert_title_atention"), LocaleManager.getLiteral("_ui_alert_fridge_full"), LocaleManager.getLiteral("_ui_accept"), false, null);
                        }
                    }
                    else
                    {
                        // Llamamos a la ventanita xD
                        SoundManager.playSound("Popup_in");
                        GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_alert_title_atention"), LocaleManager.getLiteral("_ui_alert_not_enough_slot"), LocaleManager.getLiteral("_ui_accept"), false, null);
                    }
                });
                marketW++;
            }
        }
    }

	public void OnSelectionChange()
	{
        SoundManager.playSound("chest_reward_flip");
    }




    /// <summary>
    /// Starting from OnEnable runs the tutorial check each time the screen becomes active.
    /// </summary>
    void OnEnable() { StartCoroutine(startTutorial()); }

    IEnumerator startTutorial()
    {
        // Wait for the end of the frame so the UI has positioned the elements in the canvas and we can add circles
        yield return new WaitForEndOfFrame();

        if (!TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.Store)) TutorialSectionsManager.startTutorial(TubiEnums.TutorialSections.Store, this);
    }
}
