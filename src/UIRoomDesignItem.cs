/*
 * Drives one decoration item tile in a horizontal scroll-snap carousel on the room design screen.
 * Init reads the current character's record for the item, and the record of the item it requires,
 * to pick an itemstates value. ChangeButtons then turns that state into which overlays and panels
 * are visible and what the tile button does. Selected rewires the buttons to equip, buy, upgrade
 * or speed up, and previews the item; UnSelected and StartChange restore the plain scroll-to
 * action. Buying, speeding up and equipping all end in Equip, which first unequips every tile in
 * the same scroll snap, then equips this item and refreshes the room design screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

using TMPro;

using TubiEnums;

public class UIRoomDesignItem : MonoBehaviour
{
	[Header("Button Info")]
	[SerializeField] private Button itemButton;
	
	[Space(10f)]
	[SerializeField] private GameObject equipGO;
	[SerializeField] private GameObject lockedImageGO;
	[SerializeField] private GameObject lockedIconGO;
	
	[Space(10f)]
	[Header("Item Info")]
	[SerializeField] private Image itemImage;
	[SerializeField] private GameObject itemMaskGo;
	[SerializeField] private Image itemMaskImage;
	
	[Header("Unlock Info Panel")]
	[SerializeField] private GameObject unlockPanelGO;
	
	[Space(10f)]
	[SerializeField] private TextMeshProUGUI unlockText;
	
	[Header("Purchase Info Panel")]
	[SerializeField] private GameObject purchasePanelGO;

	[Space(10f)]
	[SerializeField] private Button purchaseButton;
	
	[Space(10f)]
	[SerializeField] private Image purchaseImage;
	
	[Space(10f)]
	[SerializeField] private TextMeshProUGUI purchaseText;
	
	[Header("Upgrade Info Panel")]
	[SerializeField] private GameObject upgradePanelGO;
	
	[Space(10f)]
	[SerializeField] private Button upgradeButton;
	
	[Space(10f)]
	[SerializeField] private TextMeshProUGUI upgradeText;

	[Space(10f)]
	[SerializeField] private GameObject influenceBox;

	[Space(10f)]
	[SerializeField] private TextMeshProUGUI influenceText;

	[Space(10f)]
	[SerializeField] private GameObject influencePlusXpImage;

	[Space(10f)]
	[SerializeField] private GameObject influencePiggyImage;

	[Header("Time Info Panel")]
	[SerializeField] private GameObject TimePanelGO;
	
	[Space(10f)]
	[SerializeField] private Button TimeButton;
	
	[Space(10f)]
    [SerializeField] private TextMeshProUGUI TimeText;

	[Space(10f)]
    [SerializeField] private TextMeshProUGUI SchedulePriceText;

	/// <summary>
	/// Current character's record for this item, looked up in Init. It may be null, so Update and
	/// OnSpeedPurchase look it up again before using it.
	/// </summary>
	private DB.Ccharacter_deco chardeco;
	public DB.Cdeco_items item;
	private HorizontalScrollSnap scrollSnap;
    /// <summary>
    /// Public because UnEquip on any tile writes Ready into every sibling's state; Update and
    /// ChangeButtons read it.
    /// </summary>
    public itemstates state;
    /// <summary>
    /// Page index of this tile in scrollSnap, captured by the scroll-to click handlers.
    /// </summary>
    private int screen;

    /// <summary>
    /// Must run before Update or any click handler, since they dereference item and scrollSnap.
    /// isMask chooses whether the preview sprite goes into the plain image or the masked one.
    /// </summary>
    public void Init(int _screen,DB.Cdeco_items _item, HorizontalScrollSnap _scrollSnap,bool isMask)
    {
		item = _item;
        screen = _screen;
        scrollSnap = _scrollSnap;
		chardeco = DB.DAO.character_deco.getByitem_idAndChar_id(item.id,DB.DAO.characters.currentChar.id);
        itemButton.name = "button_"+item.name;
        // Existing listeners are cleared before adding, so running Init again on the same tile
        // does not stack handlers.
        itemButton.onClick.RemoveAllListeners();
		itemButton.onClick.AddListener(() => {OnClick(screen,scrollSnap);});
        TimeButton.onClick.RemoveAllListeners();
        TimeButton.onClick.AddListener(() => {OnSpeedPurchase();});
        upgradeButton.name = "upgrade_" + item.name;
		if(!isMask)
		{
			itemImage.gameObject.SetActive(true);
			itemMaskGo.SetActive(false);
			itemImage.sprite = DB.DAO.deco_items.getSpritePreview(item);
		}
		else
		{
			itemImage.gameObject.SetActive(false);
			itemMaskGo.SetActive(true);
			itemMaskImage.sprite = DB.DAO.deco_items.getSpritePreview(item);
		}

		// The influence box shows either the XP bonus as a percentage with the XP icon (plusxp 5
		// gives "+5 %"), or, when only Smoney_limit is set, the piggy icon with no text. When both
		// are zero it is hidden.
		if (item.plusxp == 0 && item.Smoney_limit == 0)
		{
			influenceBox.SetActive(false);
			influenceText.text = string.Empty;
		}
		else
		{
			if (item.plusxp != 0)
			{
				influenceText.text = "+" + item.plusxp.ToString() + " %";
				influencePlusXpImage.SetActive(true);
				influencePiggyImage.SetActive(false);
			}
			else
			{
				influenceText.text = string.Empty;
				influencePlusXpImage.SetActive(false);
				influencePiggyImage.SetActive(true);
			}
			influenceBox.SetActive(true);
		}
		// With a record, owned items (IsMine) hide the influence box and become Equip or Ready
		// according to the equiped flag. A record that is not owned yet becomes Schedule when all
		// three mat flags are 1, otherwise ToUpgrade.
		if (chardeco!=null){
			Debug.Log(item.name+" estado: equipado="+chardeco.equiped);
				if(DB.DAO.character_deco.IsMine(chardeco)){
					influenceBox.SetActive(false);
					influenceText.text = string.Empty;
				if (chardeco.equiped == 1)
				{
					state = itemstates.Equip;
				}
				else
				{
					state = itemstates.Ready;
				}
			}else{
				if ((chardeco.mat1==1)&&(chardeco.mat2==1)&&(chardeco.mat3==1)){
					state = itemstates.Schedule;

				TimeButton.onClick.RemoveAllListeners();
				TimeButton.onClick.AddListener(() => {OnSpeedPurchase();});
				}
				else
				{
					state = itemstates.ToUpgrade;
				}
				}

		}else{
			// With no record, the item becomes available only if it has no prerequisite (requires
			// == 0) or the prerequisite's record has all three mats. Then need == 1 gives
			// ToUpgrade and anything else gives ToBuy; otherwise state is left unchanged.
			DB.Ccharacter_deco req = DB.DAO.character_deco.getByitem_idAndChar_id(item.requires,DB.DAO.characters.currentChar.id);
			if ((req!=null && req.mat1 == 1 && req.mat2 == 1 && req.mat3 == 1) || (item.requires == 0))
			{
				lockedImageGO.SetActive(true);
				lockedIconGO.SetActive(true);
				if (item.need == 1)
					state = itemstates.ToUpgrade;
				else
					state = itemstates.ToBuy;
			}
		}
		// ChangeButtons starts by hiding every overlay and panel, so it runs last to apply the
		// chosen state.
		ChangeButtons(state);
	}

	void OnDestroy()
	{
	}

	void Update()
	{
		// Counts down only while in Schedule. For example, arrivalTime 1000 against server time
		// 940 leaves 60, which is shown along with the speed-up cost. A period of 0 still counts
		// as waiting.
		if(state == itemstates.Schedule)
		{
			if (chardeco == null)
			{
				chardeco = DB.DAO.character_deco.getByitem_idAndChar_id(item.id,DB.DAO.characters.currentChar.id);
			}

			long activityPeriod = chardeco.arrivalTime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
			if (activityPeriod >= 0)
			{
				TimeText.text = LocaleManager.formatHoursTimeLeft(activityPeriod);
				SchedulePriceText.text = LocaleManager.formatMoney(DB.DAO.deco_items.getDecoItemUnlockCost(chardeco));
			}
			else
			{
				// Once server time passes arrivalTime, any open hard-currency confirm dialog is
				// closed, the item is equipped for real and the room screen is rebuilt.
				GM.Get().DisableGUI(TubiEnums.GUIType.CONFIRMPURCHASEHARD);
				Equip(false);
				GM.Get().GetGUI(TubiEnums.GUIType.ROOMDESIGN).screen.GetComponent<UIRoomDesign>().refresh();
			}
		}
	}

	/// <summary>
	/// Default tile action: scrolls the carousel to this tile's page.
	/// </summary>
	public void OnClick(int screen,HorizontalScrollSnap scrollSnap)
	{
			scrollSnap.GoToScreen(screen); 
	}

	public void Selected()
    {
		itemButton.onClick.RemoveAllListeners();
        // A record with all three mats nonzero, or a default decoration, counts as obtained. Items
        // not obtained show the upgrade panel when need == 1, otherwise the purchase panel.
        DB.Ccharacter_deco req = DB.DAO.character_deco.fillDecoByItemId(DB.DAO.characters.currentChar.id, item.id);
        if((req!=null && req.mat1 != 0 && req.mat2 != 0 && req.mat3 != 0) || (item.default_deco == 1))
		{
            TimePanelGO.SetActive(false);
			purchasePanelGO.SetActive(false);

			// An obtained item still in transit shows the time panel, and both the time button and
			// the tile start the speed-up purchase. Otherwise a tap on the tile equips it.
			if (req != null && req.arrivalTime > GameMode_Base.Get().ActionManager.ServerInstance.GetTime())
			{
				TimePanelGO.SetActive(true);

                TimeButton.onClick.RemoveAllListeners();
				TimeButton.onClick.AddListener(() => {OnSpeedPurchase();});
                itemButton.onClick.RemoveAllListeners();
				itemButton.onClick.AddListener(() => {OnSpeedPurchase();});
				
			}else
			{
				purchasePanelGO.SetActive(false);

				TimePanelGO.SetActive(false);
				itemButton.onClick.RemoveAllListeners();
				itemButton.onClick.AddListener(() => {OnEquip();});
			}
		}
		else if (item.need == 1)
		{
			upgradePanelGO.SetActive(true);
            purchasePanelGO.SetActive(false);
            TimePanelGO.SetActive(false);
			upgradeButton.onClick.RemoveAllListeners();
			upgradeButton.onClick.AddListener(() => {OnUpdateClick();});

		}else
		{
			purchasePanelGO.SetActive(true);
            upgradePanelGO.SetActive(false);
            TimePanelGO.SetActive(false);
			purchaseButton.onClick.RemoveAllListeners();
			purchaseButton.onClick.AddListener(() => {OnBuyClick();});

		}
		// Every branch ends by previewing the item in the room.
		PreView();
	}

	/// <summary>
	/// Hides the three info panels and restores the scroll-to action. The lock and equip overlays
	/// set by ChangeButtons are left as they are.
	/// </summary>
	public void UnSelected()
	{
		TimePanelGO.SetActive(false);
		upgradePanelGO.SetActive(false);
        purchasePanelGO.SetActive(false);
		itemButton.onClick.RemoveAllListeners();
		itemButton.onClick.AddListener(() => {OnClick(screen, scrollSnap);});
	}

    /// <summary>
    /// Asks for confirmation of a hard-currency cost from getDecoItemUnlockCost. Declining only
    /// logs. On confirm, the local hmoney balance is checked: with enough, the arrival is pulled to
    /// now and a hard-currency change of -amount is sent, answered by ProcessBuyItem. Without
    /// enough, the preview ends and the hard-currency store opens.
    /// </summary>
    private void OnSpeedPurchase()
    {
        int amount = DB.DAO.deco_items.getDecoItemUnlockCost(chardeco);
		SoundManager.playSound("Popup_in", 0f);
		GM.Get().ShowPurchaseHardAlert(LocaleManager.getLiteral("_ui_alert_spend_speedup_deco" ,"money", LocaleManager.getLiteral("_hard_coins")), amount, delegate (bool ok)
		{
			if (ok)
			{
                if (DB.DAO.accounts.userAccount.hmoney >= amount)
                {
                    if (chardeco == null)
                    {
                        chardeco = DB.DAO.character_deco.getByitem_idAndChar_id(item.id, DB.DAO.characters.currentChar.id);
                    }
                    
                    // Moves the arrival to the present locally before the server replies.
                    chardeco.arrivalTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();

                    ServerChangeHard serverChangeHard = new ServerChangeHard();
		            serverChangeHard.acc = (int)TubiEnums.ServerRequests.HardCurrency;
		            serverChangeHard.amount = -amount;
		            serverChangeHard.character_id = DB.DAO.characters.currentChar.id;
		            serverChangeHard.desc = "Acelerando Llegada de DECO";
                    GameMode_Base.Get().ActionManager.SendToServer(serverChangeHard, ProcessBuyItem);
                }else{
					
					Debug.Log("no hay dinero suficiente");
					UIRoomDesign roomDesign = (UIRoomDesign)GM.Get().GetGUI(TubiEnums.GUIType.ROOMDESIGN).screen;
					
					roomDesign.EndPreview();
					GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
                }
			}else{
				Debug.Log("no queremos gastar hardc");
			}
		});
	}

    /// <summary>
    /// Does nothing unless ok is true and a response came back.
    /// </summary>
    private void ProcessBuyItem(string response, bool ok)
    {
        if (ok && response != null)
        {
            BuyItemResponse responseInfo = ServerController.Decode<BuyItemResponse>(response);
            if (responseInfo.code == (int)TubiEnums.ServerExitCode.Ok)
            {
                // Local balances are overwritten with the server's hmoney and money, tagged with
                // the item's deco_family when the returned item id resolves, or with a generic tag
                // when it does not.
                DB.Cdeco_items itemsito = DB.DAO.deco_items.getByid(responseInfo.itemid);
                if (itemsito == null)
		        {
			        DB.DAO.accounts.updateCurrency(responseInfo.hmoney, responseInfo.money, CurrencyItemType.houseEnhance, "buy_decoitem");
		        }
		        else
		        {
			        DB.DAO.accounts.updateCurrency(responseInfo.hmoney, responseInfo.money, CurrencyItemType.houseEnhance, "buy_" + itemsito.deco_family);
		        }

				// After a successful purchase the item is equipped for real, and the tile's tap is
				// rewired to equip.
				Equip(false);
                
                itemButton.onClick.RemoveAllListeners();
                itemButton.onClick.AddListener(() => { OnEquip();});
				GM.Get().GetGUI(TubiEnums.GUIType.ROOMDESIGN).screen.GetComponent<UIRoomDesign>().refresh();

            }
            else
            {
                // When the server reports too little soft or hard currency, local balances are
                // resynced to the server's values; any other code is logged as an error.
                if (responseInfo.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough || responseInfo.code == (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough)
                {
                    Debug.Log("actualizamos soft y hard");
                    DB.DAO.accounts.updateCurrency(responseInfo.hmoney, responseInfo.money, CurrencyItemType.syncAccount, "houseBuyDecoError_" + responseInfo.code);
                }
                else
                {
                    Debug.LogError("Error:" + response);
                }
                Debug.Log("Respuesta inesperada del Server");
            }
        }
    }
    /// <summary>
    /// Restores the scroll-to action. The lambda captures the parameters given here, not the fields
    /// stored by Init.
    /// </summary>
    public void StartChange(int screen, HorizontalScrollSnap scrollSnap)
	{
        itemButton.onClick.RemoveAllListeners();
        itemButton.onClick.AddListener(() => { OnClick(screen, scrollSnap); });
	}

	/// <summary>
	/// Hands the item to the room design screen's upgrade view.
	/// </summary>
	private void OnUpdateClick()
	{
		SoundManager.playSound("Button_Confirm", 0f);

        UIRoomDesign scenetube = (UIRoomDesign)GM.Get().GetGUI(TubiEnums.GUIType.ROOMDESIGN).screen;
		scenetube.ShowUpgrade(item);
	}

	private void OnBuyClick()
	{
        // Soft currency is spent locally first. Only on success is a record with all mats set,
        // arrival and purchase at the current server time and equiped 0 saved, so the item counts
        // as owned at once.
        if(DB.DAO.accounts.spendSoftCurrency(item.money, CurrencyItemType.houseEnhance, item.deco_family))
        {
			SoundManager.playSound("Button_Confirm", 0f);
			
        DB.Ccharacter_deco presetDeco=new DB.Ccharacter_deco();
            presetDeco.arrivalTime= GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
            presetDeco.item_id=item.id;
            presetDeco.equiped=0;
            presetDeco.purchaseTime= GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
            presetDeco.character_id= DB.DAO.characters.currentChar.id;
            presetDeco.mat1=1;
            presetDeco.mat2=1;
            presetDeco.mat3=1;
            DB.DAO.character_deco.save(presetDeco);

			GameMode_ActionManager actionManager = GameMode_Base.Get().ActionManager;
			ServerBuyItem serverBuyItem = new ServerBuyItem();
			serverBuyItem.acc = (int)TubiEnums.ServerRequests.BuyItem;
			serverBuyItem.amount = 1;
			serverBuyItem.itemid = item.id;
			serverBuyItem.money = item.money;
			serverBuyItem.character_id = DB.DAO.characters.currentChar.id;
            serverBuyItem.type = Itemtype.DECO;

			// Sent asynchronously with no response handler; the tile is rewired to equip and the
			// item is equipped without waiting.
			actionManager.SendToServerAsync(serverBuyItem);

            itemButton.onClick.RemoveAllListeners();
			itemButton.onClick.AddListener(() => {OnEquip();});
			Equip(false);
			GM.Get().GetGUI(TubiEnums.GUIType.ROOMDESIGN).screen.GetComponent<UIRoomDesign>().refresh();
		}
        else
        {
			// When spending fails, the soft-currency store opens unless the player is already in
			// the store state.
			if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
			{
				SoundManager.playSound("Popup_in", 0f);
				UIRoomDesign roomDesign = (UIRoomDesign)GM.Get().GetGUI(TubiEnums.GUIType.ROOMDESIGN).screen;
				
				roomDesign.EndPreview();
				GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
			}
        }
	}

	private void OnEquip()
	{
		// The lookup result is dereferenced directly, so a record must exist. The item is
		// re-equipped only when it is not already equipped.
		if (DB.DAO.character_deco.getByitem_idAndChar_id(item.id,DB.DAO.characters.currentChar.id).equiped == 0)
		{
			Equip(false);
		}
	}

	/// <summary>
	/// Always unequips the carousel's items first with the same preview flag, then passes the
	/// returned room id to Module_Decorations. The local chardeco shadows the field, so neither
	/// path changes the field.
	/// </summary>
	public void Equip(bool preview)
	{
		Module_Decorations decMod = GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations;
		DB.Ccharacter_deco chardeco = DB.DAO.character_deco.fillDecoByItemId(DB.DAO.characters.currentChar.id,item.id);
		HouseController houseController = GameMode_Base.Get().GetModule(typeof(HouseController)) as HouseController;
		Debug.Log("TODO EMPIZA AQUI!!!!");
		int unequiped = UnEquip(preview);
		Debug.Log("Despues de desequipar" + unequiped );
		if (!preview)
		{
			Debug.Log("Equipando: "+item.id+" desequipando:"+unequiped );
			// A real equip sets Equip state, recalculates the character's bonus XP and updates the
			// total shown on the room design screen.
			decMod.Equip(item, preview, unequiped);
			
			state = itemstates.Equip;
			ChangeButtons(state);
			DB.DAO.character_deco.UpdateBonusXp(DB.DAO.characters.currentChar);
			UIRoomDesign uIRoomDesign = (UIRoomDesign)GM.Get().GetGUI(TubiEnums.GUIType.ROOMDESIGN).screen;
			uIRoomDesign.SetTextTotalBonusXP();
		}
		else
		{
			// A preview places a temporary record with id -1 instead of equipping.
			chardeco = new DB.Ccharacter_deco();
			chardeco.id = -1;
			chardeco.character_id = DB.DAO.characters.currentChar.id;
			chardeco.item_id = item.id;
			decMod.PlaceDecoration(chardeco);
		}
	}

	/// <summary>
	/// Walks every child of the scroll snap, including this tile; each child must carry a
	/// UIRoomDesignItem. Returns the last positive id reported by Module_Decorations, or -1 if
	/// none; for example, replies 0 then 7 return 7.
	/// </summary>
	public int UnEquip(bool preview)
	{
		Debug.Log("Unequip");
		GameObject[] childs = scrollSnap.ChildObjects;
		int itemRoomId = -1;
		for (int i = 0; i<childs.Length; i++)
		{
			DB.Cdeco_items tmpItem = childs[i].GetComponent<UIRoomDesignItem>().item;
			DB.Ccharacter_deco chardeco = DB.DAO.character_deco.fillDecoByItemId(DB.DAO.characters.currentChar.id, tmpItem.id);

				if(chardeco!=null)
				{
					
					Debug.Log("chardeco:"+chardeco.item_id+" equipado:"+chardeco.equiped);
					Module_Decorations decMod = GameMode_Base.Get().GetModule(typeof(Module_Decorations)) as Module_Decorations;
					int unequiped = decMod.UnEquip(tmpItem, preview);
					
					if(unequiped>0)
					{
						itemRoomId = unequiped;
					}
					Debug.Log("item desequipado:" +itemRoomId);
					
					// Only a real unequip sets each tile with a record to Ready and clears its
					// equiped flag in memory.
					if (!preview)
					{
						childs[i].GetComponent<UIRoomDesignItem>().state = TubiEnums.itemstates.Ready;
						childs[i].GetComponent<UIRoomDesignItem>().ChangeButtons(childs[i].GetComponent<UIRoomDesignItem>().state);
						chardeco.equiped = 0;
					}
				}
			
		}
			return itemRoomId;
	}

	/// <summary>
	/// Shows the item in the room without equipping it.
	/// </summary>
	private void PreView()
    {
		Debug.Log("Preview");
		Equip(true);
    }

	/// <summary>
	/// First hides every overlay and panel and re-enables the tile's background image, then shows
	/// what the given state needs. The null checks let it run when some references are unassigned.
	/// </summary>
	public void ChangeButtons(itemstates itemstate)
	{
        Debug.Log("Change Buttons item state: "+itemstate.ToString());
		if (upgradePanelGO != null){
			upgradePanelGO.SetActive(false);
			}
			if (lockedImageGO != null){
				lockedImageGO.SetActive(false);
				}
			if (lockedIconGO != null){
				lockedIconGO.SetActive(false);
				}
			if (equipGO != null){
				equipGO.SetActive(false);

				}
			if (unlockPanelGO != null){
				unlockPanelGO.SetActive(false);
				}
			if (purchasePanelGO != null){
				purchasePanelGO.SetActive(false);
				}
			if (TimePanelGO != null){
				TimePanelGO.SetActive(false);
				}
			if(itemButton != null){
				itemButton.GetComponent<Image>().enabled = true;
				}

		// Until the Decoration tutorial section is complete, the time button and the tile button
		// are made non-interactable; this method never sets them back.
		if(!TutorialSectionsManager.isSectionComplete(TubiEnums.TutorialSections.Decoration))
		{
			if (TimePanelGO!= null)
			{
				TimePanelGO.GetComponentInChildren<Button>().interactable = false;
			}
			
			if (TimeButton!= null)
			{
				TimeButton.interactable = false;
			}
			if (itemButton!= null)
			{
				itemButton.interactable = false;
			}
		}

		switch (itemstate)
		{
            // Equipped: the check mark shows, and the tile button loses its handlers and its
            // background image, so tapping it does nothing.
            case itemstates.Equip:
				if (equipGO != null)
				{
				equipGO.SetActive(true);
				}
				if (itemButton != null)
            {
				itemButton.onClick.RemoveAllListeners();
			
            }   if (itemButton != null)
            {
                itemButton.GetComponent<Image>().enabled = false;
            }
                    break;
            // Ready: a tap scrolls the carousel to this page.
            case itemstates.Ready:
				if (itemButton != null)
				{
					itemButton.onClick.RemoveAllListeners();
					itemButton.onClick.AddListener(() => { OnClick(screen, scrollSnap); });
				}
                break;
            case itemstates.Schedule:
				if (TimePanelGO != null)
				{
					TimePanelGO.SetActive(true);
				}
                break;
			// ToBuy: shows the lock and the soft price, coloured by GM.TextColor from the current
			// balance against the price.
			case itemstates.ToBuy:
				if (lockedImageGO != null){
				lockedImageGO.SetActive(true);
				}
				if (lockedIconGO != null){
				lockedIconGO.SetActive(true);
				}
				if (purchaseText)
				{
					purchaseText.text = LocaleManager.formatMoney(item.money);
				}
				GM.TextColor(DB.DAO.accounts.userAccount.money, item.money, purchaseText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
				break;

			// ToUpgrade: shows the lock and the localised upgrade label.
			case itemstates.ToUpgrade:
				if (lockedImageGO != null){
				lockedImageGO.SetActive(true);
				}
				if (lockedIconGO != null){
				lockedIconGO.SetActive(true);
				}
				if (upgradeText)
				{
					upgradeText.text = LocaleManager.getLiteral("_ui_upgrade");
				}
                break;
				default:
				break;

		}
	}
}
