/*
 * Drives one slot in a horizontally snapping list of dress items. Init fills the slot from a dress
 * item row and points its image click at scrolling the list to the slot's own screen. Selected and
 * UnSelected then move it between states: owned, buyable or locked while selected, back to plain
 * scrolling when not. Selected also previews the item on the spawned character. Buying or
 * unlocking saves a character_dress row locally, sends a BuyItem request and ends in Equip. Equip
 * marks this slot as the wardrobe's equipped item and sends an Equip request.
 */
using DB;
using Facebook.Unity;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class UIWardropeItem : MonoBehaviour
{
	///////////////////////////////////// PUBLIC SERIALIZABLE  ///////////////////////////////////////


	#region PUBLIC SERIALIZABLE

	//Item
	[Header("Item Info")]
	[SerializeField] private GameObject influencePanel;
	[SerializeField] private TextMeshProUGUI influenceText;
	[SerializeField] private Button itemButton;
	[SerializeField] private Image itemImage;
	[SerializeField] private Image EquipImage;
	[SerializeField] private Image alertImage;

	//Unlocked
	[Space(10)]
	[Header("Unlocked Info")]
	[SerializeField] private GameObject unlockPanel;
	[SerializeField] private TextMeshProUGUI requiredToUnlockText;
	[SerializeField] private GameObject unlockImage;
	[SerializeField] private Button unlockButton;

	//Purchase
	[Space(10)]
	[Header("Purchase Info")]
	[SerializeField] private GameObject purchasePanel;
	[SerializeField] private Button purchaseSoftButton;
	[SerializeField] private TextMeshProUGUI purchaseSoftPriceText;
	[SerializeField] private Button purchaseHardButton;
	[SerializeField] private TextMeshProUGUI purchaseHardPriceText;


	#endregion PUBLIC SERIALIZABLE

	///////////////////////////////////// PRIVATE ///////////////////////////////////////
	#region PRIVATE
	//Item
	Cdress_items item;
	/// <summary>
	/// Index of this slot's screen in the scroll snap, kept so later listeners can scroll back to
	/// it.
	/// </summary>
	private int screen;

	/// <summary>
	/// Wardrobe screen component fetched in Init. Preview, Equip and the purchase paths read and
	/// write its health text, current health and equipped item, so Init must run before any of
	/// them.
	/// </summary>
	private UIWardrope uiWardrope;

	#endregion PRIVATE

	///////////////////////////////////// PUBLIC ///////////////////////////////////////
	#region PUBLIC
	public void Init(int _screen, Cdress_items _item, HorizontalScrollSnap scrollSnap, bool equiped)
	{
		item = _item;
		screen = _screen;
		//Inventory 
		EquipImage.enabled = equiped;

		//Influence 
		influenceText.text = item.addinfluence.ToString();
		// Items that add no influence hide the influence panel; the text is still filled in.
		if (item.addinfluence == 0)
		{
			influencePanel.SetActive(false);
		}
		else 
		{
			influencePanel.SetActive(true);
		}

		//Purchase
		if(item.money > 0)
		{
			//Checks to show correct PURCHASE  button and PRICE text
			if (purchaseHardButton.gameObject.activeSelf) purchaseHardButton.gameObject.SetActive(false);
			if (!purchaseSoftButton.gameObject.activeSelf) purchaseSoftButton.gameObject.SetActive(true);

			// A positive soft price shows only the soft button. Otherwise the hard button and the
			// hmoney price are shown, so an item that has both prices is offered for soft
			// currency.
			purchaseSoftPriceText.text = item.money.ToString();
			GM.TextColor(DB.DAO.accounts.userAccount.money, item.money, purchaseSoftPriceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteGreen2);
		}
		else
		{
			//Checks to show correct PURCHASE  button and PRICE text
			if (purchaseSoftButton.gameObject.activeSelf) purchaseSoftButton.gameObject.SetActive(false);
			if (!purchaseHardButton.gameObject.activeSelf) purchaseHardButton.gameObject.SetActive(true);

			// Every item with money 0 lands here, including one whose hmoney is also 0.
			purchaseHardPriceText.text = item.hmoney.ToString();
			GM.TextColor(DB.DAO.accounts.userAccount.hmoney, item.hmoney, purchaseHardPriceText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteVioleta);
		}

		//Unlocked
		requiredToUnlockText.text = LocaleManager.getLiteral("_level_required", "level", item.level.ToString());

		// A missing character_dress row for the current character means the item is not owned, and
		// then the lock image is shown.
		Ccharacter_dress aux = DAO.character_dress.fillDressByItemId(DAO.characters.currentChar.id, item.id);
		unlockImage.SetActive(aux == null);

		//Img Click
		itemButton.onClick.RemoveAllListeners();
		// The listeners are removed just above, so repeated Init calls leave a single handler that
		// snaps the list to this slot's screen.
		itemButton.onClick.AddListener(() => OnClick(screen, scrollSnap));

		//Image
		purchasePanel.SetActive(false);
		// Both action panels stay hidden until Selected decides which one applies.
		unlockPanel.SetActive(false);
		itemImage.sprite = DAO.dress_items.getSprite(item);
		itemImage.preserveAspect = true;



		GameMode_GUIManager gm = GM.Get();

		uiWardrope = gm.GetGUI(TubiEnums.GUIType.WARDROPE).screen.GetComponent<UIWardrope>();

		// The alert starts hidden and shows only when the Find result from the player's new-items
		// list has an id above 0.
		alertImage.gameObject.SetActive(false);
		if (GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Find(iu => iu.id == item.id).id > 0)
        {
			alertImage.gameObject.SetActive(true);
		}

	}

	private void OnClick(int screen, HorizontalScrollSnap scrollSnap)
	{
		scrollSnap.GoToScreen(screen);
	}

	/// <summary>
	/// Removes the item click, puts the slot into one of three states and previews the item. It
	/// returns the item row this slot shows.
	/// </summary>
	public Cdress_items Selected()
	{
		itemButton.onClick.RemoveAllListeners();

		//Ya te lo has comprado o te lo han dado
		Ccharacter_dress boughtItem = DAO.character_dress.fillDressByItemId(DAO.characters.currentChar.id, item.id);
		// Owned items get an item click that equips them, and neither action panel is shown.
		if (boughtItem != null)
		{
			itemButton.onClick.RemoveAllListeners();
			itemButton.onClick.AddListener(() => OnEquip());

			purchasePanel.SetActive(false);
			unlockPanel.SetActive(false);
		}

		//Aun no te lo has comprado, pero el nivel es correcto o lo puedes comprar con hardcurrency
		else if (item.level <= DAO.characters.currentChar.level || item.hmoney > 0)
		{
			// The buy handler goes on whichever purchase button Init left active. An item with
			// hmoney above 0 counts as buyable at any character level.
			if (purchaseSoftButton.gameObject.activeSelf)
			{
				purchaseSoftButton.onClick.RemoveAllListeners();
				purchaseSoftButton.onClick.AddListener(() => OnBuyClick());
			}
			else if (purchaseHardButton.gameObject.activeSelf)
			{
				purchaseHardButton.onClick.RemoveAllListeners();
				purchaseHardButton.onClick.AddListener(() => OnBuyClick());
			}

			purchasePanel.SetActive(true);
			unlockPanel.SetActive(false);
		}

		///Aun no te lo has comprado y el nivel no es correcto
		else
		{
			// Locked: the level is too low and there is no hard price, so only the unlock offer is
			// shown.
			purchasePanel.SetActive(false);
			unlockPanel.SetActive(true);

			unlockButton.onClick.RemoveAllListeners();
			unlockButton.onClick.AddListener(() => OnUnlockClick());
		}

		// Preview runs in every branch, so selecting any slot dresses the character in that item.
		Preview();

		return item;
	}

	/// <summary>
	/// Puts this item into the character slot named by its dress_family string, asks charCustom to
	/// CheckDress, then shows the previewed health against the wardrobe's current health. A family
	/// that matches none of the six names changes no slot but still refreshes the health text.
	/// </summary>
	public void Preview()
	{
				//Preview su personaje
		if (item.dress_family == TubiEnums.DressFamily.Torso.ToString())
		{
			GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_torso = item.id;

		}

		else if (item.dress_family == TubiEnums.DressFamily.EarAccessory.ToString())
		{
			GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_ear = item.id;
		}

		else if (item.dress_family == TubiEnums.DressFamily.Glasses.ToString())
		{
			GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_glasses = item.id;
		}

		else if (item.dress_family == TubiEnums.DressFamily.Hat.ToString())
		{
			GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_hat = item.id;
		}

		else if (item.dress_family == TubiEnums.DressFamily.Pants.ToString())
		{
			GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_pants = item.id;
		}

		else if (item.dress_family == TubiEnums.DressFamily.Shoes.ToString())
		{
			GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_shoes = item.id;
		}
		
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.CheckDress();

		int charaterPreviewHealth = getCharacterHealthPreview();
		uiWardrope.tubiHealthText.text = LocaleManager.formatNumber(charaterPreviewHealth);
		GM.TextColor2(uiWardrope.currentHealth, charaterPreviewHealth, uiWardrope.tubiHealthText, TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteAmarillo);
	}

	/// <summary>
	/// Hides both panels and restores the scroll-to-screen item click. If the new-item alert was
	/// showing, it is hidden and this item is dropped from the player's new-items list.
	/// </summary>
	public void UnSelected(HorizontalScrollSnap scrollSnap)
	{
		//itemButton 
		purchasePanel.SetActive(false);
		unlockPanel.SetActive(false);

		itemButton.onClick.RemoveAllListeners();
		itemButton.onClick.AddListener(() => OnClick(screen, scrollSnap));

		if (alertImage.gameObject.activeSelf)
		{
			{
				alertImage.gameObject.SetActive(false);
				var a = GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Find(iu => iu.id == item.id);

				if (a.id > 0)
				{
					// Only a match with an id above 0 is removed.
					GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Remove(a);
				}

				// A Find result whose family reads null is taken to mean no entry with a family is
				// left, and then the DressHasNewItems config entry is cleared.
				if (GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Find(iu => iu.family != String.Empty).family == null)
				{
					DB.DAO.account_config.setConfigEntry(TubiEnums.accountConfigEntries.DressHasNewItems, String.Empty);
				}
				else
				{
					//display
				}

				if (GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Count == 0)
				{
					GameMode_Base.Get().PlayerStatus.newItemsUnlocked.Clear();
				}
			}
		}
		else
		{
			//dont update
		}
	}

	/// <summary>
	/// Resets only the item click, to scroll to the given screen; the panels and the alert stay as
	/// they are.
	/// </summary>
	public void StartChange(int screen, HorizontalScrollSnap scrollSnap)
	{
		itemButton.onClick.RemoveAllListeners();
		itemButton.onClick.AddListener(() => OnClick(screen, scrollSnap));
	}

	/// <summary>
	/// Rechecks the unlock rule against the character's level from a fresh DAO.characters.fill()
	/// list, where a missing match leaves level 0. It then pays with the currency whose button Init
	/// showed.
	/// </summary>
	private void OnBuyClick()
	{
		Debug.Log("Buy Click!");

		List<Ccharacters> charactersTubeator = DB.DAO.characters.fill();
		int charLevel = 0;
		for (int i = 0; i < charactersTubeator.Count; i++)
		{
			if (charactersTubeator[i].id == DB.DAO.characters.currentChar.id)
			{
				charLevel = charactersTubeator[i].level;
			}
		}

		// Same rule as Selected: the level is reached, or the item has any hard price.
		if (item.level <= charLevel || item.hmoney > 0)
		{
			//Con soft currency
			if (purchaseSoftButton.gameObject.activeSelf)
			{
				//Comprobamos si tiene currency suficiente
				if (DAO.accounts.spendSoftCurrency(item.money, TubiEnums.CurrencyItemType.dressTubi, item.dress_family))
				{
					// A true result from spendSoftCurrency is taken as the spend having happened,
					// and the purchase goes on without another balance check.
					BuyItem("soft");
				}
				else
				{
					Debug.Log("No hay dinero, a robar carteras!");

					SoundManager.playSound("Popup_in");
					// When the spend fails, the previewed outfit is reset before the soft-currency
					// store opens.
					uiWardrope.resetCharacter();
					GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
				}
			}
			//Con Hard currency
			else if (purchaseHardButton.gameObject.activeSelf)
			{
				SoundManager.playSound("Popup_in");

				// The hard path only asks for confirmation here and spends nothing locally;
				// currency changes come from the server reply in ProcessBuyItem.
				GM.Get().ShowPurchaseHardAlert(LocaleManager.getLiteral("_ui_alert_spend_dress_item"), item.hmoney,
					(ok) =>
					{

						if (ok)
						{


							//Comprobamos si tiene currency suficiente
							if (DAO.accounts.userAccount.hmoney >= item.hmoney)
							{
								// The balance check uses the local account: for example, hmoney 40
								// against a price of 50 opens the hard store instead.
								BuyItem("hard");
							}
							else
							{
								Debug.Log("No hay dinero, a robar carteras!");
								uiWardrope.resetCharacter();
								GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
							}
						}
					}
							);
			}
		}
	}

	/// <summary>
	/// Offers an early unlock paid in hard currency. The cost is the item's hmoney when it has one;
	/// otherwise it is derived from the soft price and the level.
	/// </summary>
	private void OnUnlockClick()
	{

		Debug.Log("Unlock Click!");

		float moneyToUnlock = 0;

		if (item.hmoney == 0) 
		{
			float hmoneyBasedOnLevel = item.level * DB.DAO.game_balance.gb_early_unlock.value;
			// The float casts keep the division fractional. For example, money 500,
			// gb_soft_to_hard 100, level 4 and gb_early_unlock 2 give 5 + 8 = 13.
			moneyToUnlock = ((((float)item.money / (float)DB.DAO.game_balance.gb_soft_to_hard.value)) + hmoneyBasedOnLevel);
		}
		else
        {
			moneyToUnlock = item.hmoney;
        }

		Debug.Log("moneyToUnlock " + Mathf.RoundToInt(moneyToUnlock));

		// The alert and the request both use the cost rounded to the nearest integer.
		GM.Get().ShowPurchaseHardAlertUnlock(LocaleManager.getLiteral("_ui_unlock_title", "level", item.level.ToString()),
			LocaleManager.getLiteral("_ui_unlock_text"),
			Mathf.RoundToInt(moneyToUnlock),
			(ok) =>
			{

				if (ok)
				{

					//Comprobamos si tiene currency suficiente
					if (DAO.accounts.userAccount.hmoney >= moneyToUnlock)
					{
						//Play Sound -- Maybe To Change
						SoundManager.playSound("Button_Confirm");

						// On confirmation the same steps as BuyItem run inline. The owned row is
						// saved with equiped 0, the item click switches to equipping, and a
						// BuyItem request with money 0 and the rounded hard cost is sent;
						// ProcessBuyItem then updates currency and equips.
						Ccharacter_dress charDress = new Ccharacter_dress();

						///////////////////////Creo item///////////////////////////
						charDress.arrivalTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
						charDress.character_id = DB.DAO.characters.currentChar.id;
						charDress.item_id = item.id;
						charDress.equiped = 0;


						charDress.purchaseTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();

						DAO.character_dress.save(charDress);

						itemButton.onClick.RemoveAllListeners();
						itemButton.onClick.AddListener(() => OnEquip());

						unlockImage.SetActive(false);
						purchasePanel.SetActive(false);


						//ECHAR EN CLIENTE / DEVOLVER SERVER
						ServerBuyItem request = new ServerBuyItem();

						request.acc = (int)TubiEnums.ServerRequests.BuyItem;
						request.amount = 1;
						request.itemid = item.id;
						request.money = 0;
						request.hmoney = Mathf.RoundToInt(moneyToUnlock);
						request.character_id = DB.DAO.characters.currentChar.id;
						request.type = TubiEnums.Itemtype.DRESS;

						GameMode_Base.Get().ActionManager.SendToServer(request, ProcessBuyItem);
					}
					else
					{
						Debug.Log("No hay dinero, a robar carteras!");
						GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Hard));
					}
				}
			}
		);

	}

	/// <summary>
	/// Records ownership locally before the server answers. The new row gets server time for
	/// arrival and purchase and equiped 0, the item click switches to equipping, and the purchase
	/// UI is hidden. Only "soft" and "hard" send a request. Soft sends it without waiting and
	/// equips at once, since the soft currency was already spent locally; hard waits for
	/// ProcessBuyItem to update currency and equip.
	/// </summary>
	private void BuyItem(string type)
	{

		//Play Sound -- Maybe To Change
		SoundManager.playSound("Button_Confirm");

		Ccharacter_dress charDress = new Ccharacter_dress();

		charDress.arrivalTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
		charDress.character_id = DB.DAO.characters.currentChar.id;
		charDress.item_id = item.id;
		charDress.equiped = 0;


		charDress.purchaseTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();

		DAO.character_dress.save(charDress);


		itemButton.onClick.RemoveAllListeners();
		itemButton.onClick.AddListener(() => OnEquip());

		unlockImage.SetActive(false);
		purchasePanel.SetActive(false);


		//ECHAR EN CLIENTE / DEVOLVER SERVER
		ServerBuyItem request = new ServerBuyItem();

		request.acc = (int)TubiEnums.ServerRequests.BuyItem;
		request.amount = 1;
		request.itemid = item.id;
		// Both prices are sent, whichever currency paid.
		request.money = item.money;
		request.hmoney = item.hmoney;
		request.character_id = DB.DAO.characters.currentChar.id;
		request.type = TubiEnums.Itemtype.DRESS;

		if (type == "soft")
		{
			GameMode_Base.Get().ActionManager.SendToServerAsync(request);
			Equip();
		}
		else if (type == "hard")
		{
			GameMode_Base.Get().ActionManager.SendToServer(request, ProcessBuyItem);
		}
	}

	/// <summary>
	/// Acts only when the call succeeded and the body is non-null. An Ok code applies the server's
	/// hmoney and money to the local account, hides the unlock panel and equips. The not-enough
	/// codes and any other code only log, and the locally saved ownership row stays as it is.
	/// </summary>
	private void ProcessBuyItem(string response, bool ok)
	{
		if (ok)
		{
			if (response != null)
			{


				BuyItemResponse request = ServerController.Decode<BuyItemResponse>(response);

				switch (request.code)
				{
					case (int)TubiEnums.ServerExitCode.Ok:
						//Update money
						//in case we bought the item with the hard currency
						DAO.accounts.updateCurrency(request.hmoney, request.money, TubiEnums.CurrencyItemType.dressTubi, item.dress_family);


						if (unlockPanel.activeSelf)
						{

							unlockPanel.SetActive(false);
						}

						//Equipar Item

						Equip();
						break;

					case (int)TubiEnums.ServerExitCode.AccountDoesnHaveSoftenough:
					case (int)TubiEnums.ServerExitCode.AccountDoesnHaveHardenough:
						//Update money
						//in case we bought the item somewhere else
						Debug.Log("actualizamos soft y hard");
						Debug.Log("Respuesta inesperada del Server");
						break;

					default:
						Debug.LogError("Error:" + response);
						Debug.Log("Respuesta inesperada del Server");
						break;
				}
			}
		}
	}

	/// <summary>
	/// Equips only when this item's stored row reads equiped 0; clicking an item that is already
	/// equipped only logs.
	/// </summary>
	private void OnEquip()
	{
		if(DB.DAO.character_dress.getByitem_id(item.id).equiped == 0)
		{
			Equip();
		}
		else
		{
			Debug.Log("Unequip TODO");
		}
	}

	/// <summary>
	/// Clears this slot's mark and the wardrobe's equipped item, and sets the row to unequipped. It
	/// then zeroes all six dress slots on the character, reinitialises it and sends an Equip
	/// request with this item as unequipitem and equipitem -1.
	/// </summary>
	private void UnEquip()
	{
		//UI
		EquipImage.enabled = false;
		uiWardrope.equipeditem = null;


		//DB
		DB.DAO.character_dress.getByitem_id(item.id).equiped = 0;

		//Real GameMode
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_torso = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_ear = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_glasses = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_hat = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_pants = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_shoes = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.Init();


		//SERVER
		ServerEquipItem request = new ServerEquipItem();
		request.acc = (int)TubiEnums.ServerRequests.Equip;
		request.unequipitem = item.id;
		request.equipitem = -1;
		request.characterid = DB.DAO.characters.currentChar.id;
		request.type = TubiEnums.Itemtype.DRESS;


		GameMode_Base.Get().ActionManager.SendToServerAsync(request);

	}

	/// <summary>
	/// Moves the equipped mark from the wardrobe's previous item to this slot, then updates the
	/// stored rows. Each listed row in the same dress family gets equiped 0, and the last one that
	/// read 1 becomes the request's unequipitem (-1 if none). fillDressByItemId must find this
	/// item's row for the current character, so Equip is reached only after ownership is saved or
	/// confirmed.
	/// </summary>
	private void Equip()
	{
		Debug.Log("equipando" + DB.DAO.character_dress.getByitem_id(item.id).equiped);

		int itemIDToDes = -1;

		//DESEQUIP OLD ITEM
		//UI
		if (uiWardrope.equipeditem != null)
		{
			uiWardrope.equipeditem.EquipImage.enabled = false;
		}

		//New Item
		EquipImage.enabled = true;
		uiWardrope.equipeditem = this;

		//DB
		List<Ccharacter_dress> charactersDress = DB.DAO.character_dress.fillDressEquiped(DB.DAO.characters.currentChar.id);
		int x;

		//X ITEMS A FUERA
		for (x = 0; x < charactersDress.Count; x++)
		{
			Cdress_items auxItem = DB.DAO.dress_items.getByid(charactersDress[x].item_id);

			if (auxItem.dress_family == item.dress_family)
			{
				if (charactersDress[x].equiped == 1)
				{
					itemIDToDes = charactersDress[x].item_id;
				}
				charactersDress[x].equiped = 0;
			}
		}

		//NUEVO DRESS  MIO
		Ccharacter_dress userDress = DB.DAO.character_dress.fillDressByItemId(DB.DAO.characters.currentChar.id, item.id);
		userDress.equiped = 1;

		//Real GameMode
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_torso = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_ear = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_glasses = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_hat = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_pants = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.id_dress_shoes = 0;
		GameMode_Base.Get().SpawnerManager.Pawn.charCustom.Init();


		//SERVER
		ServerEquipItem request = new ServerEquipItem();
		request.acc = (int)TubiEnums.ServerRequests.Equip;
		request.unequipitem = itemIDToDes;
		request.equipitem = item.id; // Equipped
		request.characterid = DB.DAO.characters.currentChar.id;
		request.type = TubiEnums.Itemtype.DRESS;


		GameMode_Base.Get().ActionManager.SendToServerAsync(request);


		// The equipped health becomes the new baseline that Preview compares against, and the
		// health text goes back to the yellow material.
		uiWardrope.currentHealth = DAO.characters.getCharacterHealth(DAO.characters.currentChar);
		uiWardrope.tubiHealthText.fontSharedMaterial = TSResources.FontMaterials.KGCorneroftheSkySDFOutlineWhiteAmarillo;
    }

	/// <summary>
	/// Sums the character's base_health, half its level rounded down, the addinfluence of each
	/// equipped item outside this item's family, and this item's addinfluence. For example, base
	/// 100, level 7 (adds 3), an equipped hat of 5, shoes of 2 and this torso item of 4 give 114.
	/// An equipped torso would be skipped, because this item takes its place.
	/// </summary>
	private int getCharacterHealthPreview()
	{

		Ccharacters charTubeator = DB.DAO.characters.currentChar;
		int influence = 0;

		Cyoutuber_list charInfo = DB.DAO.youtuber_list.getByid(charTubeator.youtubers_list_id);

		influence = charInfo.base_health;
		influence += charTubeator.level / 2;

		var equippedDress = DB.DAO.character_dress.fillDictionaryDressEquiped(charTubeator.id);

		foreach (var item in equippedDress.Values)
		{
			if (item.dress_family != this.item.dress_family)
			{
				influence += item.addinfluence;
			}
		}

		influence += this.item.addinfluence;

		return influence;
	}

	#endregion PUBLIC
}
