/*
 * Store tile for a chest. Init shows the chest's hard price plus an increment from the chests DAO.
 * Tapping opens the chest alert and broadcasts the item, but only once the tutorial is complete.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIStorePageChestBox : MonoBehaviour
{

    public int id;
    [SerializeField]
    TextMeshProUGUI priceText;
    
    [Space(10)]
    [SerializeField]
    Image itemImage;

    public DB.Cinappstore_items inappstore_item;

    public void Init(DB.Cinappstore_items item)
    {
        if (item != null)
        {
            inappstore_item = item;

            int chestNum = 0;
            chestNum = DB.DAO.chests.getIncrementPrice(item);

            // For example, an hmoney of 100 with an increment of 20 shows 120.
            priceText.text = LocaleManager.formatNumber((chestNum + item.hmoney).ToString());
        }
        else
        {
            Debug.LogWarning("Item iap NULL!");
        }
    }

    public void ShowPopupAlert(){

        if (TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.Complete)
        {
            GM.Get().ShowGUI (TubiEnums.GUIType.IAPSSSTOREALERTCHEST);
            GameMode_EventManager.TriggerEvent(new IAPItemEvent( inappstore_item ));
        }

    }
}
