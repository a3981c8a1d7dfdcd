/*
 * Wraps one inventory entry for a food or material item. The constructor loads the item's catalog
 * record, and amount reads and writes the matching account inventory row live. sellItem consumes
 * the whole stack and credits its price, while getPrice and getSprite branch on the same item
 * type.
 */
using UnityEngine;

public class ItemInventory
{
    public int inventoryid;
    public TubiEnums.Itemtype type;
    public int itemid;
    public string key;

    public DB.Cfood_items food_item;
    public DB.Cmaterial_items material_item;

    /// <summary>
    /// inventoryid and key are set only when the catalog lookup finds the item; otherwise they stay
    /// 0 and null. Item types other than FOOD and MATERIAL load no record at all.
    /// </summary>
    public ItemInventory(int _itemid, TubiEnums.Itemtype _type, int _inventory_id, int _amount)
    {
        this.itemid = _itemid;
        this.type = _type;

        switch (this.type)
        {
            case TubiEnums.Itemtype.FOOD:
                this.food_item = DB.DAO.food_items.getByid(_itemid);
                
                if (this.food_item != null)
                {
                    this.inventoryid = _inventory_id;
                    this.key         = this.food_item._key;
                }
                break;

            case TubiEnums.Itemtype.MATERIAL:
                this.material_item = DB.DAO.material_items.getByid(_itemid);

                if (this.material_item != null)
                {
                    this.inventoryid = _inventory_id;
                    this.key         = this.material_item._key;
                }
                break;
        }
    }

    /// <summary>
    /// Nothing is cached: each access looks up the row by inventoryid, so the value reflects
    /// changes made elsewhere. A missing row reads as 0, and writes to it are ignored.
    /// </summary>
    public int amount
    {
        get
        {
            int amount = 0;

            switch (this.type)
            {
                case TubiEnums.Itemtype.MATERIAL:
                    if (DB.DAO.account_material_inventory.getByid(this.inventoryid) != null){
                        amount = DB.DAO.account_material_inventory.getByid(this.inventoryid).amount;
                    }
                    break;

                case TubiEnums.Itemtype.FOOD:
                    if (DB.DAO.account_food_inventory.getByid(this.inventoryid) != null){
                        amount = DB.DAO.account_food_inventory.getByid(this.inventoryid).amount;
                    }
                    break;
            }
            
            return amount;
        }
        set
        {
            switch (this.type)
            {
                case TubiEnums.Itemtype.MATERIAL:
                    if (DB.DAO.account_material_inventory.getByid(this.inventoryid) != null){
                        DB.DAO.account_material_inventory.getByid(this.inventoryid).amount = value;
                    }
                    break;

                case TubiEnums.Itemtype.FOOD:
                    if (DB.DAO.account_food_inventory.getByid(this.inventoryid) != null){
                        DB.DAO.account_food_inventory.getByid(this.inventoryid).amount = value;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Sells the whole current stack in one go. Currency is added and the server notified only
    /// after ConsumeItem succeeds; on failure, nothing is credited and false is returned.
    /// </summary>
    public bool sellItem()
    {
        // Read once before consumption, so the consume call, the credited price and the server
        // report all use the same count.
        int amount   = this.amount;
        var item_tye = this.type;

        if (GameMode_Base.Get().DataManager.inventory.ConsumeItem(this.type, amount, this.inventoryid))
        {
            DB.DAO.accounts.addSoftCurrency(this.getPrice(amount), TubiEnums.CurrencyItemType.inventory, "materialSell", true);

            ServerSellItem soldItem = new ServerSellItem();
            soldItem.acc     = (int)TubiEnums.ServerRequests.SellItem;
            soldItem.amount  = amount;
            soldItem.itemid  = this.itemid;
            soldItem.money   = this.getPrice(amount);
            soldItem.type    = this.type;            
            GameMode_Base.Get().ActionManager.SendToServerAsync(soldItem);

        }
        else
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Food earns a percentage of its catalog money value, and integer division truncates: 3 items
    /// of money 10 at 25 percent give 750 / 100 = 7. Materials earn a flat per-unit value by
    /// quality, so 4 rare items at a gb_resale_rare of 5 give 20; an unmatched quality prices at 0.
    /// </summary>
    public int getPrice(int _amount)
    {
        var type = this.type;

        int _price = 0;

        switch (type)
        {
            case TubiEnums.Itemtype.FOOD:
                int percent = DB.DAO.game_balance.getByid("gb_resale_food").value;
                _price = (_amount * this.food_item.money * percent) / 100;
                break;
            case TubiEnums.Itemtype.MATERIAL:
                if (this.material_item.quality == TubiEnums.matquality.common.ToString())
                {
                    _price = DB.DAO.game_balance.getByid("gb_resale_common").value;
                }
                else if (this.material_item.quality == TubiEnums.matquality.rare.ToString()){
                    _price = DB.DAO.game_balance.getByid("gb_resale_rare").value;
                }
                else if (this.material_item.quality == TubiEnums.matquality.epic.ToString()){
                    _price = DB.DAO.game_balance.getByid("gb_resale_epic").value;
                }
                else if (this.material_item.quality == TubiEnums.matquality.legendary.ToString()){
                    _price = DB.DAO.game_balance.getByid("gb_resale_legend").value;
                }

                _price = _amount * _price;
                break;
        }

        return _price;
    }

    /// <summary>
    /// Returns null for any item type that has no sprite lookup.
    /// </summary>
    public Sprite getSprite()
    {
        switch (this.type)
        {
            case TubiEnums.Itemtype.FOOD:
                return DB.DAO.food_items.GetFoodSprite(this.food_item);
            case TubiEnums.Itemtype.MATERIAL:
                return DB.DAO.material_items.GetMaterialSprite(this.material_item);
        }

        return null;
    }
}
