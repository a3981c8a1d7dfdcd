/*
 * Chest opened during a visit. A click sends a GetChest request, and GetReward applies the
 * server's reward, shows the present screen and then hides the chest. Deactivating the object also
 * runs the base OnDisable, which unregisters the prop and its click handler.
 */
using DB;
using UnityEngine;

public class GamePropVisitChest : GamePropBase {

    public override void Init()
    {
        CanClickOnState = true;

    }

    void OnDestroy()
    {
       
    }

     public override void Click()
    {

        base.Click();


        ServerVisitTubi sm = new ServerVisitTubi();
        sm.operation = "GetChest";
        sm.acc = (int)TubiEnums.ServerRequests.VisitTubi;

        ServerController._instance.SendMessage(sm,GetReward);

    }

    public void GetReward(string response, bool code)
    {

        FriendRewardResponse reward = ServerController.Decode<FriendRewardResponse>(response);

        // Any exit code other than Ok skips the reward but still hides the chest below.
        if (reward.code == (int)TubiEnums.ServerExitCode.Ok)
        {
            TubiEnums.Itemtype type = TubiEnums.Itemtype.SOFT;

            // An is_soft of 1 credits soft currency. Any other value adds reward.material through
            // the inventory and tracks it with that material's quality.
            if (reward.is_soft == 1)
            {
                DAO.accounts.addSoftCurrency(reward.amount, TubiEnums.CurrencyItemType.visitTubi, "visitTubi_reward");
                Tracker.trackEvent("tubi_action", "visitTubi", "reward_soft", reward.amount);
                type = TubiEnums.Itemtype.SOFT;
            }
            else
            {
                GameMode_Base.Get().DataManager.inventory.AddMaterialOrMoney(reward.material, reward.amount);
                Cmaterial_items material = DAO.material_items.getByid(reward.material);
                Tracker.trackEvent("tubi_action", "visitTubi", "reward_material_" + material.quality, reward.amount);
                type = TubiEnums.Itemtype.MATERIAL;
            }

        

            GM.Get().ShowGUI(TubiEnums.GUIType.PRESENT);
            GM.Get().GetGUI(TubiEnums.GUIType.PRESENT).screen.GetComponent<UIVisitPresent>().Init(reward.material, reward.amount, type, "_ui_open_present_travel_title");
            SoundManager.playSound("chest_reward_common");

        }

        
        // Runs for every response, so the chest can be opened only once per activation.
        CanClickOnState = false;
        gameObject.SetActive(false);

    }

}
