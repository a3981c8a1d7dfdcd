/*
 * Keeps an in-memory table of chest records keyed by id and drives each chest through its states:
 * timers move chests between waiting, locked, opening and ready, server replies start openings,
 * complete purchases and insert rewarded chests, and loot is credited to the account. Records
 * enter through load, save or InsertReward, and InsertReward also writes one assigned-loot row per
 * reward item. UpdateChestsStatus is polled and compares each chest's endopentime with the server
 * clock, raising ChestStateChanged per change and NewChestReady when overall readiness flips. Most
 * account queries go through fillChests, which keeps the current account's chests that are not
 * Opened. Shared state is the datos dictionary, the lazily rebuilt listaDatos cache, the au id
 * counter and the chests_ready flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DB
{
public class CchestsDAO
{
/// <summary>
/// Victories a duel chest needs before UpdateChestsStatus counts it as ready.
/// </summary>
public const int DUEL_CHEST_VICTORIES = 6; 
public static bool blocked = false;
/// <summary>
/// Readiness computed by the last UpdateChestsStatus pass; the next pass compares against it so
/// NewChestReady is raised only when the value changes.
/// </summary>
public bool chests_ready = false;
/// <summary>
/// Loot can arrive in two forms: a single material/material_amount pair with a flat cards list of
/// ids, or the grouped materials and cardsloot lists; reformatChestLoot fills the grouped form from
/// the flat one.
/// </summary>
public struct chestloot
{
public int soft_amount;
public int hard_amount;
public List<materialsloot> materials;
public List<cardsloot> cardsloot;
public int material_amount;
public int material;
public List<int> cards;
}
public struct materialsloot
{
	public int material;
	public int material_amount;
}

public struct cardsloot
{
	public int card;
	public int card_amount;
}




/// <summary>
/// Chest shape carried inside server replies, as in the tutorial reply read by
/// ProcessCofreTutorial, with its loot embedded.
/// </summary>
public struct cheststruct
{
public int id;
public int level;
public int state;
public int endopentime;
public int timeforopen;
public int numvictories;
public int purchasetime;
public int startopentime;
public int chest_cicle_id;
public int type;
public chestloot loot;
}
/// <summary>
/// Primary store from chest id to record; every lookup below indexes or scans it.
/// </summary>
private Dictionary<int, Cchests> datos;
/// <summary>
/// Cache of datos values built by fill and set to null by save, Delete and clear, so the next fill
/// rebuilds it after any write.
/// </summary>
private List<Cchests> listaDatos;

/// <summary>
/// Because chestloot is a struct, the caller's copy is not changed and the result must be assigned
/// back, as ProcessCofreTutorial does. Lists already present are kept: materials is built only when
/// null, and cardsloot only when null and cards is set.
/// </summary>
public static chestloot reformatChestLoot(chestloot loot)
{
// The single material becomes one list entry when either its id or its amount is positive.
if (loot.material>0 ||loot.material_amount>0)
{
if (loot.materials==null)
{
loot.materials =new List<materialsloot>();
materialsloot newmaterial = new materialsloot();
newmaterial.material=loot.material;
newmaterial.material_amount=loot.material_amount;
loot.materials.Add(newmaterial);
}
}
// Duplicate ids are counted, so cards [5, 7, 5] becomes an entry for card 5 with amount 2 and one
// for card 7 with amount 1.
if (loot.cards!=null && loot.cardsloot==null)
{
loot.cardsloot=new List<cardsloot>();
Dictionary<int,int> cardsloot=new Dictionary<int, int>();
foreach (int card in loot.cards)
{
if (cardsloot.ContainsKey(card ))
{
cardsloot[card] ++;
}
else
{
cardsloot.Add(card,1);
}
}

foreach (int card in cardsloot.Keys)
{
cardsloot newcard =new cardsloot();
newcard.card =card;
newcard.card_amount =cardsloot[card];
loot.cardsloot.Add(newcard);
}

}
return loot;
}

public CchestsDAO()
{
datos=new Dictionary<int, Cchests>();
}

/// <summary>
/// Builds a fresh list on each call of the account's chests whose state is not Opened; the records
/// themselves are the ones held in datos, so state changes made through the list are seen by every
/// other lookup.
/// </summary>
public List<Cchests> fillChests(int _account_id)
{
List<Cchests> chests =new List<Cchests>();
foreach (KeyValuePair<int, Cchests> chest in this.datos)
{
if (chest.Value.id_account == _account_id && chest.Value.state !=(int)TubiEnums.ChestState.Opened)
{
chests.Add(chest.Value);
}
}
return chests;
}

/// <summary>
/// Returns the smallest unlock cost among the current account's unopened chests, or 0 with none. A
/// chestcost of 0 stands for nothing found yet, so the next chest's cost replaces it; costs 12, 5
/// and 9 give 5.
/// </summary>
public int nextChestCost()
{
int chestcost =0;
List<Cchests> chests=fillChests(DB.DAO.accounts.userAccount.id);
foreach (Cchests chest in chests)
{
if (chestcost==0)chestcost=getChestUnlockCost(chest);
else chestcost=Mathf.Min(chestcost,getChestUnlockCost(chest));
}
return chestcost;
}

/// <summary>
/// Schedules local notifications from the current chest timers: one per free chest still in
/// WaitingTime and one per other non-duel chest that is Opening, each delayed by its remaining
/// time, plus at most one reminder with delay 10. Duel chests are skipped.
/// </summary>
public void ScheduleChestNotifications()
{
// Returns before login, when no account is loaded.
if (DB.DAO.accounts == null || DB.DAO.accounts.userAccount == null) return;
int _account_id = DB.DAO.accounts.userAccount.id;
List<Cchests> chests =fillChests(_account_id);

bool hasOpening =false;
bool hasUnlockedDuelChest = false;
bool hasLockedDuelChest = false;
foreach (Cchests chest in chests)
{
	if (chest.type == (int)TubiEnums.ChestType.Free)
	{
		if (chest.state == (int)TubiEnums.ChestState.ChestWaitingTime)
		{
			// Remaining time is endopentime minus the server clock; only a positive remainder is
			// scheduled, cast to int for the call.
			long millisecondsToCheck = chest.endopentime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
			if (millisecondsToCheck > 0)
				LocalNotificationsManager.ScheduleNotification(LocaleManager.getLiteral("_notification_chest_ready_title"), LocaleManager.getLiteral("_notification_chest_ready_desc"), (int)millisecondsToCheck);
		}
		else if (chest.state == (int)TubiEnums.ChestState.ChestLocked)
			hasLockedDuelChest = true;
	}
	else if (chest.type == (int)TubiEnums.ChestType.Duel) continue;
	else
	{
		// Non-free, non-duel chests: an Opening chest schedules its end, a Locked one sets
		// hasUnlockedDuelChest, and any Opening one sets hasOpening.
		if (chest.state == (int)TubiEnums.ChestState.ChestOpening)
		{
			long millisecondsToCheck = chest.endopentime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
			if (millisecondsToCheck > 0)
				LocalNotificationsManager.ScheduleNotification(LocaleManager.getLiteral("_notification_chest_ready_title"), LocaleManager.getLiteral("_notification_chest_ready_desc"), (int)millisecondsToCheck);
		}

		if (chest.state == (int)TubiEnums.ChestState.ChestLocked)
			hasUnlockedDuelChest = true;

		if (chest.state == (int)TubiEnums.ChestState.ChestOpening)
			hasOpening = true;
	}
}
// A locked free chest always schedules the reminder; otherwise it is scheduled only when a
// non-free, non-duel chest is Locked and none is Opening.
if (hasLockedDuelChest)
{
LocalNotificationsManager.ScheduleNotification(LocaleManager.getLiteral("_notification_chest_forgot_title"), LocaleManager.getLiteral("_notification_chest_forgot_desc"),10);
}
else
{
if ((hasUnlockedDuelChest||(hasLockedDuelChest)) && (!hasOpening))
{
LocalNotificationsManager.ScheduleNotification(LocaleManager.getLiteral("_notification_chest_forgot_title"), LocaleManager.getLiteral("_notification_chest_forgot_desc"),10);
}
}
}

/// <summary>
/// Advances each chest's state from its timer against the server clock, raises ChestStateChanged
/// for each change, then recomputes chests_ready and raises NewChestReady only when it differs from
/// the previous pass.
/// </summary>
public void UpdateChestsStatus(float dt)
{
	// The previous value is kept before the reset so the change check at the end can compare the
	// two.
	bool old_chests_ready = chests_ready;
	chests_ready = false;
	bool hasOpening = false;
	bool hasReady = false;
	// chests_ready has already been set to false when this early return happens, and no event is
	// raised in that case.
	if (!GameMode_Base.initialized||DAO.accounts.userAccount ==null) return;
	List<Cchests> chests = fillChests(DAO.accounts.userAccount.id);
	foreach (Cchests chest in chests)
	{
		// Free chest: WaitingTime becomes Locked once the remainder reaches 0 or below, and a
		// Locked free chest counts as ready.
		if (chest.type == (int)TubiEnums.ChestType.Free)
		{
			if (chest.state == (int)TubiEnums.ChestState.ChestWaitingTime)
			{
				long millisecondsToCheck = chest.endopentime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
				if (millisecondsToCheck <= 0)
				{
					chest.state =(int)TubiEnums.ChestState.ChestLocked;
					GameMode_EventManager.TriggerEvent(new ChestStateChanged(chest));
				}
			}
			if (chest.state == (int)TubiEnums.ChestState.ChestLocked)
			{
				chests_ready = true;
				hasReady = true;
			}
		}
		else if (chest.type == (int)TubiEnums.ChestType.Duel)
		{
			// Duel chest: while the remainder is 0 or more it is forced into WaitingTime, and once
			// negative a WaitingTime chest becomes Locked. With endopentime 1000, time 1000 gives
			// 0 and keeps WaitingTime, and time 1001 locks it.
			long millisecondsToCheck = (long)chest.endopentime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
			if (millisecondsToCheck >= 0)
			{
				if (chest.state != (int)TubiEnums.ChestState.ChestWaitingTime)
				{
					chest.state = (int)TubiEnums.ChestState.ChestWaitingTime;
					GameMode_EventManager.TriggerEvent(new ChestStateChanged(chest));
				}
				
			}
			else if (millisecondsToCheck <= 0 && chest.state == (int)TubiEnums.ChestState.ChestWaitingTime)
			{
				chest.state = (int)TubiEnums.ChestState.ChestLocked;
				GameMode_EventManager.TriggerEvent(new ChestStateChanged(chest));
			}
			// A Locked duel chest is ready only with at least DUEL_CHEST_VICTORIES wins, so 5 wins
			// leave it not ready.
			if (chest.state == (int)TubiEnums.ChestState.ChestLocked && chest.numvictories >= DUEL_CHEST_VICTORIES)
			{
				chests_ready = true;
				hasReady = true;
			}
		}
		else
		{
			// Other chests: an Opening chest whose time has run out moves to WaitingToOpen.
			if (chest.state == (int)TubiEnums.ChestState.ChestOpening)
			{
				long millisecondsToCheck =  chest.endopentime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
				if (millisecondsToCheck <= 0)
				{
					chest.state = (int)TubiEnums.ChestState.WaitingToOpen;
					GameMode_EventManager.TriggerEvent(new ChestStateChanged(chest));
				}
			}
			// Both WaitingToOpen and Locked set chests_ready, but only WaitingToOpen sets
			// hasReady.
			if (chest.state == (int)TubiEnums.ChestState.WaitingToOpen || chest.state == (int)TubiEnums.ChestState.ChestLocked)
			{
				chests_ready = true;
				if (chest.state == (int)TubiEnums.ChestState.WaitingToOpen) hasReady = true;
			}
			if (chest.state == (int)TubiEnums.ChestState.ChestOpening)
			{
				hasOpening = true;
			}
		}
	}
	// If readiness rests only on locked chests while another chest is Opening, the flag is
	// cleared; ProcessStartOpeningChest does not start a second non-free, non-duel opening in that
	// situation.
	if (chests_ready && !hasReady && hasOpening)
	{
		chests_ready = false;
	}
	if (chests_ready != old_chests_ready)
	{
		GameMode_EventManager.TriggerEvent(new NewChestReady(chests_ready));
	}
}

/// <summary>
/// Adds one victory to the first duel chest found in Locked or WaitingTime state; chestFound stops
/// any further increments, and the order follows dictionary enumeration.
/// </summary>
public void AddVictoryToChest()
{
List<Cchests> chests = fillChests(DAO.accounts.userAccount.id);
bool chestFound = false;
foreach (Cchests chest in chests)
{
if (chest.type == (int)TubiEnums.ChestType.Duel && !chestFound)
{
if (chest.state ==(int)TubiEnums.ChestState.ChestLocked || chest.state == (int)TubiEnums.ChestState.ChestWaitingTime)
{
	chest.numvictories ++;
	chestFound = true;
	GameMode_EventManager.TriggerEvent(new ChestStateChanged(chest));
}
}
}
}

/// <summary>
/// Credits loot to the account: soft and hard currency through accounts, tagged with the chest
/// type's analytics key plus "_shop" for shop openings, then materials to the inventory and cards
/// to account_cards. cl.materials is indexed directly, so it must be non-null; AddLoot passes the
/// same list as materials, so the indices of the two match.
/// </summary>
void AddChestLootInvetory(chestloot cl, int chesttype, bool isShop, ref List<materialsloot> materials, ref int soft_amount)
{
    Debug.Log("chesttype = " + chesttype);
    // The chest type id is looked up in chest_items, and the result is dereferenced at once.
    Cchest_items chest = DAO.chest_items.getByid(chesttype);
    Debug.Log("chest = " + chest.id);
    if (cl.soft_amount != 0)
    {
        DAO.accounts.addSoftCurrency(cl.soft_amount, TubiEnums.CurrencyItemType.chestReward, chest.analytics_key + (isShop ? "_shop" : string.Empty), false);
	}

	if (cl.hard_amount != 0)
	{
		DAO.accounts.addHardCurrency(cl.hard_amount, TubiEnums.CurrencyItemType.chestReward, chest.analytics_key + (isShop ? "_shop" : string.Empty), false);
	}

	for (int matq = 0; matq < cl.materials.Count; matq++)
	{
		if (cl.materials[matq].material_amount > 0)
		{
			// Money is read before the add so that any soft currency gained can be measured as a
			// difference.
			int originalMoney = DB.DAO.accounts.userAccount.money;
			
			bool playerCanTakeMat = GameMode_Base.Get().DataManager.inventory.AddMaterialOrMoney(cl.materials[matq].material, cl.materials[matq].material_amount);
			
			// When the inventory refuses a material, a sell request worth price times amount is
			// sent without waiting for a reply (price 20 and amount 3 give 60). The entry is
			// replaced by id -1 and amount 0 in the caller's list, and the money change since
			// originalMoney is added to soft_amount.
			if (!playerCanTakeMat)
			{
				int priceItemToMarket = GameMode_Base.Get().DataManager.inventory.getPrice(cl.materials[matq].material, TubiEnums.Itemtype.MATERIAL);
				ServerSellItem QueryVar = new ServerSellItem();
				QueryVar.acc = (int)TubiEnums.ServerRequests.SellItem;
				QueryVar.amount = cl.materials[matq].material_amount;
				QueryVar.itemid = cl.materials[matq].material;
				QueryVar.money = priceItemToMarket * cl.materials[matq].material_amount;
				QueryVar.type = TubiEnums.Itemtype.MATERIAL;
				GameMode_Base.Get().ActionManager.SendToServerAsync(QueryVar);
				Debug.Log("Ha tocado material pero no lo mostramos y lo cambiamos por soft");							
				materialsloot newmaterial = new materialsloot();
				newmaterial.material = -1;
				newmaterial.material_amount = 0;
				materials[matq] = newmaterial;
				
				soft_amount = soft_amount + (DB.DAO.accounts.userAccount.money - originalMoney);
			}
		}		
	}

	if (cl.cardsloot != null)
	{
		for (int cardq = 0; cardq < cl.cardsloot.Count; cardq++)
		{
			// An existing card stack has the amount added; getBycard_id is called once to test and
			// once to update.
			if (DAO.account_cards.getBycard_id(cl.cardsloot[cardq].card) != null)
			{
				DAO.account_cards.getBycard_id(cl.cardsloot[cardq].card).amount += cl.cardsloot[cardq].card_amount;
			}
			else
			{
				// A card not yet owned is saved at level 1 with card_amount minus 1, so 3 copies
				// store amount 2, and a PlayerPrefs flag named after the card id is set.
				Caccount_cards newobject = new Caccount_cards();
				newobject.card_id = cl.cardsloot[cardq].card;
				newobject.amount = cl.cardsloot[cardq].card_amount - 1;
				newobject.level = 1;
				DAO.account_cards.save(newobject);
				PlayerPrefs.SetInt("New_Card_Alert" + newobject.card_id, 1);
			}
		}
	}
	else
	{
		Debug.LogError("Cards loot NULL en AddChestLootInvetory");
	}
}

/// <summary>
/// True when any current-account chest that is neither free nor duel is Opening; only the timed
/// shop-style chests are counted.
/// </summary>
public bool isOpeningAnotherChest()
{
List<Cchests> chests=fillChests(DB.DAO.accounts.userAccount.id);
foreach (Cchests chest in chests)
{
if (chest.type!=(int)TubiEnums.ChestType.Free &&chest.type!=(int)TubiEnums.ChestType.Duel && chest.state==(int)TubiEnums.ChestState.ChestOpening)
{
return true;
}
}
return false;
}

/// <summary>
/// Only asks the server to start; the local state changes in ProcessStartOpeningChest when the
/// reply arrives.
/// </summary>
public void StartOpenChest(Cchests chest)
{
ServerStartOpenchest o= new ServerStartOpenchest();
o.acc=(int)TubiEnums.ServerRequests.StartOpeningChest;
o.chestid=chest.id;

GameMode_Base.Get().ActionManager.SendToServer(o,ProcessStartOpeningChest);
}

/// <summary>
/// Hard-currency cost scaled to remaining time: ceil(remaining × hmoney / time), at least 1.
/// Opening uses endopentime minus now, Locked uses the full time, and other states use 0, which
/// still costs 1. With time 3600, hmoney 30 and 1800 left the cost is 15; with 1 left it is 1. A
/// negative remainder returns 0.
/// </summary>
public int getChestUnlockCost(Cchests chest)
{
long endopentime=0;
Cchest_items chestinfo=DAO.chest_items.getByid(chest.type);
if (chest.state == (int)TubiEnums.ChestState.ChestOpening)
{
endopentime = (chest.endopentime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime());
}
else if (chest.state == (int)TubiEnums.ChestState.ChestLocked)
{
endopentime = chestinfo.time;
}
else
{
endopentime=0;
}
if (endopentime >= 0)
{
int dif =(int)Mathf.Ceil(((float)endopentime * chestinfo.hmoney) /chestinfo.time);
dif = Mathf.Max(1,dif);
return dif;
}

return 0;
}
/// <summary>
/// For a non-free, non-duel Opening chest, shows the IAPSSSTOREALERTCHEST screen and raises
/// ChestSelectedPopupEvent with the current unlock cost.
/// </summary>
public void BuyOpeningChest(Cchests chest,Cchest_items type)
{
if (chest.type != (int)TubiEnums.ChestType.Free && chest.type != (int)TubiEnums.ChestType.Duel && chest.state == (int)TubiEnums.ChestState.ChestOpening)
{
    int cost = getChestUnlockCost(chest);
    GM.Get().ShowGUI(TubiEnums.GUIType.IAPSSSTOREALERTCHEST);
    GameMode_EventManager.TriggerEvent(new ChestSelectedPopupEvent(chest, type,cost));
}
}
/// <summary>
/// Same screen for a non-free, non-duel Locked chest, passing cost 0.
/// </summary>
public void ShowInfoTimeChest(Cchests chest,Cchest_items type)
{
	if (chest.type != (int)TubiEnums.ChestType.Free && chest.type != (int)TubiEnums.ChestType.Duel &&chest.state==(int)TubiEnums.ChestState.ChestLocked)
	{
	     GM.Get().ShowGUI(TubiEnums.GUIType.IAPSSSTOREALERTCHEST);
			GameMode_EventManager.TriggerEvent(new ChestSelectedPopupEvent(chest,type,0));
	}

}

/// <summary>
/// On an Ok reply for a chest that is still Locked and whose type has time above 0, sets it Opening
/// and stamps its end time. A non-free, non-duel chest is left unchanged while another such chest
/// is Opening. Other codes are dropped without a message; a transport failure shows the connection
/// alert.
/// </summary>
public void ProcessStartOpeningChest(string response,bool ok)
{
if (ok && response!=null)
{
StartOpenChestResponse r=ServerController.Decode<StartOpenChestResponse>(response);
if (r.code==(int)TubiEnums.ServerExitCode.Ok)
{
Cchests chesttochange=DAO.chests.getByid(r.chest_id);
if (chesttochange.state==(int)TubiEnums.ChestState.ChestLocked)
{
Cchest_items chestconfig=DAO.chest_items.getByid(chesttochange.type);
if (chestconfig.time>0)
{
{
if (chesttochange.type!=(int)TubiEnums.ChestType.Free &&chesttochange.type!=(int)TubiEnums.ChestType.Duel)
{
List<Cchests> chests=fillChests(DAO.accounts.userAccount.id);
foreach (Cchests chest in chests)
{
if (chest.type!=(int)TubiEnums.ChestType.Free &&chest.type!=(int)TubiEnums.ChestType.Duel && chest.state==(int)TubiEnums.ChestState.ChestOpening)
{
return;
}
}
}
chesttochange.state=(int)TubiEnums.ChestState.ChestOpening;
// The end time is local: server clock now plus the configured time of the chest type.
chesttochange.endopentime =GameMode_Base.Get().ActionManager.ServerInstance.GetTime()+chestconfig.time;
GameMode_EventManager.TriggerEvent(new ChestStateChanged(chesttochange));
}
}
}}


}
else
{
GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
Debug.Log("Servidor no Disponible.");
}
}
/// <summary>
/// On success the chest becomes WaitingToOpen, ChestStateChanged is raised and the server's
/// hard-currency total is passed to updateCurrency with the current soft money. CHEST_NOT_FOUND and
/// CHEST_BAD_STATE are ignored; other codes are logged with the raw reply.
/// </summary>
public void ProcessBuyChest(string response, bool ok)
{
if (ok && response != null)
{
BuyChestResponse buyChestResp = ServerController.Decode<BuyChestResponse>(response);
if (buyChestResp.code == (int)TubiEnums.ServerExitCode.Ok)
{
    Debug.Log("Hemos comprado el chest con exito");
    Cchests chesttochange = DAO.chests.getByid(buyChestResp.chestid);
    chesttochange.state = (int)TubiEnums.ChestState.WaitingToOpen;
    Cchest_items chestconfig = DAO.chest_items.getByid(chesttochange.type);
    GameMode_EventManager.TriggerEvent(new ChestStateChanged(chesttochange));
    DAO.accounts.updateCurrency(buyChestResp.totalhmoney, DAO.accounts.userAccount.money, TubiEnums.CurrencyItemType.chestsShop, chestconfig.analytics_key + "_shop");

}
else
{
if (buyChestResp.code==(int)TubiEnums.ErrorTypes.CHEST_NOT_FOUND || buyChestResp.code==(int)TubiEnums.ErrorTypes.CHEST_BAD_STATE )
{


}
else
{


Debug.LogError("Error:"+response);
}
}
}
else
{
GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
Debug.Log("Servidor no Disponible.");
}
}

/// <summary>
/// Ensures a free and a duel chest exist, searching the whole table by type without filtering by
/// account. The free chest starts in WaitingTime ending now, so the next UpdateChestsStatus pass
/// sees a remainder of 0 and locks it; the duel chest starts Locked with no victories.
/// </summary>
public void CreateDefaultChests()
{
Cchests freechest =getBytype((int)TubiEnums.ChestType.Free);
if (freechest==null)
{
freechest=NewChest(TubiEnums.ChestType.Free);
freechest.state =(int)TubiEnums.ChestState.ChestWaitingTime;
Cchest_items freechestconfig =DAO.chest_items.getByid(freechest.type);
freechest.endopentime=GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
}
Cchests duelChest = getBytype((int)TubiEnums.ChestType.Duel);
if (duelChest == null)
	{
	duelChest = NewChest(TubiEnums.ChestType.Duel);
	duelChest.state = (int)TubiEnums.ChestState.ChestLocked;
	duelChest.numvictories = 0;
	}
}

/// <summary>
/// Builds a Locked chest for the current account at the highest character level and stores it. Free
/// and Duel keep their type, and any other request takes the next type from chest_cycle. Id 0 makes
/// save assign the next local id.
/// </summary>
public Cchests NewChest(TubiEnums.ChestType type)
{
Cchests newchest=new Cchests();
newchest.id=0;
newchest.id_account=DAO.accounts.userAccount.id;
newchest.level=DAO.characters.getMaxCharLevel();
newchest.numvictories=0;
newchest.purchasetime=0;
newchest.startopentime=0;
newchest.state=(int)TubiEnums.ChestState.ChestLocked;
newchest.timeforopen=0;
switch (type)
{
case TubiEnums.ChestType.Free:
	newchest.type = (int)TubiEnums.ChestType.Free;
	break;
case TubiEnums.ChestType.Duel:
newchest.type=(int)TubiEnums.ChestType.Duel;
break;
default :
newchest.type=(int)DAO.chest_cycle.getNewChestType(true);
break;
}
this.save(newchest);
return newchest;
}

/// <summary>
/// Returns 0 to sides - 1, since Unity's integer Range excludes its upper bound.
/// </summary>
public int rolldice(int sides)
{
return UnityEngine.Random.Range(0, sides);
}

/// <summary>
/// True with a chance of rate percent: a roll of 0 to 99 must be below rate, so 0 never passes and
/// 100 always does.
/// </summary>
public bool rollRatedice(int rate)
{
int randomno = UnityEngine.Random.Range(0, 100);
if (randomno >= rate)
return false;
else
return true;
}

/// <summary>
/// Picks uniformly among cards matching the highest character level, the quality's name and the
/// character list. An empty list makes Range return 0 and the index lookup throws.
/// </summary>
int randomCard(TubiEnums.cardquality rarecard)
{
List<Ccard_items> availablecards = DAO.card_items.fillBylevelAndQualityAndCharacter(DAO.characters.getMaxCharLevel(), rarecard.ToString(), DAO.characters.fill());
return availablecards[UnityEngine.Random.Range(0, availablecards.Count)].id;
}

/// <summary>
/// Weighted pick of card quality. With rates 70, 20, 8 and 2 the roll is 0 to 99: 0 to 69 common,
/// 70 to 89 rare, 90 to 97 epic, 98 and 99 legendary.
/// </summary>
public int getCard(int common_rate, int rare_rate, int epic_rate, int legend_rate)
{
int diceroll = rolldice(common_rate + rare_rate + epic_rate + legend_rate);
if (diceroll < common_rate)
{
return randomCard(TubiEnums.cardquality.common);
}
else if (diceroll < (common_rate + rare_rate))
{
return randomCard(TubiEnums.cardquality.rare);
}

else if (diceroll < ((common_rate + rare_rate) + epic_rate))
{
return randomCard(TubiEnums.cardquality.epic);
}

else
{
return randomCard(TubiEnums.cardquality.legendary);
}
}
/// <summary>
/// Wraps the amounts into a chestloot and credits it. A null materials list is replaced with an
/// empty one first. loot.materials is the same list object as materials, so materials that
/// AddChestLootInvetory swaps for soft currency appear changed in the caller's list, and
/// soft_amount comes back increased.
/// </summary>
public void AddLoot(int hard_amount, ref int soft_amount, ref List<materialsloot> materials, List<cardsloot> cards, int chesttype, bool isShop)
{
	Debug.Log("entrando en el addloot");
if (materials == null) 
materials = new List<materialsloot>();
Debug.Log("AddLoot hard_amount " + hard_amount);
Debug.Log("AddLoot soft_amount " + soft_amount);
chestloot loot = new chestloot();
loot.hard_amount = hard_amount;
loot.soft_amount = soft_amount;
loot.materials = materials;
loot.cardsloot = cards;
foreach (materialsloot mat in loot.materials)
{
	// Ids of 0 or below are only logged as errors and still passed on.
	if (mat.material > 0)
	{
		Debug.Log("AddLoot material " + mat.material);
		Debug.Log("AddLoot amount_material " + mat.material_amount);
	}
	else
	{
		Debug.LogError("id material erroneo : " + mat.material);
	}
}

AddChestLootInvetory(loot,chesttype, isShop, ref materials, ref soft_amount);
}

/// <summary>
/// Requests the reward for a finished game; ProcessWinReward handles the reply.
/// </summary>
public void TakeReward(string gameid)
{
ServerGiveReward srreward = new ServerGiveReward();
srreward.gameid = gameid;
srreward.acc = (int)TubiEnums.ServerRequests.GiveReward;
GameMode_Base.Get().ActionManager.SendToServer(srreward,DAO.chests.ProcessWinReward);
}

/// <summary>
/// An Ok reply is stored through InsertReward; other codes are only logged, and a transport failure
/// shows the connection alert.
/// </summary>
public void ProcessWinReward(string response, bool ok)
{
if (ok && response!=null)
{
GiverRewardResponse reward=ServerController.Decode<GiverRewardResponse>(response);
if (reward.code==(int)TubiEnums.ServerExitCode.Ok)
{
InsertReward(reward);
}
else
{


Debug.LogError("Error:"+response);
}
}
else
{
GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
Debug.Log("Servidor no Disponible.");
}
}

/// <summary>
/// Normalises the loot, then saves assigned-loot rows tied to the chest id: one for soft and one
/// for hard currency even when zero, one per material and one per card entry. The chest record is
/// then stored under the server id, and save moves au past that id so later local ids do not reuse
/// it.
/// </summary>
public void InsertReward(GiverRewardResponse newobject)
{
if (newobject.code==(int)TubiEnums.ServerExitCode.Ok)
{
chestloot chestloot= reformatChestLoot(newobject.loot);
Cchests_asigned_loot asigned_loot = new Cchests_asigned_loot();
asigned_loot.item = (int)TubiEnums.assignedLoot.softmoney;
asigned_loot.amount = chestloot.soft_amount;
asigned_loot.desc_item = TubiEnums.assignedLoot.softmoney.ToString();
asigned_loot.id_chest = newobject.id;
asigned_loot.item_id = 0;
DAO.chests_asigned_loot.save(asigned_loot);
asigned_loot = new Cchests_asigned_loot();
asigned_loot.item = (int)TubiEnums.assignedLoot.hardmoney;
			
			
asigned_loot.amount = chestloot.hard_amount;
asigned_loot.desc_item = TubiEnums.assignedLoot.hardmoney.ToString();
asigned_loot.id_chest = newobject.id;
asigned_loot.item_id = 0;
DAO.chests_asigned_loot.save(asigned_loot);
if (chestloot.materials!=null)
{
for (int i=0;i<chestloot.materials.Count;i++)
{
asigned_loot = new Cchests_asigned_loot();
asigned_loot.item = (int)TubiEnums.assignedLoot.material;
asigned_loot.amount = chestloot.materials[i].material_amount;
asigned_loot.desc_item = TubiEnums.assignedLoot.material.ToString();
asigned_loot.id_chest = newobject.id;
asigned_loot.item_id = chestloot.materials[i].material;
DAO.chests_asigned_loot.save(asigned_loot);
}
}
if (chestloot.cardsloot!=null)
{
for (int i=0;i<chestloot.cardsloot.Count;i++)
{
asigned_loot = new Cchests_asigned_loot();
asigned_loot.item = (int)TubiEnums.assignedLoot.card;
asigned_loot.amount = chestloot.cardsloot[i].card_amount;
asigned_loot.desc_item = TubiEnums.assignedLoot.card.ToString();
asigned_loot.id_chest = newobject.id;
asigned_loot.item_id = chestloot.cardsloot[i].card;
DAO.chests_asigned_loot.save(asigned_loot);
}
}
Cchests newchest=new Cchests();
newchest.id=newobject.id;
newchest.chest_cicle_id=newobject.chest_cicle_id;
newchest.endopentime=newobject.endopentime;
newchest.id_account=DAO.accounts.userAccount.id;
newchest.level=newobject.level;
newchest.numvictories=newobject.numvictories;
newchest.purchasetime=newobject.purchasetime;
newchest.startopentime=newobject.startopentime;
newchest.state=newobject.state;
newchest.timeforopen=newobject.timeforopen;
newchest.type=newobject.type;
	// A free chest sent as Locked whose end time is still ahead is stored as WaitingTime, so
	// UpdateChestsStatus locks it when the time passes.
	if (newchest.type == (int)TubiEnums.ChestType.Free && newchest.state==(int)TubiEnums.ChestState.ChestLocked)
	{
		long millisecondsToCheck = newchest.endopentime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
		if (millisecondsToCheck > 0)
		{
			newchest.state = (int)TubiEnums.ChestState.ChestWaitingTime;
		}
	}

DAO.chests.save(newchest);}
else
{
Debug.LogError("Error en el registro"+newobject.ToString());
}
}

/// <summary>
/// Extra hard-currency price set by the stage of the highest character: 0 at Begin or Initiation,
/// then 1 to 5 times hmoney_upgrade from Oathing up to GrandKnight, and 0 for any other stage.
/// hmoney_upgrade 10 at Knight gives 20.
/// </summary>
public int getIncrementPrice(Cinappstore_items item)
{
int increment=0 ;
Ccharacters character=DAO.characters.getMaxCharacter(); 
if(character.stage == (int)TubiEnums.CharacterStages.Begin || character.stage == (int)TubiEnums.CharacterStages.Initiation )increment=0 ;
else if(character.stage == (int)TubiEnums.CharacterStages.Oathing )increment=item.hmoney_upgrade ;
else if(character.stage == (int)TubiEnums.CharacterStages.Knight )increment=2*item.hmoney_upgrade ;
else if(character.stage == (int)TubiEnums.CharacterStages.StreetKnight )increment=3*item.hmoney_upgrade ;
		else if(character.stage == (int)TubiEnums.CharacterStages.ChampionKnight )increment=4*item.hmoney_upgrade ;
		else if(character.stage == (int)TubiEnums.CharacterStages.GrandKnight )increment=5*item.hmoney_upgrade ;
	return increment;
}

/// <summary>
/// Localised display name per chest type; a type not listed returns an empty string.
/// </summary>
public string getChestName(TubiEnums.ChestType type)
{
switch(type)
{
case TubiEnums.ChestType.Free:
return LocaleManager.getLiteral("_chestfree");
case TubiEnums.ChestType.Duel:
return LocaleManager.getLiteral("_chestduel");
case TubiEnums.ChestType.Level1:
return LocaleManager.getLiteral("_chestlevel_01");
case TubiEnums.ChestType.Level2:
return LocaleManager.getLiteral("_chestlevel_02");
case TubiEnums.ChestType.Level3:
return LocaleManager.getLiteral("_chestlevel_03");
case TubiEnums.ChestType.Silver:
return LocaleManager.getLiteral("_chestsilver");
case TubiEnums.ChestType.Gold:
return LocaleManager.getLiteral("_chestgold");
case TubiEnums.ChestType.Platinum:
return LocaleManager.getLiteral("_chestplatinum");

}
return string.Empty;
}

/// <summary>
/// On Ok, adds the victory locally first and then asks the server for a chest sync, whose reply
/// goes to processSyncPlayerResponse.
/// </summary>
public void Processdarcofre(string response, bool ok)
{
if (ok && response != null)
{
testdarcofreResponse success = ServerController.Decode<testdarcofreResponse>(response);

if (success.code == (int)TubiEnums.ServerExitCode.Ok)
{
AddVictoryToChest();
ServerSyncPlayer SSYNCQueryVar = new ServerSyncPlayer(true);
SSYNCQueryVar.acc = (int)TubiEnums.ServerRequests.SyncPlayerData;
SSYNCQueryVar.sync = TubiEnums.syncplayer.chest;
GameMode_Base.Get().ActionManager.SendToServer(SSYNCQueryVar, GameMode_Base.Get().ActionManager.processSyncPlayerResponse);
}
else
{
Debug.LogError("Error:"+response);
}
}
else
{
GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
}
}


/// <summary>
/// Copies the server's tutorial chest into a GiverRewardResponse and stores it through
/// InsertReward, so it gets the same assigned-loot rows as a won chest.
/// </summary>
public void ProcessCofreTutorial(string response, bool ok)
{
if (ok && response != null)
{
TutorialChestResponse Chestresp = ServerController.Decode<TutorialChestResponse>(response);
if (Chestresp.code == (int)TubiEnums.ServerExitCode.Ok)
{
GiverRewardResponse reward = new GiverRewardResponse();
reward.id = Chestresp.chest.id;
reward.chest_cicle_id = Chestresp.chest.chest_cicle_id;
reward.endopentime = Chestresp.chest.endopentime;
reward.level = Chestresp.chest.level;
reward.numvictories = Chestresp.chest.numvictories;
reward.purchasetime = Chestresp.chest.purchasetime;
reward.startopentime = Chestresp.chest.startopentime;
reward.state = Chestresp.chest.state;
reward.timeforopen = Chestresp.chest.timeforopen;
reward.type = Chestresp.chest.type;
// The struct result is assigned back so the grouped lists exist before they are copied.
Chestresp.chest.loot = reformatChestLoot(Chestresp.chest.loot);
reward.loot.hard_amount = Chestresp.chest.loot.hard_amount;
reward.loot.soft_amount = Chestresp.chest.loot.soft_amount;
reward.loot.materials = Chestresp.chest.loot.materials;
reward.loot.cardsloot = Chestresp.chest.loot.cardsloot;
if (reward != null)
{
DAO.chests.InsertReward(reward);
}
}
else
{
Debug.LogError("Error:" + response);
}
}
else
{
GM.Get().ShowAlert(LocaleManager.getLiteral("_ui_server_connection_error_alert_title"), LocaleManager.getLiteral("_ui_server_connection_error_alert_desc"), LocaleManager.getLiteral("_ui_accept"), false, null);
Debug.Log("Servidor no Disponible.");
}
}

/// <summary>
/// Empties the table and cache; au is not reset, so ids assigned later keep counting up.
/// </summary>
public void clear()
{
datos.Clear();
this.listaDatos = null;
}

/// <summary>
/// A null table is ignored; each record goes through save, so its id is tracked or assigned.
/// </summary>
public void load(List<Cchests> tabla)
{
if (tabla == null) return;
foreach (Cchests o in tabla)
{
save(o);
}
}

public const bool isReadOnly = false;
/// <summary>
/// Next id handed to a record saved with id 0; kept above every id seen.
/// </summary>
private int au = 1;

/// <summary>
/// With au at 1, saving ids 5 and then 3 leaves au at 6, and a new chest with id 0 then gets 6 and
/// moves au to 7.
/// </summary>
private void autoincrement(Cchests o)
{

if (o.id == 0) o.id = au++;
else if (o.id >= au) au = o.id + 1;
}

/// <summary>
/// A record with an existing id replaces the stored one; the cache is cleared on every save.
/// </summary>
public void save(Cchests o)
{
autoincrement(o);
datos[o.id] = o;
listaDatos = null;
}

/// <summary>
/// Removal is by id only; returns false when no record has that id.
/// </summary>
public bool Delete(Cchests o)
{
if (datos.ContainsKey(o.id))
{
datos.Remove(o.id);
listaDatos = null;
return true;
}
else
{
return false;
}
}

/// <summary>
/// Returns null when the id is missing.
/// </summary>
public Cchests getByid(int _pk)
{
Cchests r = null;
datos.TryGetValue(_pk, out r);
return r;
}

/// <summary>
/// The cached list is shared by every caller until the next write rebuilds it.
/// </summary>
public List<Cchests> fill()
{
if (this.listaDatos == null) this.listaDatos = datos.Values.ToList();

return listaDatos;
}

/// <summary>
/// Each getBy lookup scans every account's chests and returns the first match in dictionary order,
/// or null.
/// </summary>
public  Cchests getBytype(int _type) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.type == _type ) {
return e.Value;
}}
return null;
}

public  Cchests getBylevel(int _level) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.level == _level ) {
return e.Value;
}}
return null;
}

public  Cchests getBystate(int _state) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.state == _state ) {
return e.Value;
}}
return null;
}

public  Cchests getBypurchasetime(long _purchasetime) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.purchasetime == _purchasetime ) {
return e.Value;
}}
return null;
}

public  Cchests getBystartopentime(long _startopentime) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.startopentime == _startopentime ) {
return e.Value;
}}
return null;
}

public  Cchests getBytimeforopen(long _timeforopen) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.timeforopen == _timeforopen ) {
return e.Value;
}}
return null;
}

public  Cchests getByendopentime(long _endopentime) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.endopentime == _endopentime ) {
return e.Value;
}}
return null;
}

public  Cchests getBynumvictories(int _numvictories) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.numvictories == _numvictories ) {
return e.Value;
}}
return null;
}

public  Cchests getByid_account(int _id_account) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.id_account == _id_account ) {
return e.Value;
}}
return null;
}

public  Cchests getBychest_cicle_id(int _chest_cicle_id) { 
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.chest_cicle_id == _chest_cicle_id ) {
return e.Value;
}}
return null;
}

/// <summary>
/// Each fillBy lookup returns a new list of every match across all accounts and states, empty when
/// none.
/// </summary>
public  List<Cchests> fillBytype(int _type) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.type == _type ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillBylevel(int _level) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.level == _level ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillBystate(int _state) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.state == _state ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillBypurchasetime(long _purchasetime) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.purchasetime == _purchasetime ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillBystartopentime(long _startopentime) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.startopentime == _startopentime ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillBytimeforopen(long _timeforopen) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.timeforopen == _timeforopen ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillByendopentime(long _endopentime) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.endopentime == _endopentime ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillBynumvictories(int _numvictories) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.numvictories == _numvictories ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillByid_account(int _id_account) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.id_account == _id_account ) {
r.Add(e.Value);
}}
return r ;
}

public  List<Cchests> fillBychest_cicle_id(int _chest_cicle_id) { 
List<Cchests> r =new List<Cchests>();
foreach (KeyValuePair<int,Cchests> e in datos){
if( e.Value.chest_cicle_id == _chest_cicle_id ) {
r.Add(e.Value);
}}
return r ;
}
}
}
