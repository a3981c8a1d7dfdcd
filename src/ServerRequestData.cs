/*
 * Defines the request bodies the client sends to the server. ServerRequest holds the session and
 * envelope fields, and every other class here derives from it and adds the fields for one call.
 * Only two classes contain logic: ServerSyncPlayer sets isError from its constructor argument, and
 * ServerUploadSaveGame.setSaveData trims trailing characters from a save string and records how
 * many it removed.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

public class ServerRequest
{
	public int acc;
	public string sesid;
	public string key;
	public string call;
	public int operation_num;
	public int appVersion;
	public long timeServer;
	public string payload;
	/// <summary>
	/// characterData is a struct, so elements read from chardata are copies; all of its fields are
	/// int.
	/// </summary>
	public List<characterData> chardata;

	public struct characterData
	{
		public int cid;
		public int h, u, y, b, f, s, xp, w;
	}
}

public class ServerLoginData : ServerRequest
{
	public string deviceid;
	public string mail;
	public string facebookid;
	public string googleid;
	public string appleid;
	public string userid;
	public int dataVersion;
	public long lastlogin;
	public int accountid;
	public string nickname;
	public int isNew;
	public int resolveconflictid;
	public string language;
	public string device;
	public string os;
	public string pushid;
	public string pushtoken;
	public int tester;
}

public class ServerDownloadAsset : ServerRequest
{
	public string asset;
}

public class ServerRegisterPlayer : ServerRequest
{
	public int id_youtuber;
	public int house;
	public int cheatmode;
}

public class ServerActionBuffer : ServerRequest
{
	/// <summary>
	/// The list is typed as the base class, so one batch can hold instances of any request class
	/// here, each with its own envelope fields.
	/// </summary>
	public List<ServerRequest> _actionbuffer;
}

public class ServerSyncPlayer : ServerRequest
{
	public TubiEnums.syncplayer sync;
	public int isError;
	/// <summary>
	/// _isError defaults to true, so new ServerSyncPlayer() gives isError 1 and new
	/// ServerSyncPlayer(false) gives 0. The flag is stored as an int, not a bool.
	/// </summary>
	public ServerSyncPlayer(bool _isError = true)
	{
		isError = _isError ? 1 : 0 ;
	}
}

public class ServerFriends : ServerRequest
{
	public string operation;
	public string facebook_id;
	public string user_id;
	public int accepted;
	public string add_friend_subject;
	public string add_friend_message;
	public int visible;
	public int accept_req;
	public int allow_duels;
}

public class ServerVisitTubi : ServerRequest
{
	public string operation;
	public int price;
}

public class ServerDuelFriends : ServerRequest
{
	public int operation;
	public string user_id;
}

public class ServerSocialRanking : ServerRequest
{
	//Internal response
}

public class ServerSocialFollower : ServerRequest
{
	//Internal response
}

public class ServerSocialFollowing : ServerRequest
{
	//Internal response
}

public class ServerSocialStartFollowing : ServerRequest
{
	public int characterid;
}

public class ServerSocialStopFollowing : ServerRequest
{
	public int characterid;
}

public class ServerLikeScore : ServerRequest
{
	public int characterid;
	public int currentcharacterid;
	public string hunger;
	public int money;
}

public class ServerEquipItem : ServerRequest
{
	public int equipitem;
	public int unequipitem;
	public int characterid;
	public TubiEnums.Itemtype type;
}

public class ServerBuyItem : ServerRequest
{
	public int itemid;
	public int amount;
	public int money;
	public int hmoney;
	public int house;
	public int character_id;
	public string purchasedata;
	public string signature;
	public string platform;
	public TubiEnums.Itemtype type;
}

public class ServerBuyOffer : ServerRequest
{
	public int slot;
	public int soft_amount;
	public int hard_amount;
	public int item_amount;
	public int material_id;
	public int card_id;
	public int character_id;
}

public class ServerGetOffer : ServerRequest
{

}

public class ServerNotification : ServerRequest
{
	public int notificationId;
	public int receiver;
	public int title;
	public string message;
	public string link;
	public string data_reference;
	public string sendernickname;
	public string language;
	public TubiEnums.NotificationOperation operation;
	public TubiEnums.Notificationtype type;
}

public class ServerConsumeItem : ServerRequest
{
	public int itemid;
	public int amount;
	public int deco_item_id;
	public int deco_unlock_index;
	public int char_id;
	public TubiEnums.Itemtype type;
}

public class ServerChangeSoft : ServerRequest
{
	public int amount;
}

/// <summary>
/// Carries both character_id and char_id, and type as a string rather than the TubiEnums.Itemtype
/// used by the other item requests.
/// </summary>
public class ServerChangeHard : ServerRequest
{
	public int amount;
	public int character_id;
	public string desc;
	public int index;
	public int material;
	public int deco_item_id;
	public int char_id;
	public string type;
}

public class ServerOpenchest : ServerRequest
{
	public int seasson;
	public int chestid;
	public int hmoney;
	public int character_id;
}

public class ServerStartOpenchest : ServerRequest
{
	public int chestid;
}

public class Servertestedarcofre : ServerRequest
{

}

public class ServerFreeOpenchest : ServerRequest
{
	public int chestid;
	public TubiEnums.ChestType type;
	public int character_id;
}

public class ServerBuyChest : ServerRequest
{
	public int chestid;
	public int hmoney;
	public int character_id;
}

public class ServerStartDuel : ServerRequest
{
	public int deckid;
	public int hunger;
	public int hygiene;
	public int bladder;
	public int happiness;
	public int fatigue;
	public int wellness;
	public int bot;
	public int charid;
	public string friend_id;
}

public class ServerDecks : ServerRequest
{
	public List<int> deck1;
	public List<int> deck2;
	public List<int> deck3;
}

public class ServerGrindPoint : ServerRequest
{
	public TubiEnums.assignedLoot type;
	public int item_id;
	public int amount;
	public int idGrindPoint;
}

public class ServerGiveReward : ServerRequest
{
	public string gameid;
}

public class ServerSellItem : ServerRequest
{
	public int itemid;
	public int amount;
	public int money;
	public TubiEnums.Itemtype type;
}

public class ServerUploadSaveGame : ServerRequest
{
	public struct mindata
	{
		public int characterid;
		public float xp;
		public int level;
		public int stage;
		public float happiness;
		public float hunger;
		public float hygiene;
		public float bladder;
		public float fatigue;
		public int sleeping;
	}

	public string savegame;
	public int a_count;
	public int eq_count;
	public string characters;
	public int is_quit;

	/// <summary>
	/// Strips a trailing run of '=' characters, and the run of 'A' characters just before it, from
	/// data. It stores the rest in savegame and the two counts in eq_count and a_count, so
	/// appending a_count 'A's and then eq_count '='s rebuilds data. For example, "xyzAA==" gives
	/// eq_count 2, a_count 2 and savegame "xyz". data must not be null; an empty string leaves both
	/// counts 0 and savegame empty.
	/// </summary>
	public void setSaveData(string data)
	{
		// l stays false while the scan is inside the trailing '=' run and turns true, once, at the
		// first other character.
		bool l = false;
		// Both counts are reset first, so calling the method again does not add to earlier counts.
		eq_count = 0;
		a_count = 0;


		for (int i = data.Length - 1; i >= 0; i--)
		{
			if (!l)
			{
				if (data[i] == '=')
				{
					eq_count++;
				}
				else
				{
					// No continue follows, so the character that ends the '=' run is tested by the
					// block below in the same pass; if it is 'A', it counts toward a_count.
					l = true;
				}
			}

			if (l)
			{
				if (data[i] == 'A')
				{
					a_count++;
				}
				else
				{
					// Any character outside the two runs ends the scan, so earlier 'A' characters
					// are kept, as is a '=' met after the 'A' run starts. For example, "A=A=="
					// gives eq_count 2, a_count 1 and savegame "A=".
					break;
				}
			}
		}

		// Each character is counted at most once, so the length never goes negative. "====" and
		// "AAA" both leave savegame empty.
		savegame = data.Substring(0, data.Length - a_count - eq_count);
	}
}

public class ServerUpgradeCard : ServerRequest
{
	public int cardid;
	public int money;
	public int level;
}

public class ServerLevelUp : ServerRequest
{
	public int characterid;
	public int xp;
	public int level;
	public int laststage;
}

public class ServerGrindItem : ServerRequest
{
	public int itemid;
	public int amount;
	public int character_id;
	public string description;
	public TubiEnums.assignedLoot type;
}

public class ServerEloRanking : ServerRequest
{
	public int characterid;
	public int amount;
	public int tier;
}

public class ServerUserProfile : ServerRequest
{
	public int account_id;
	public string userid;
	public int notifications;
	/// <summary>
	/// language starts as an empty string rather than null, unlike every other string field in
	/// these requests.
	/// </summary>
	public string language = string.Empty;
}

public class TutorialChest : ServerRequest
{
	public int tutorial;
}

public class ServerUserSettings : ServerRequest
{
	public string param;
	public string value;
}

public class ServerJumper : ServerRequest
{
	public int character_id;
	public int oneeyekilled;
	public int robotkilled;
	public int money;
	public int spring;
	public int rocket;
	public int shoes;
	public int shield;
	public int distance;
	public int score;
}
