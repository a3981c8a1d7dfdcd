/*
 * Keeps the current character's food and material stacks as an in-memory list of ItemInventory
 * entries, loaded from the DAO inventory tables by Init and then kept in step with them as items
 * are added, split into stacks, consumed or deleted. Adding goes through addItem, which grows the
 * first matching entry or calls AddNewItemSlot to create new stack rows capped at the
 * "gb_inventory_acum" balance value. Buying food either waits for a server reply handled in
 * ProcessBuyItem or spends soft currency locally and then tells the server. Consuming removes
 * amounts entry by entry, deleting DAO rows for entries that are used up.
 */
using UnityEngine;
using DB;
using System.Collections.Generic;
using TubiEnums;

public class PlayerInventory
{	
	/// <summary>
	/// Every entry pairs an item id and type with the DAO row id (inventoryid), so lookups by
	/// inventory_id and deletes both depend on this list matching the database rows.
	/// </summary>
	private List<ItemInventory> _items = new List<ItemInventory>();
	public List<ItemInventory> items{
		get { return _items; }
	}
	
	public PlayerInventory(){}
	
	/// <summary>
	/// Appends to _items without clearing it, so a second call duplicates entries; refresh clears
	/// first. With no current character the list stays as it is.
	/// </summary>
	public void Init(){
		Debug.Log ("inicializo inventario");
		if (DAO.characters.currentChar == null)
			return;

		Debug.Log("hay current char");
		List<Caccount_food_inventory> foodinv = DAO.account_food_inventory.fillCharacterFoodInventory(DAO.characters.currentChar.id);
		
		for (int i = 0; i < foodinv.Count; i++) {
			
			ItemInventory ii = new ItemInventory(foodinv[i].item_id, TubiEnums.Itemtype.FOOD, foodinv[i].id, foodinv[i].amount);
			
			// Food rows with an item id of zero or less are dropped here, as material rows are by
			// the check below.
			if(ii.itemid > 0)
				_items.Add(ii);
		}
		
		List<Caccount_material_inventory> matinv = DAO.account_material_inventory.fillCharacterMaterialInventory(DAO.characters.currentChar.id);
		
		for (int i = 0; i < matinv.Count; i++) {
			
			if(matinv[i].item_id > 0){
				
				ItemInventory ii = new ItemInventory(matinv[i].item_id, Itemtype.MATERIAL, matinv[i].id, matinv[i].amount);
				_items.Add(ii);
			}
		}
	}
	
	public void refresh(){
		_items.Clear();
		Init();
	}
	
	public void clear(){
		_items.Clear();
	}

	public List<ItemInventory> GetInventory(){
		return items;
	}
	
	private bool HasAvaibleSlots(){
		// Free slots are the account progress value "ap_inventory_slots" minus the number of
		// entries; each stack counts as one slot, whatever its amount.
		return DAO.account_progress.getByid("ap_inventory_slots").value - items.Count > 0;
	}
	public int GetAvaibleSlots(){
		return DAO.account_progress.getByid("ap_inventory_slots").value - items.Count;
	}
	
	public void AddNewSlot()
	{
		// Raises the stored progress value in place, which widens the result of GetAvaibleSlots by
		// one.
		DAO.account_progress.getByid("ap_inventory_slots").value++;
	}
	
	/// <summary>
	/// Keeps only the first entry seen for each item id, so an item split over several stacks
	/// appears once, carrying that first stack's amount.
	/// </summary>
	public List<ItemInventory> FillUniqueItem(TubiEnums.Itemtype type){
		List<ItemInventory> lii = new List<ItemInventory>();
		
		for (int i = 0; i < items.Count; i++) {
			if(type == items[i].type && !InList(lii,items[i])){
				lii.Add(items[i]);
			}
		}
		
		return lii;
	}
	
	private bool InList(List<ItemInventory> itemlist, ItemInventory item){
		for (int i = 0; i < itemlist.Count; i++) {
			if(item.itemid == itemlist[i].itemid){
				return true;
			}
		}
		return false;
		
	}
	
	public List<ItemInventory> FillItem(TubiEnums.Itemtype type){
		List<ItemInventory> lii = new List<ItemInventory>();
		
		for (int i = 0; i < items.Count; i++) {
			if(type == items[i].type){
				lii.Add(items[i]);
			}
		}
		
		return lii;
	}
	
	public List<ItemInventory> FillItem(int itemid, TubiEnums.Itemtype type){
		List<ItemInventory> lii = new List<ItemInventory>();
		
		for (int i = 0; i < items.Count; i++) {
			if(items[i].itemid == itemid && type == items[i].type){
				lii.Add(items[i]);
			}
		}
		
		return lii;
	}
	
	/// <summary>
	/// Returns the first entry matching item id and type, with its list position in index; on no
	/// match index stays -1 and the result is null.
	/// </summary>
	public ItemInventory GetItem(int itemid, TubiEnums.Itemtype type, out int index){
		
		index = -1;
		for (int i = 0; i < items.Count; i++) {
			if(items[i].itemid == itemid && type == items[i].type){
				index = i;
				return items[i];
			}
		}
		
		return null;
		
	}
	
	public ItemInventory GetItem(TubiEnums.Itemtype type,int inventory_id){
		for (int i = 0; i < items.Count; i++) {
			if(items[i].inventoryid == inventory_id && type == items[i].type){
				return items[i];
			}
		}
		
		return null;
	}
	
	public ItemInventory GetItem(TubiEnums.Itemtype type,int inventory_id, out int index){
	
		index = -1;
		for (int i = 0; i < items.Count; i++) {
			if(items[i].inventoryid == inventory_id && type == items[i].type){
				index = i;
				return items[i];
			}
		}
		
		return null;
	}
	
	public int GetItemIndex(TubiEnums.Itemtype type,int inventory_id){
	
		for (int i = 0; i < items.Count; i++) {
			if(items[i].inventoryid == inventory_id && type == items[i].type){
				return i;
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Sums the amounts of all stacks of the item and compares the room left against the cap.
	/// Example: cap 20, stacks holding 15, adding 6 gives 20 - 15 = 5, and 5 &lt; 6, so it reports
	/// full.
	/// </summary>
	public bool IsStackFull(int itemid, Itemtype type, int amount){
		List<ItemInventory> ii = FillItem(itemid,type);
		
		int max_stack = DAO.game_balance.getByid("gb_inventory_acum").value;
		
		int actual_stack = 0;

		int pilas = 0;
		foreach(ItemInventory curii in ii)
		{
			if(curii != null)
				pilas += curii.amount;
		}


		actual_stack = max_stack - pilas;

		
		
		if(actual_stack < amount)
			return true;
		else
			return false;
	}
	
	/// <summary>
	/// Food has an extra limit: an item that is not yet held cannot be added once 10 or more food
	/// entries exist. Items already held only face the stack check.
	/// </summary>
	public bool HasAvailableSlots(int itemid, Itemtype type, int amount){
		
		if(IsStackFull(itemid,type,amount)){
			return false;
		}
		
		
		if(type == TubiEnums.Itemtype.FOOD)
		{
			List<ItemInventory> ii = FillItem(itemid,type);
			
			if(ii.Count == 0){
				List<ItemInventory> slotset = FillItem(type);
				if(slotset.Count >= 10){
					return false;
				}
			}
		}
		return true;
		
	}

	/// <summary>
	/// hmoney is tested first, so food with both prices always takes the server path. That path
	/// sends amount 1 and changes nothing locally until ProcessBuyItem handles the reply; the
	/// soft-currency path spends, adds the item and fires BuyEvent before the server hears of it.
	/// </summary>
	public bool buyFood(Cfood_items food, int amount){
		if(HasAvailableSlots(food.id,TubiEnums.Itemtype.FOOD, amount)){
			if(food.hmoney > 0){
				ServerBuyItem ai = new ServerBuyItem();
				ai.acc = (int)TubiEnums.ServerRequests.BuyItem;
				ai.amount = 1;
				ai.itemid = food.id;
				ai.hmoney = food.hmoney;
				ai.character_id = DAO.characters.currentChar.id;
				ai.type = TubiEnums.Itemtype.FOOD;
				GameMode_Base.Get().ActionManager.SendToServer(ai, ProcessBuyItem);
				return true;
			}
			if(food.money > 0){
				// "000" pads the id to three digits, so food id 7 gives the tag "food_007".
				if(DAO.accounts.spendSoftCurrency(amount * food.money, TubiEnums.CurrencyItemType.foodShop, "food_" + food.id.ToString("000"))){
					addItem(food.id,TubiEnums.Itemtype.FOOD, amount);
					ServerBuyItem si = new ServerBuyItem();
					si.acc = (int)TubiEnums.ServerRequests.BuyItem;
					si.amount = amount;
					si.itemid = food.id;
					si.money = food.money * amount;
					si.character_id = DAO.characters.currentChar.id;
					si.type = TubiEnums.Itemtype.FOOD;
					GameMode_Base.Get().ActionManager.SendToServerAsync(si);
					GameMode_EventManager.TriggerEvent(new BuyEvent(amount, food.id));
					return true;
				}

			}
			return false;
		}else{
			return false;
		}
	}

	/// <summary>
	/// Runs as the callback of the hard-currency purchase. Currency values are replaced by those in
	/// the reply, not computed locally.
	/// </summary>
	private void ProcessBuyItem(string response, bool ok){
		
		if(ok&&response!=null){
			
			BuyItemResponse rs = ServerController.Decode<BuyItemResponse>(response);
			
			if(rs.code == (int)TubiEnums.ServerExitCode.Ok){
				
				DAO.accounts.updateCurrency(rs.hmoney, rs.money, TubiEnums.CurrencyItemType.foodShop, "food_" + rs.itemid.ToString("000"));
				addItem(rs.itemid,TubiEnums.Itemtype.FOOD, rs.amount);
				GameMode_EventManager.TriggerEvent(new BuyEvent(rs.amount, rs.itemid));
			}else{
				
				// For the two not-enough-currency codes the reply still carries the account's
				// balances, so they are applied to resync the client. The final log runs for every
				// non-Ok code.
				if(rs.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough || rs.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough){
					Debug.Log("actualizamos soft y hard");
					DAO.accounts.updateCurrency(rs.hmoney, rs.money, TubiEnums.CurrencyItemType.syncAccount, "syncBuyFood");
				}else{
					Debug.LogError("Error:"+response);
				}
				
				Debug.Log("Respuesta inesperada del Server");
			}
		}

	}
	
	/// <summary>
	/// When the item is already held, the whole amount is added to the first matching entry and the
	/// method returns at once. Later stacks are not touched and no stack cap is applied on this
	/// path. Only a missing item with a non-negative amount creates new stack rows.
	/// </summary>
	public bool addItem(int itemId, TubiEnums.Itemtype type, int amount){
		int max_stack = DAO.game_balance.getByid("gb_inventory_acum").value;
		
		List<ItemInventory> lii = FillItem(itemId,type);
		
		for (int i = 0; i < lii.Count; i++) {
			

			lii[i].amount += amount;
			
			if(type != TubiEnums.Itemtype.FOOD){
				
				DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.InventoryHasNewItems, "1");
				
				if(type == TubiEnums.Itemtype.MATERIAL){
					// Material ids 1, 3 and 5 also set the deco-materials flag and refresh the
					// home screen's dress buttons if that screen is open.
					if(itemId == 1 || itemId == 3 || itemId == 5){
						DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.HasNewDecoMaterials, "1");
						if(GM.Get() != null && GM.Get().IsScreenOpen(TubiEnums.GUIType.HOME)){
							GM.Get().GetGUI(TubiEnums.GUIType.HOME).screen.GetComponent<UIHome>().updateMaterialsDressButtons();
						}
					}
				}
			}
			
			
			
			
			return true;
		}
		
		if(amount >= 0){
			Debug.Log("creamos un nuevo item en el inventario: "+itemId+ " type:" +type +" cantidad:" +amount);
			return AddNewItemSlot(itemId,type,amount);
		}
		
		return false;
		
	}

	/// <summary>
	/// Unlike addItem, this sets the first matching entry's amount to the given value instead of
	/// adding to it.
	/// </summary>
	public bool AddMaterialOffer(int itemId, int amount){
		List<ItemInventory> lii = FillItem(itemId, TubiEnums.Itemtype.MATERIAL);
		
		for (int i = 0; i < lii.Count; i++) {
			
			
			lii[i].amount = amount;
			
			DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.InventoryHasNewItems, "1");
			
			if(itemId == 1 || itemId == 3 || itemId == 5){
				DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.HasNewDecoMaterials, "1");
				if(GM.Get() != null && GM.Get().IsScreenOpen(TubiEnums.GUIType.HOME)){
					GM.Get().GetGUI(TubiEnums.GUIType.HOME).screen.GetComponent<UIHome>().updateMaterialsDressButtons();
				}
			}
			
			
			
			return true;
		}
		
		if(amount >= 0){
			return AddNewItemSlot(itemId,TubiEnums.Itemtype.MATERIAL,amount);
		}
		
		return false;

	}
	
	/// <summary>
	/// Saves one DAO row per stack and recurses for the remainder. Example: cap 20, amount 45 gives
	/// stacks of 20, 20 and 5. An amount equal to the cap fills one stack and leaves 0. True comes
	/// back only from the call that stored the last part; a call that recursed discards the
	/// recursion's result and reaches the final return false.
	/// </summary>
	private bool AddNewItemSlot(int itemId, TubiEnums.Itemtype type, int amount){
		int max_stack = DAO.game_balance.getByid("gb_inventory_acum").value;
		switch (type) {
		
		case TubiEnums.Itemtype.FOOD:
			
			Caccount_food_inventory cfi = new Caccount_food_inventory();
			Debug.Log("añadimos al invetario la comida");
			if(amount < max_stack){
				Debug.Log ("entramos en el if normal: amount:"+amount+" gb_inventory_acum:"+max_stack);
				cfi.amount = amount;
				amount = 0;
			}else{
				amount -= max_stack;
				cfi.amount = max_stack;
			}
			Debug.Log("grabamos.");
			
			cfi.item_id = itemId;
			// save must run before the ItemInventory is built, because the entry takes cfi.id as
			// its inventoryid.
			DAO.account_food_inventory.save(cfi);
			Debug.Log ("inventario: itemId"+itemId+" type:" + type +" cfi.id:"+ cfi.id +" cfi.amount:" + cfi.amount );
			ItemInventory ii = new ItemInventory(itemId,type, cfi.id,cfi.amount);
			items.Add(ii);
			Debug.Log ("printamos inventario.");
			this.PrintInventory();
			
			if(amount > 0){					
				AddNewItemSlot(itemId,type,amount);	
			}else{
				return true;
			}
			break;
			
		case TubiEnums.Itemtype.MATERIAL:
			
			Caccount_material_inventory cmi = new Caccount_material_inventory();
			if(amount < max_stack){
				cmi.amount = amount;
				amount = 0;
			}else{
				amount -= max_stack;
				cmi.amount = max_stack;
			}
			
			cmi.item_id = itemId;
			DAO.account_material_inventory.save(cmi);
			ItemInventory iim = new ItemInventory(itemId,type, cmi.id,cmi.amount);
			items.Add(iim);
			if(itemId == 1 || itemId == 3 || itemId == 5){
				DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.HasNewDecoMaterials, "1");
				if(GM.Get() != null && GM.Get().IsScreenOpen(TubiEnums.GUIType.HOME)){
					GM.Get().GetGUI(TubiEnums.GUIType.HOME).screen.GetComponent<UIHome>().updateMaterialsDressButtons();
				}
			}
			if(amount > 0){
				
				AddNewItemSlot(itemId,type,amount);	
				
				
			}else{
				
				DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.InventoryHasNewItems, "1");
				return true;
			}

			break;
		}
		
		
		return false;
		
	}
	
	/// <summary>
	/// Adds up every stack of the item, so it is the full held quantity, not the size of one stack.
	/// </summary>
	public int TotalStock(int itemid, TubiEnums.Itemtype type){
		List<ItemInventory> lii = FillItem(itemid,type);
		int total = 0;

		for (int i = 0; i < lii.Count; i++) {
			total +=lii[i].amount; 
			
		
		}

		
		return  total;
	}

	/// <summary>
	/// Sends the consume request without waiting for a reply. The deco fields and char_id are
	/// zeroed because this is not a deco unlock.
	/// </summary>
	public void ConsumeItemInServer(Itemtype type, int itemid, int amount){
		ServerConsumeItem cons = new ServerConsumeItem();
		cons.acc = (int)TubiEnums.ServerRequests.ConsumeItem;
		cons.amount = amount;
		cons.itemid = itemid;
		cons.type = type;
		cons.deco_item_id = 0;
		cons.deco_unlock_index = 0;
		cons.char_id = 0;
		GameMode_Base.Get().ActionManager.SendToServerAsync(cons);
	}

	public void ConsumeItemInServerDeco(Itemtype type, int itemid, int amount, int deco_item_id, int index, int charid){
		ServerConsumeItem cons = new ServerConsumeItem();
		cons.acc = (int)TubiEnums.ServerRequests.ConsumeItem;
		cons.amount = amount;
		cons.itemid = itemid;
		cons.type = type;
		cons.deco_item_id = deco_item_id;
		cons.deco_unlock_index = index;
		cons.char_id = charid;
		GameMode_Base.Get().ActionManager.SendToServerAsync(cons);
	}
	
	/// <summary>
	/// The stock check first guarantees enough units across all stacks, so each recursive call
	/// still finds an entry. Example: stacks of 20 then 5, consuming 22 deletes the 20 stack,
	/// recurses with 2, and leaves the second stack at 3. An exact match also deletes its entry and
	/// returns true.
	/// </summary>
	public bool ConsumeItem(int itemid, TubiEnums.Itemtype type, int amount){
		
		bool aux = false;
		
		if(this.TotalStock(itemid,type) < amount)
			return aux;
		
		if(amount == 0)
			return true;
		
		int index = -1;
		
		
		ItemInventory ii = GetItem(itemid,type, out index);
		
		
		// Only a stack larger than the request is reduced in place. A stack equal to or smaller
		// than it is deleted from the DAO and from the list.
		if(ii.amount > amount){
			
			ii.amount -= amount;
			aux = true;
			return true;
			
		}else{
			switch (type) {
				
			case TubiEnums.Itemtype.FOOD:
				
				amount -= ii.amount;
				DAO.account_food_inventory.Delete(DAO.account_food_inventory.getByid(ii.inventoryid));
				items.RemoveAt(index);
				
				if(amount != 0){
					aux = ConsumeItem(itemid,type,amount);
					
				}else{
					return true;
				}
				break;
				
				
			case TubiEnums.Itemtype.MATERIAL:
				amount -= ii.amount;
				DAO.account_material_inventory.Delete(DAO.account_material_inventory.getByid(ii.inventoryid));
				items.RemoveAt(index);
				
				if(amount != 0){
					aux = ConsumeItem(itemid,type,amount);
					
				}else{
					return true;
				}
				break;
				
			default:
				return false;
			}
			
		}
		return aux;
	}
	
	/// <summary>
	/// Acts on one entry picked by its row id. A request larger than that entry returns false with
	/// nothing changed, and the list entry is removed only after the DAO delete succeeds.
	/// </summary>
	public bool ConsumeItem(TubiEnums.Itemtype type,int amount, int inventory_id){
		
		int index = -1;
		ItemInventory ii = GetItem(type,inventory_id,out index);
		
		if(ii.amount > amount){
			ii.amount -= amount;
			return true;
		}else if(ii.amount == amount){
			switch (type) {
			case TubiEnums.Itemtype.FOOD:
				Caccount_food_inventory fi = DAO.account_food_inventory.getByid(ii.inventoryid);
				if(DAO.account_food_inventory.Delete(DAO.account_food_inventory.getByid(ii.inventoryid))){
					if(index != -1){
						items.RemoveAt(index);
					}
				}else{
					return false;
				}
				break;
				
			case TubiEnums.Itemtype.MATERIAL:
				if(DAO.account_material_inventory.Delete(DAO.account_material_inventory.getByid(ii.inventoryid))){
					if(index != -1){
						
						items.RemoveAt(index);
						
					}
				}else{
					return false;
				}
				break;
				
			default:
				return false;
			}
			
			return true;
		}
		
		return false;
	}
	
	public Sprite getSprite(int itemid, TubiEnums.Itemtype type){
		
		switch (type) {
		case TubiEnums.Itemtype.FOOD:
			
			return DAO.food_items.GetFoodSprite(itemid);
			
		case TubiEnums.Itemtype.MATERIAL:
			
			return DAO.material_items.GetMaterialSprite(itemid);
			
		default:
			return null;
		}
		
	}
	
	
	public Sprite getSprite(Cfood_items item){

		return DAO.food_items.GetFoodSprite(item);
		
		
	}
	
	public Sprite getSprite(Cmaterial_items item){
		
		return DAO.material_items.GetMaterialSprite(item);
	}

	
	public void PrintInventory(){
		for (int i = 0; i < items.Count; i++) {
			
			Debug.Log("id del item:"+items[i].itemid+": cantidad del item:"+items[i].amount+": inventoryid del item:"+items[i].inventoryid+":type:"+items[i].type);
		}
	}


	/// <summary>
	/// When the material does not fit, the player gets its resale price times amount in soft
	/// currency instead and the method returns false. A non-positive amount that does not fit
	/// returns true and gives nothing.
	/// </summary>
	public bool AddMaterialOrMoney(int mat, int amount){
		bool canBuy = true;
		if(HasAvailableSlots(mat,TubiEnums.Itemtype.MATERIAL, amount)){
			addItem(mat,TubiEnums.Itemtype.MATERIAL, amount);		
		}else{
			if(amount > 0){
				Debug.Log ("Slot de material lleno. Damos el dinero que vale y no damos el material");
				int price = getPrice(mat,TubiEnums.Itemtype.MATERIAL);
				DAO.accounts.addSoftCurrency(price * amount, TubiEnums.CurrencyItemType.inventory, "materialSellAuto",true);
				canBuy = false;
			}
		}
		return canBuy;
	}
	
	public int getPrice(int itemid, TubiEnums.Itemtype type){
		int price = 0;
		
		switch (type) {
		case TubiEnums.Itemtype.FOOD:
			
			// Integer maths, so the result is rounded down: money 50 with a resale value of 40
			// gives 2000 / 100 = 20.
			price = DAO.food_items.getByid(itemid).money * DAO.game_balance.gb_resale_food.value / 100;
			
			break;
			
		case TubiEnums.Itemtype.MATERIAL:
			
			Cmaterial_items material = DAO.material_items.getByid(itemid);
			
			// Materials are priced by a flat value per quality; a quality other than the four
			// listed leaves the price at 0.
			if(material.quality == "common"){
				price = DAO.game_balance.getByid("gb_resale_common").value;
			}else if(material.quality == "rare"){
				price = DAO.game_balance.getByid("gb_resale_rare").value;
			}else if(material.quality == "epic"){
				price = DAO.game_balance.getByid("gb_resale_epic").value;
			}else if(material.quality == "legendary"){
				price = DAO.game_balance.getByid("gb_resale_legend").value;
			}
			break;
		}
		
		return price;
	}

	public void openInventory(){
		GM.Get().ShowGUI(TubiEnums.GUIType.INVENTORY);
		// The screen is cast to UIInventory after ShowGUI, so the GUI must exist by then, and the
		// upgrade mode is turned off each time.
		var ui = (UIInventory)GM.Get().GetGUI(TubiEnums.GUIType.INVENTORY).screen;
		ui.SetActiveUpgrade(false);
	}
}
