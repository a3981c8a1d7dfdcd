/*
 * Defines the data shapes the client reads back from the server. The shared envelope class
 * ServerReceiveDataBase is the base of every class here whose name ends in Response, and of
 * ClaimTierRewardData. Standalone records such as SeasonData, FriendData and CardDefinition are
 * nested inside those replies. Apart from an empty ServerData constructor, the types here hold
 * only fields. Replies nest one another: LoginResponse embeds a SyncPlayerResponse, and
 * DuelCardsReceive embeds GiverRewardResponse and GiverRewardTierResponse, each with its own
 * envelope fields. Nested custom types are marked [Serializable], which Unity's field
 * serialization requires for them.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using DB;

#endregion

/// <summary>
/// Has no fields, and its constructor is empty, so a new instance carries no state.
/// </summary>
public class ServerData
{
	public ServerData()
	{
	}
}

/// <summary>
/// Envelope fields shared by every reply class that derives from this one, so any reply can be
/// handled through this base type whatever its payload. call and operation_num have the same names
/// as fields on ServerRequest, the base of the outgoing requests.
/// </summary>
public class ServerReceiveDataBase
{
	public int code;
	public string response;
	public string call;
	public int expires;
	public List<string> ips;
	public int operation_num;
}

public class ActionBufferResponse : ServerReceiveDataBase
{
	public List<string> actionsResponse;
	public List<bool> actionsOk;
	/// <summary>
	/// The callback type Action&lt;string, bool&gt; takes the same element types as actionsResponse
	/// and actionsOk, the two lists declared just above.
	/// </summary>
	public List<Action<string, bool>> actionsCallbacks;
	public int money;
	public int hmoney;
}

public class SocialRankingResponse : ServerReceiveDataBase
{
	/// <summary>
	/// character is a struct, so reading an element from this list gives a copy. Changing a field
	/// on that copy leaves the stored element as it was until the copy is assigned back.
	/// </summary>
	public List<character> ranking;

	[Serializable]
	public struct character
	{
		public string name;
		public string xp;
		public int youtuber_id;
		public int account_id;
		public string account_name;
		public int characters_id;
		public int level;
		public int stage;
		public int sex;
		public int complexion;
		public int likes;
		public List<int> dress;
	}
}

public class SeasonData
{
	public int id;
	public Int64 start_time;
	public Int64 end_time;
	public string name_key;
	public int finished;
	public int season_num;
}

/// <summary>
/// Flattens two groups of fields, marked by the comments below, into one class. money, hmoney,
/// itemid and type also appear under the same names in BuyItemResponse.
/// </summary>
public class ClaimTierRewardData : ServerReceiveDataBase
{
	//item info
	public int id;
	public int tier;
	public int chest_id;
	public int fan_coin;
	public int ftr_mat_c_q;
	public int ftr_mat_r_q;
	public int ftr_mat_e_q;
	public int ftr_mat_l_q;
	public int ftr_hmoney;

	//reward info
	public string gift_type;
	public int is_soft;
	public int amount;
	public int mat_tier;
	public int material;
	public int money;
	public int hmoney;
	public int itemid;
	public TubiEnums.Itemtype type;
}

/// <summary>
/// Carries the same loot fields as OpenChestResponse: soft and hard amounts plus material and card
/// loot lists. Unlike OpenChestResponse, it does not derive from ServerReceiveDataBase, so it has
/// no envelope fields.
/// </summary>
public class SeasonLootData
{
	public int hard_amount;
	public int soft_amount;
	public List<CchestsDAO.materialsloot> materials;
	public List<CchestsDAO.cardsloot> cardsloot;
}

/// <summary>
/// A login reply bundles session values with a full SyncPlayerResponse in syncData and the current
/// SeasonData in season, so one reply carries both account and season state. syncData has its own
/// copy of the envelope fields because it derives from the same base.
/// </summary>
public class LoginResponse : ServerReceiveDataBase
{
	public string status;
	public string sesid;
	public int accountid;
	public string nickname;
	public int appVersion;
	public int dataVersion;
	public int localesVersion;
	public Int64 serverTime;
	public int init_soft;
	public int init_hard;
	/// <summary>
	/// elo and max_elo are float here, while elo is an int in ConflictingAccountsResponse.account,
	/// FriendData and UserProfileResponse, so passing a value between them needs a conversion.
	/// </summary>
	public float elo;
	public float max_elo;
	public string jsonCloudSave;
	public int isnew;
	public int newMessages;
	public string userid;
	public int keepaneye;

	public SyncPlayerResponse syncData;
	public SeasonData season;
	public int season_loot;
	public int season_chesttype;
	public int last_elo_season;

	public string maintenance_message;
	public int visible;
	public int allow_duels;
}

public class ConflictingAccountsResponse : ServerReceiveDataBase
{
	public account other_account;
	public account local_account;

	[Serializable]
	public struct account
	{
		public int id;
		public int elo;
		public int num_victories;
		public string lastlogin;
		public int money;
		public int hmoney;
		public string nickname;
	}
}

public class GrindResponse : ServerReceiveDataBase
{
	public int ok;
	public int grind_point;
}

public class DownloadAssetResponse : ServerReceiveDataBase
{
	public string asset;
	public string data;
	public int version;
}

public class LikeResponse : ServerReceiveDataBase
{
	public int ok;
	public int characterid;
}

public class FollowResponse : ServerReceiveDataBase
{
	public int ok;
	public int characterid;
}

public class RegisterPlayerResponse : ServerReceiveDataBase
{
	public Int64 serverTime;
	public int youtuber_id;
	public int char_id;
	public int house;
}

public class OpenChestResponse : ServerReceiveDataBase
{
	public int soft_amount;
	public int hard_amount;
	public List<CchestsDAO.cardsloot> cardsloot;
	public List<CchestsDAO.materialsloot> materials;
	public int chesttype;
}

public class StartOpenChestResponse : ServerReceiveDataBase
{
	public int chest_id;
}

/// <summary>
/// Six offer slots are spread across flat numbered fields. Slots 1 to 3 name a card id and slots 4
/// to 6 a material id, each with soft, hard and amount values, plus a matching slotN_comprada field
/// further down. Code that handles a slot by number must pick the field names for that slot; for
/// example, slot 5 uses slot5_material_id and slot5_comprada.
/// </summary>
public class GetOfferResponse : ServerReceiveDataBase
{
	public int account_id;
	public int date;
	//slot1:
	public int slot1_card_id;
	public int slot1_soft;
	public int slot1_hard;
	public int slot1_amount;
	//slot2:
	public int slot2_card_id;
	public int slot2_soft;
	public int slot2_hard;
	public int slot2_amount;
	//slot3:
	public int slot3_card_id;
	public int slot3_soft;
	public int slot3_hard;
	public int slot3_amount;
	//slot4:
	public int slot4_material_id;
	public int slot4_soft;
	public int slot4_hard;
	public int slot4_amount;	
	//slot5:
	public int slot5_material_id;
	public int slot5_soft;
	public int slot5_hard;
	public int slot5_amount;
	//slot6:
	public int slot6_material_id;
	public int slot6_soft;
	public int slot6_hard;
	public int slot6_amount;

	public int slot1_comprada;
	public int slot2_comprada;
	public int slot3_comprada;
	public int slot4_comprada;
	public int slot5_comprada;
	public int slot6_comprada;
}

/// <summary>
/// A single slot field sits beside both material_id and card_id, matching the mix of card and
/// material slots in GetOfferResponse. ServerBuyOffer sends the same field names.
/// </summary>
public class BuyOfferResponse : ServerReceiveDataBase
{
	public int soft_amount;
	public int hard_amount;
	public int item_amount;
	public int material_id;
	public int card_id;
	public int money;
	public int hmoney;
	public int slot;
}

public class testdarcofreResponse : ServerReceiveDataBase
{

}

public class BuyChestResponse : ServerReceiveDataBase
{
	public int chestid;
	public int totalhmoney;
}

/// <summary>
/// Carries one friend as a string-to-string dictionary and a typed friend_list of FriendData. In
/// the dictionary form, every value is a string.
/// </summary>
public class ServerFriendResponse : ServerReceiveDataBase
{
	public Dictionary<string, string> friend;
	public List<FriendData> friend_list;
	public int is_friend;
}

public class FriendData
{
	public string userid;
	public string nickname;
	public int online;
	public int elo;
	public int confirmed;
	public int allow_duels;
	public int can_reward;
	public int accepts_requests;
	public Int64 reward_time;
}

public class VisitTubiResponse : ServerReceiveDataBase
{
	public string player_name;
	public int char_id;
	public int youtuber_id;
	public int level;
	public int stage;
	public int has_chest;
	public List<int> dress_items;
	public List<int> deco_items;
	public int money;
}

public class FriendRewardResponse : ServerReceiveDataBase
{
	public int is_soft;
	public int amount;
	public int mat_tier;
	public int material;
}

public class EloRankingResponse : ServerReceiveDataBase
{
	public int position;
	public List<Caccounts> ranking;
	public List<Ccharacters> cranking;
}

/// <summary>
/// deck1 to deck3 have the same names and List&lt;int&gt; type as the decks struct in
/// SyncPlayerResponse and as the ServerDecks request, so deck lists can be copied field by field
/// between them.
/// </summary>
public class DeckResponse : ServerReceiveDataBase
{
	public int ok;
	public List<Caccount_cards> account_cards;
	public List<int> deck1;
	public List<int> deck2;
	public List<int> deck3;
}

public class StartDuelResponse : ServerReceiveDataBase
{
	public int ok;
	public string address;
	public int port;
	public string gameid;
}

public class BuyItemResponse : ServerReceiveDataBase
{
	public int money;
	public int hmoney;
	public int index;
	public int amount;
	public int itemid;
	public TubiEnums.Itemtype type;
}

public class ChangeHardResponse : ServerReceiveDataBase
{
	public int money;
	public int hmoney;
	public int index;
	public int amount;
	public int material;
}

public class NotificationGetResponse : ServerReceiveDataBase
{
	public List<notification> notifications;
	
	[Serializable]
	public struct notification
	{
		public int id;
		public int sender;
		public string sendernickname;
		public int receiver;
		public TubiEnums.Notificationtype type;
		public string date;
		public int status;
		public string title;
		public string message;
		public string link;
		public string data_reference;
		public int consumed;
	}
}

public class SoftPurchaseResponse : ServerReceiveDataBase
{
	public int money;
	public int hmoney;
}

public class HardPurchaseResponse : ServerReceiveDataBase
{
	public int money;
	public int hmoney;
	public string[] productId;
}

public class ChestPurchaseResponse : ServerReceiveDataBase
{
	public int money;
	public int hmoney;
	public CchestsDAO.chestloot loot;
	public int chesttype;
}

public class TutorialChestResponse : ServerReceiveDataBase
{
	public int money;
	public int hmoney;
	public CchestsDAO.cheststruct chest;
}

public class JumperResponse : ServerReceiveDataBase
{

}

public class UserProfileResponse : ServerReceiveDataBase
{
	public string nickname;
	public int elo;
	public int avaiblecards;
	public int totalcards;
	public int num_characters;
	public int total_evolutions;
	public int accountvictories;
	public int total_matches;
	public int max_elo;
	public string userid;
	public Ccharacters besttubi;
	public List<int> winner_deck;
	public int is_friend;
	public int accept_requests;
}

/// <summary>
/// Repeats every field of SyncPlayerResponse.chest under the same names, plus account_id, so a
/// chest read here can be copied into that struct field by field.
/// </summary>
public class GiverRewardResponse : ServerReceiveDataBase
{
	public int id;
	public int chest_cicle_id;
	public int endopentime;
	public int account_id;
	public int level;
	public int numvictories;
	public int purchasetime;
	public int startopentime;
	public int state;
	public int timeforopen;
	public int type;
	public CchestsDAO.chestloot loot;
}

public class GiverRewardTierResponse : ServerReceiveDataBase
{
	public int hmoney;
	public List<MaterialRewardDuel> materials;
}

public class MaterialRewardDuel
{
	public int mat_id;
	public int amount;
}

/// <summary>
/// Collects a player's stored state in one reply: the account, inventory and progress lists, each
/// character with its deco and dress lists, the three decks, and chests. The nested structs are
/// value types, so elements read out of allcharacters or chests are copies.
/// </summary>
public class SyncPlayerResponse : ServerReceiveDataBase
{
	/// <summary>
	/// sync is an int here, while ServerSyncPlayer sends sync as TubiEnums.syncplayer, so comparing
	/// the two needs a cast.
	/// </summary>
	public int sync;
	public Caccounts account;
	public List<Caccount_food_inventory> food_inventory;
	public List<Caccount_progress> account_progress;
	public List<Caccount_material_inventory> materials_inventory;
	public List<Caccount_cards> account_cards;
	public List<Caccount_map> account_map;
	public List<characters> allcharacters;
	public decks deck_cards;
	public List<Ccharacter_likes> likes;
	public List<chest> chests;
	
	[Serializable]
	public struct characters
	{
		public Ccharacters character;
		public List<Ccharacter_deco> character_deco;
		public List<Ccharacter_dress> character_dress;
	}

	[Serializable]
	public struct chest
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
		public CchestsDAO.chestloot loot;
	}

	[Serializable]
	public struct decks
	{
		public List<int> deck1;
		public List<int> deck2;
		public List<int> deck3;
	}

}

[Serializable]
public class CardDefinition
{
	public int id;
	public string type;
	public string quality;
	public string name;
	public int elixir_cost;
	public int health;
	public int health_max;
	public int attack;
	public int action;
	public int action_upgrade;
	public int up;
	public int right_up;
	public int left;
	public int down;
	public int right;
	public int level;
	public int tubi;
	public int skill;
	public int mareo;
	public int posicion;
	public int bonusAttack, bonusHealth, shield;
	public int newserver;
}

/// <summary>
/// The duel state as the client receives it: starting state, per-player card lists, the timed
/// action list, and the result with rewards and elo change. It does not derive from
/// ServerReceiveDataBase, so it has none of the envelope fields.
/// </summary>
[Serializable]
public class DuelCardsReceive
{
	[Serializable]
	public struct GameActionValues
	{
		public TubiEnums.attributes attribute;
		public int amount;
		public int currentValue; // for the ui
	}

	//Actions are encapsulated so if we need to add more stuff in the future don't break everything
	[Serializable]
	public struct GameActions
	{
		public TubiEnums.cardGameAction action;

		public TubiEnums.slotPosition source;
		public TubiEnums.slotPosition objetive;
		public TubiEnums.lane through;
		public TubiEnums.cardSkills idskill;

		public int time;

		//This is what actually define the state of the action, we know want for this card: health --
		public List<GameActionValues> attrValues;

		public CardDefinition card;
	}


	//this should not be used anymore just for legacy
	[Serializable]
	public struct GameActions_old
	{
		public TubiEnums.cardGameAction action; //tipo de accion que representa
		public int cardSource;
		public int playerSource; //Duel player 1 or 2 in this context the order of the players is defined on jugadores (DuelCardsReceive)

		public int cardObjective;
		public int playerObjetive;

		public TubiEnums.cardSkills idskill; //por si salta una específica de esa carta


		//estado final para seguir (normalmente la accion)
		public int amount; //en el caso de summon el amount == id_carta
		public int time; //cuando durará esta accion en ms. de ejecutarse

		public CardDefinition card;

		public int carril;
	}

	[Serializable]
	public struct Jugador
	{
		public List<CardDefinition> mazo;
		public List<CardDefinition> mano;
		public List<CardDefinition> tablero;
		public int health;
		public int max_health;
		public int elixir;
		public int init_elixir;
		public string name;
		public int char_id;
		public int stage;
		public int elo;
		int tirada;
		public List<int> dressitems;
	}

	[Serializable]
	public struct StartingState
	{
		public List<CardDefinition> t1;
		public List<CardDefinition> t2;
		public int i1;
		public int i2;
	}

	public string acc;
	public StartingState inicial;
	public int num_turno;
	public int tiempo_turno;
	public long countdown;
	public long time;
	public List<Jugador> jugadores;
	public List<GameActions> actionList;
	/// <summary>
	/// winner and draw are separate bools, so the outcome is read from the two together.
	/// </summary>
	public bool winner;
	public bool draw;
	public int duelchestvictories;
	public int numVictoriesACCOUNT;
	public int numVictoriesCHAR;
	/// <summary>
	/// Reward and Reward_tier embed whole reply objects inside this duel record, each with its own
	/// envelope fields.
	/// </summary>
	public GiverRewardResponse Reward;
	public GiverRewardTierResponse Reward_tier;

	public int elo;
	public int elodiff;

	public string info;
	public string msg;
}
