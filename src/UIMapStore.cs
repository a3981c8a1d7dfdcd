/*
 * Shop building button whose click maps its building type to a market type and asks the player to
 * show that market through ManageEventLoading. Any type not listed keeps the Baby default.
 */
using TubiEnums;
using TMPro;
using UnityEngine;
using DB;

public class UIMapStore : UIMapButton {


	public override void Fill()
	{
		base.Fill();

     }

	public override void OnClickButton()
	{
        MarketType marketType = MarketType.Baby;
        if (type == MapBuildingType.Map_Local_shop_baby)
        {
            marketType = MarketType.Baby;
        }else if (type == MapBuildingType.Map_Local_shop_candy)
        {
            marketType = MarketType.Candy;
        }
        else if (type == MapBuildingType.Map_Local_shop_delicatesse)
        {
            marketType = MarketType.Delicatessen;
        }
        else if (type == MapBuildingType.Map_Local_shop_fast)
        {
            marketType = MarketType.FastFood;
        }
        else if (type == MapBuildingType.Map_Local_shop_fruit)
        {
            marketType = MarketType.Fruit;
        }

        GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(StoreType.Market, marketType));
    }
}
