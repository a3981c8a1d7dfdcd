/*
 * Keeps the game's tables as static fields and moves them between JSON text and objects by
 * reflection. A public static field counts as a table when its type has a static isReadOnly field,
 * whose value marks static data or player data. loadStatic fills the static tables with blocking
 * lifted and then blocks them again. loadPlayer clears the player's tables, fills them by field
 * name, then initialises characters and, when a row exists, accounts. playerJson runs the other
 * way, gathering each player table's fill() list under its field name for the local file and the
 * compressed cloud copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace DB
{
	/// <summary>
	/// Holds one table of each kind. Static tables (isReadOnly) come from datos_est, or from the
	/// downloaded copy at path_est, and stay blocked once loaded. The player's tables come from the
	/// local save, or from datos_din for a new player. Both files are one JSON object: table name
	/// (the field name here) to an array of rows.
	/// </summary>
	public static class DAO
	{
		/// <summary>
		/// Each field name is the key of that table's rows in the JSON files, so renaming a field
		/// means its rows are no longer read or written.
		/// </summary>
		public static CcharactersDAO characters = new CcharactersDAO();
		public static CaccountsDAO accounts = new CaccountsDAO();
		public static Cgame_balanceDAO game_balance = new Cgame_balanceDAO();
		public static Caccount_configDAO account_config = new Caccount_configDAO();
		public static Ccard_itemsDAO card_items = new Ccard_itemsDAO();
		public static Cdeco_itemsDAO deco_items = new Cdeco_itemsDAO();
		public static Ccharacter_decoDAO character_deco = new Ccharacter_decoDAO();
		public static Caccount_cardsDAO account_cards = new Caccount_cardsDAO();
		public static Caccount_progressDAO account_progress = new Caccount_progressDAO();
		public static Cminigame_game_balanceDAO minigame_game_balance = new Cminigame_game_balanceDAO();
		public static Ccard_item_bylevelDAO card_item_bylevel = new Ccard_item_bylevelDAO();
		public static Cyoutuber_listDAO youtuber_list = new Cyoutuber_listDAO();
		public static Caccount_deck_cardsDAO account_deck_cards = new Caccount_deck_cardsDAO();
		public static Cmaterial_itemsDAO material_items = new Cmaterial_itemsDAO();
		public static CchestsDAO chests = new CchestsDAO();
		public static Cdress_itemsDAO dress_items = new Cdress_itemsDAO();
		public static Caccount_deckDAO account_deck = new Caccount_deckDAO();
		public static Cminigame_jumperDAO minigame_jumper = new Cminigame_jumperDAO();
		public static Ccharacter_dressDAO character_dress = new Ccharacter_dressDAO();
		public static Cchest_itemsDAO chest_items = new Cchest_itemsDAO();
		public static Cfood_itemsDAO food_items = new Cfood_itemsDAO();
		public static Ccard_progressDAO card_progress = new Ccard_progressDAO();
		public static Caccount_food_inventoryDAO account_food_inventory = new Caccount_food_inventoryDAO();
		public static Ccharacter_likesDAO character_likes = new Ccharacter_likesDAO();
		public static Cchests_asigned_lootDAO chests_asigned_loot = new Cchests_asigned_lootDAO();
		public static Caccount_material_inventoryDAO account_material_inventory = new Caccount_material_inventoryDAO();
		public static Cmap_listDAO map_list = new Cmap_listDAO();
		public static Ctiers_rewardsDAO tiers_rewards = new Ctiers_rewardsDAO();
		public static Cproactivity_rewardDAO proactivity_reward = new Cproactivity_rewardDAO();
		public static Ctiers_listDAO tiers_list = new Ctiers_listDAO();
		public static Ccharacter_followDAO character_follow = new Ccharacter_followDAO();
		public static Caccount_mapDAO account_map = new Caccount_mapDAO();
		public static CtutorialDAO tutorial = new CtutorialDAO();
		public static Cinappstore_itemsDAO inappstore_items = new Cinappstore_itemsDAO();
		public static CoffersDAO offers = new CoffersDAO();
		public static Cinventory_upgradeDAO inventory_upgrade = new Cinventory_upgradeDAO();
		public static CservercacheDAO servercache = new CservercacheDAO();
		public static Cchest_lootDAO chest_loot = new Cchest_lootDAO();
		public static Cjumper_scoreDAO jumper_score = new Cjumper_scoreDAO();
		public static Cmap_random_materialsDAO map_random_materials = new Cmap_random_materialsDAO();
		public static Cacction_bufferDAO acction_buffer = new Cacction_bufferDAO();
		public static Cchest_cycleDAO chest_cycle = new Cchest_cycleDAO();
		public static Cgrind_points_itemsDAO grind_points_items = new Cgrind_points_itemsDAO();
		public static Clevel_rewardsDAO level_rewards = new Clevel_rewardsDAO();
		public static Ctutorial_jsonDAO tutorial_json = new Ctutorial_jsonDAO();
		public static Ctutorial_sectionsDAO tutorial_sections = new Ctutorial_sectionsDAO();

		/// <summary>
		/// Password that loadStatic passes to EncDec.Decrypt for the file at path_est.
		/// </summary>
		public static string DataPassCrypt = "est-data-pass-7f3a";
		// Downloaded static data (EncDec-encrypted) and the player's save.
		public static string path_est { get { return Application.persistentDataPath + "/datos_est.dat"; } }
		static string path_din { get { return Application.persistentDataPath + "/datos_din.json"; } }

		/// <summary>
		/// Set by loadGame and setCloudSave and cleared only by clearDatabase; realoadStaticData
		/// leaves it as it is.
		/// </summary>
		static bool loaded = false;

		/// <summary>
		/// Loads once; later calls do nothing until clearDatabase. json, when given, replaces the
		/// local save as the player's tables.
		/// </summary>
		public static void loadGame(string json)
		{
			if (loaded)
				return;
			loadStatic();
			// With no text given, an existing local save is used; otherwise the bundled datos_din
			// resource starts a new player.
			if (json == null)
				json = File.Exists(path_din) ? File.ReadAllText(path_din) : Resources.Load<TextAsset>("datos_din").text;
			loadPlayer(json);
			loaded = true;
		}

		public static void saveGame()
		{
			File.WriteAllText(path_din, playerJson());
		}

		/// <summary>
		/// The player's tables as base64 of gzip data (read back by UnCompressSaveGame).
		/// </summary>
		public static string CompressSaveGame()
		{
			// The GZipStream is disposed before ms.ToArray so the last compressed block and the
			// gzip footer reach ms; reading ms inside the using would give truncated data.
			MemoryStream ms = new MemoryStream();
			using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
				gz.Write(Encoding.UTF8.GetBytes(playerJson()));
			return Convert.ToBase64String(ms.ToArray());
		}

		/// <summary>
		/// Reloads only the static tables and reruns characters.Init, keeping the player's rows.
		/// </summary>
		public static void realoadStaticData()
		{
			loadStatic();
			characters.Init();
		}

		/// <summary>
		/// The server's copy (plain JSON, or compressed as UnCompressSaveGame reads) replaces the
		/// player's tables and is saved.
		/// </summary>
		public static void setCloudSave(string data, int accountid)
		{
			// Text that starts with '{' after leading whitespace is taken as plain JSON; anything
			// else is decoded as base64 gzip. That decoding runs before loadPlayer, so bad input
			// throws before any table is cleared.
			loadPlayer(data.TrimStart().StartsWith("{") ? data : UnCompressSaveGame(data));
			saveGame();
			// A later loadGame then returns at once and keeps these tables rather than reading the
			// file or resource again.
			loaded = true;
		}

		/// <summary>
		/// Wipes the local account: the player's tables and their save. The next loadGame starts
		/// afresh.
		/// </summary>
		public static void clearDatabase()
		{
			clearPlayer();
			if (File.Exists(path_din))
				File.Delete(path_din);
			loaded = false;
		}

		/// <summary>
		/// base64 of gzip data back to text.
		/// </summary>
		public static string UnCompressSaveGame(string data)
		{
			using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(data)), CompressionMode.Decompress))
			using (StreamReader r = new StreamReader(gz, Encoding.UTF8))
				return r.ReadToEnd();
		}

		static string playerJson()
		{
			JObject root = new JObject();
			foreach (FieldInfo f in tables(false))
				root[f.Name] = JToken.FromObject(f.FieldType.GetMethod("fill", Type.EmptyTypes).Invoke(f.GetValue(null), null));
			return root.ToString(Newtonsoft.Json.Formatting.None);
		}

		static IEnumerable<FieldInfo> tables(bool estatica)
		{
			foreach (FieldInfo f in typeof(DAO).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				// Fields whose type has no isReadOnly field, such as the password string, are
				// never treated as tables.
				FieldInfo ro = f.FieldType.GetField("isReadOnly");
				if (ro != null && (bool)ro.GetValue(null) == estatica)
					yield return f;
			}
		}

		static void clear(bool estatica)
		{
			foreach (FieldInfo f in tables(estatica))
				f.FieldType.GetMethod("clear").Invoke(f.GetValue(null), null);
		}

		static void fill(bool estatica, string json)
		{
			JObject root = JObject.Parse(json);
			foreach (FieldInfo f in tables(estatica))
			{
				MethodInfo load = f.FieldType.GetMethod("load");
				// A table with no key in the JSON is skipped and stays empty, because its caller
				// has already cleared it. Rows that are present are converted to the type of
				// load's first parameter.
				JToken rows = root[f.Name];
				if (rows != null)
					load.Invoke(f.GetValue(null), new object[] { rows.ToObject(load.GetParameters()[0].ParameterType) });
			}
		}

		static void loadStatic()
		{
			// A downloaded copy at path_est takes precedence over the bundled datos_est resource.
			string json = File.Exists(path_est) ? EncDec.Decrypt(File.ReadAllText(path_est), DataPassCrypt) : Resources.Load<TextAsset>("datos_est").text;
			// Blocking is lifted while the static tables are cleared and refilled and then set
			// again, so they are blocked between loads.
			block(false);
			clear(true);
			fill(true, json);
			block(true);
		}

		static void block(bool b)
		{
			foreach (FieldInfo f in tables(true))
				f.FieldType.GetField("blocked").SetValue(null, b);
		}

		static void clearPlayer()
		{
			clear(false);
			// These two references sit outside the rows, so they are reset by hand; otherwise they
			// would still point at rows of the cleared account.
			characters.currentChar = null;
			accounts.userAccount = null;
		}

		static void loadPlayer(string json)
		{
			clearPlayer();
			fill(false, json);
			characters.Init();
			// accounts.Init runs only when the loaded data holds at least one account row. With
			// none, userAccount stays null, which the example run reports as no player.
			if (accounts.fill().Count > 0)
				accounts.Init();
		}
	}
}
