/*
 * Ordered boxes that UIMarket fills with one shop's foods.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMarketShop : MonoBehaviour
{
    [Header("Items Shop")]
    [SerializeField]
    public UIMarketShopBox[] itemsShop;



  
}
