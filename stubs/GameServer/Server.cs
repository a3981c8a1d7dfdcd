// Stand-in for the game's own server (not rebuilt here): listens on 127.0.0.1, keeps accounts, sessions,
// pets and what they own in memory, and answers every POST to a path ending in .php (the body's `acc`
// picks the request kind) with JSON computed from the request and that state, plus a Date header.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public class Character
	{
		public int Id, YoutuberId, House, Level = 1, Stage = 1, Xp, Happiness, Hunger, Hygiene, Bladder, Fatigue, Sleeping, Wellness;
	}

	public class Chest
	{
		public int Id, Level, State, EndOpenTime, TimeForOpen, NumVictories, PurchaseTime, StartOpenTime, ChestCicleId, Type;
	}

	// A friend as one side sees it: Confirmed 0 while the request waits for the other side's answer.
	public class Friend
	{
		public int Id, Confirmed;
		public long GiftTime;
	}

	// An inbox message; Type is the game's Notificationtype number, Status 1 once read.
	public class Message
	{
		public int Id, Sender = -1, Type, Status;
		public string SenderNickname = string.Empty, Date, Title = string.Empty, Text = string.Empty, Link = string.Empty, DataReference = string.Empty;
	}

	public class Account
	{
		public int Id, Money, HMoney, Elo, MaxElo, TubiHouse, Visible = 1, Requests = 1, AllowDuels = 1, Victories, Matches;
		public string DeviceId, Nickname, UserId;
		public bool Banned;
		public long LastSeen;
		public List<Friend> Friends = new List<Friend>();
		public List<Message> Inbox = new List<Message>();
		public List<Character> Characters = new List<Character>();
		public List<Chest> Chests = new List<Chest>();
		// (item type as the game's Itemtype number, item id) -> units
		[JsonIgnore] public Dictionary<(int type, int id), int> Items = new Dictionary<(int type, int id), int>();
		// Items as [type, id, units], for the state file.
		[JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
		public List<int[]> ItemList
		{
			get { return Items.Select(p => new[] { p.Key.type, p.Key.id, p.Value }).ToList(); }
			set { foreach (int[] i in value) Items[(i[0], i[1])] = i[2]; }
		}
		public List<int>[] Decks = { new List<int>(), new List<int>(), new List<int>() };
	}

	public class Server : IDisposable
	{
		// Result codes as the game reads them (TubiEnums.ServerExitCode); Error is none of them, so the
		// game takes it as a failed call.
		public const int Ok = 0, AccountNoFound = 500, SessionInexistent = 506, NoSoftEnough = 516, NoHardEnough = 517,
			AccountBanned = 700, VersionIncorrect = 800, InMaintenance = 999, Error = -1;
		// Itemtype numbers used here.
		const int FOOD = 0, MATERIAL = 1, SOFT = 4, HARD = 5, CHEST = 6, VIDEOADCHEST = 7, TUBISLOT = 8, VIDEOADGIFT = 9;

		public bool Maintenance;
		public string MaintenanceMessage;
		public int AppVersion, MinAppVersion, DataVersion, LocalesVersion;
		public int StartSoft = 500, StartHard = 20, GiftSoft = 50;
		public int Season = 1;
		public long SeasonEnd = Now + 30 * 86400;
		public string CloudSave;
		public string StaticData = Resource("", "datos_est"), Locales = Resource("locales", "locales");
		public readonly Dictionary<int, Account> Accounts = new Dictionary<int, Account>();
		// A file the accounts are read from at Start and written to at Stop, so they outlive a run (the
		// example keeps it in the data folder); null keeps them in memory only.
		public string StateFile;
		readonly Dictionary<string, Account> sessions = new Dictionary<string, Account>();
		readonly HashSet<int> forgotten = new HashSet<int>();
		int nextAccount = 1, nextChar = 1;
		HttpListener listener;

		public int Port { get; private set; }
		public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

		public Server(int port = 0) { Port = port; }

		public void Start()
		{
			if (StateFile != null && File.Exists(StateFile))
				foreach (Account a in JsonConvert.DeserializeObject<List<Account>>(File.ReadAllText(StateFile)))
				{
					Accounts[a.Id] = a;
					nextAccount = Math.Max(nextAccount, a.Id + 1);
					foreach (Character c in a.Characters)
						nextChar = Math.Max(nextChar, c.Id + 1);
				}
			if (Port == 0)
			{
				TcpListener t = new TcpListener(IPAddress.Loopback, 0);
				t.Start();
				Port = ((IPEndPoint)t.LocalEndpoint).Port;
				t.Stop();
			}
			listener = new HttpListener();
			listener.Prefixes.Add(BaseUrl);
			listener.Start();
			HttpListener l = listener;
			new Thread(() => Loop(l)) { IsBackground = true }.Start();
			Console.WriteLine("[server] listening on " + BaseUrl);
		}

		public void Stop()
		{
			if (listener != null)
				listener.Close();
			listener = null;
			lock (this)
				if (StateFile != null)
					File.WriteAllText(StateFile, JsonConvert.SerializeObject(Accounts.Values));
		}

		public void Dispose() { Stop(); }

		// The account's local copy is no longer known: its next login answers 500 (the game wipes local data).
		public void ForgetAccount(int id)
		{
			lock (this)
			{
				Accounts.Remove(id);
				forgotten.Add(id);
				foreach (string s in sessions.Where(p => p.Value.Id == id).Select(p => p.Key).ToList())
					sessions.Remove(s);
			}
		}

		static long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }

		static string Resource(string dir, string name)
		{
			string d = Path.Combine(AppContext.BaseDirectory, "Resources", dir);
			return Directory.Exists(d) ? Directory.GetFiles(d).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name) : null;
		}

		void Loop(HttpListener l)
		{
			while (l.IsListening)
			{
				HttpListenerContext c;
				try { c = l.GetContext(); } catch { return; }
				try { Serve(c); } catch (Exception e) { Console.WriteLine("[server] " + e.Message); }
			}
		}

		void Serve(HttpListenerContext c)
		{
			string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
			string path = c.Request.Url.AbsolutePath, text = string.Empty;
			if (path.EndsWith(".php"))
				lock (this)
					text = Handle(Path.GetFileNameWithoutExtension(path), body).ToString(Formatting.None);
			else
				c.Response.StatusCode = 404;
			c.Response.Headers["Date"] = DateTime.UtcNow.ToString("R");
			c.Response.ContentType = "application/json";
			byte[] b = Encoding.UTF8.GetBytes(text);
			c.Response.ContentLength64 = b.Length;
			c.Response.OutputStream.Write(b, 0, b.Length);
			c.Response.Close();
		}

		JObject Handle(string name, string body)
		{
			JObject q;
			try { q = JObject.Parse(body); } catch { q = new JObject(); }
			int acc = (int?)q["acc"] ?? 0;
			JObject r = Answer(name, acc, q);
			Console.WriteLine("[server] " + name + " (acc " + acc + ") -> " + r["code"]);
			return r;
		}

		JObject Answer(string name, int acc, JObject q)
		{
			if (Maintenance)
				return Reply(name, InMaintenance, new { maintenance_message = MaintenanceMessage });
			if (acc == 1)
				return Login(name, q);
			Account a;
			if (!sessions.TryGetValue((string)q["sesid"] ?? string.Empty, out a))
				return Reply(name, SessionInexistent);
			if (a.Banned)
				return Reply(name, AccountBanned);
			Learn(a, q);
			a.LastSeen = Now;
			int code;
			switch (acc)
			{
			case 2:
				foreach (JObject x in (q["_actionbuffer"] as JArray ?? new JArray()).OfType<JObject>())
					Apply(a, x);
				return Reply(name, Ok, new { money = a.Money, hmoney = a.HMoney });
			case 3:
				return Reply(name, Ok, Sync(a, (int?)q["sync"] ?? 0));
			case 4:
			case 11:
				Character c = new Character { Id = nextChar++, YoutuberId = (int?)q["id_youtuber"] ?? 0, House = (int?)q["house"] ?? 0 };
				a.Characters.Add(c);
				return Reply(name, Ok, new { serverTime = Now, youtuber_id = c.YoutuberId, char_id = c.Id, house = c.House });
			case 12:
				int type = (int?)q["type"] ?? 0;
				code = Apply(a, q);
				JObject r = Reply(name, code, new { money = a.Money, hmoney = a.HMoney, itemid = (int?)q["itemid"] ?? 0, index = 0,
					amount = type == VIDEOADGIFT ? GiftSoft : (int?)q["amount"] ?? 0, type = type == VIDEOADGIFT ? SOFT : type });
				if (type == CHEST || type == VIDEOADCHEST)
				{
					r["loot"] = JObject.FromObject(new { soft_amount = 0, hard_amount = 0, materials = new int[0], cardsloot = new int[0] });
					r["chesttype"] = r["itemid"];
				}
				return r;
			case 14:
				code = Apply(a, q);
				return Reply(name, code, new { money = a.Money, hmoney = a.HMoney, index = (int?)q["index"] ?? 0, amount = (int?)q["amount"] ?? 0,
					material = (int?)q["material"] ?? 0, itemid = (int?)q["deco_item_id"] ?? 0 });
			case 16:
				for (int i = 0; i < 3; i++)
					a.Decks[i] = (q["deck" + (i + 1)] as JArray ?? new JArray()).Select(t => (int)t).ToList();
				return Reply(name, Ok, new { ok = 1, account_cards = new int[0], deck1 = a.Decks[0], deck2 = a.Decks[1], deck3 = a.Decks[2] });
			case 26:
				code = Charge(a, 0, (int?)q["hmoney"] ?? 0);
				return Reply(name, code, new { chestid = (int?)q["chestid"] ?? 0, totalhmoney = a.HMoney, money = a.Money, hmoney = a.HMoney });
			case 32:
				return Download(name, (string)q["asset"]);
			case 35:
				return Reply(name, Ok, new { chest_id = (int?)q["chestid"] ?? 0 });
			case 29:
				return Ranking(name, a, (int?)q["tier"] ?? 0, (int?)q["amount"] ?? 0);
			case 30:
				return Profile(name, a, q);
			case 34:
				return Notification(name, a, q);
			case 38:
				return Friends(name, a, q);
			default:
				code = Apply(a, q);
				return Reply(name, code, code == Error ? null : new { money = a.Money, hmoney = a.HMoney });
			}
		}

		JObject Login(string name, JObject q)
		{
			int id = (int?)q["accountid"] ?? 0, app = (int?)q["appVersion"] ?? 0, isnew = 0;
			string dev = (string)q["deviceid"] ?? string.Empty, nick = (string)q["nickname"];
			if (app < MinAppVersion)
				return Reply(name, VersionIncorrect);
			if (id > 0 && forgotten.Contains(id))
				return Reply(name, AccountNoFound);
			Account a = null;
			if (id > 0 ? !Accounts.TryGetValue(id, out a) : (a = Accounts.Values.FirstOrDefault(x => x.DeviceId == dev)) == null)
			{
				// An unknown device gets a new account (isnew 1); an account the client holds but this server
				// never saw (e.g. it was restarted) is taken in under the client's id.
				if (id == 0)
				{
					id = nextAccount;
					isnew = 1;
				}
				nextAccount = Math.Max(nextAccount, id + 1);
				a = new Account { Id = id, Money = StartSoft, HMoney = StartHard, Nickname = string.Empty, UserId = id.ToString("D8") };
				Accounts[id] = a;
			}
			if (a.Banned)
				return Reply(name, AccountBanned);
			a.DeviceId = dev;
			if (!string.IsNullOrEmpty(nick))
				a.Nickname = nick;
			Learn(a, q);
			string ses = Guid.NewGuid().ToString("N"), save = CloudSave;
			sessions[ses] = a;
			CloudSave = null;
			return Reply(name, Ok, new
			{
				status = "ok", sesid = ses, accountid = a.Id, nickname = a.Nickname, appVersion = AppVersion > 0 ? AppVersion : app,
				dataVersion = DataVersion, localesVersion = LocalesVersion, serverTime = Now, init_soft = a.Money, init_hard = a.HMoney,
				elo = a.Elo, max_elo = a.MaxElo, jsonCloudSave = save, isnew = isnew, newMessages = a.Inbox.Count(m => m.Status == 0), userid = a.UserId, keepaneye = 0,
				season = new { id = Season, start_time = SeasonEnd - 30 * 86400, end_time = SeasonEnd, name_key = "_ui_season_name", finished = 0, season_num = Season },
				season_loot = 0, season_chesttype = 0, last_elo_season = 0, visible = a.Visible, allow_duels = a.AllowDuels
			});
		}

		// The pets' needs ride along on every request (chardata); known pets take them, and new pet ids stay above them.
		void Learn(Account a, JObject q)
		{
			foreach (JObject d in (q["chardata"] as JArray ?? new JArray()).OfType<JObject>())
			{
				int cid = (int?)d["cid"] ?? 0;
				nextChar = Math.Max(nextChar, cid + 1);
				Character c = a.Characters.FirstOrDefault(x => x.Id == cid);
				if (c == null)
					continue;
				c.Happiness = (int)d["h"]; c.Hunger = (int)d["u"]; c.Hygiene = (int)d["y"]; c.Bladder = (int)d["b"];
				c.Fatigue = (int)d["f"]; c.Sleeping = (int)d["s"]; c.Xp = (int)d["xp"]; c.Wellness = (int)d["w"];
			}
		}

		int Charge(Account a, int soft, int hard)
		{
			if (soft > a.Money)
				return NoSoftEnough;
			if (hard > a.HMoney)
				return NoHardEnough;
			a.Money -= soft;
			a.HMoney -= hard;
			return Ok;
		}

		void Add(Account a, int type, int id, int n)
		{
			int have;
			a.Items.TryGetValue((type, id), out have);
			if (have + n > 0)
				a.Items[(type, id)] = have + n;
			else
				a.Items.Remove((type, id));
		}

		// Applies one request that changes what the account owns (alone or inside the action buffer).
		int Apply(Account a, JObject x)
		{
			Func<string, int> I = k => (int?)x[k] ?? 0;
			int amount = I("amount"), item = I("itemid"), type = I("type"), code;
			switch (I("acc"))
			{
			case 12:
				if (type == HARD)
					return Error; // a store purchase: no receipt is approved here
				if ((code = Charge(a, I("money"), I("hmoney"))) != Ok)
					return code;
				if (type == FOOD)
					Add(a, FOOD, item, amount);
				else if (type == SOFT)
					a.Money += amount;
				else if (type == TUBISLOT)
					a.TubiHouse = Math.Max(a.TubiHouse + 1, I("house"));
				else if (type == VIDEOADGIFT)
					a.Money += GiftSoft;
				return Ok;
			case 13:
				a.Money += amount;
				return Ok;
			case 14:
				return Charge(a, 0, -amount);
			case 20:
			case 27:
				if (type == 1)
					a.Money += amount;
				else if (type == 2)
					a.HMoney += amount;
				else if (type == 3)
					Add(a, MATERIAL, (int?)x["item_id"] ?? item, amount);
				return Ok;
			case 22:
				a.Money += I("money");
				Add(a, type, item, -amount);
				return Ok;
			case 24:
				Add(a, type, item, -amount);
				return Ok;
			case 25:
				return Charge(a, I("money"), 0);
			case 28:
				Character c = a.Characters.FirstOrDefault(ch => ch.Id == I("characterid"));
				if (c != null)
				{
					c.Level = I("level");
					c.Xp = I("xp");
					c.Stage = Math.Max(1, I("laststage"));
				}
				return Ok;
			case 42:
				a.Money += I("money");
				return Ok;
			case 34:
				return (int)Notification(null, a, x)["code"];
			case 38:
				return (int)Friends(null, a, x)["code"];
			case 10:
			case 15:
			case 23:
			case 39:
				return Ok;
			}
			return Error;
		}

		object Sync(Account a, int sync)
		{
			Func<int, object> inv = t => a.Items.Where(p => p.Key.type == t).Select(p => new { id = p.Key.id, item_id = p.Key.id, amount = p.Value }).ToList();
			return new
			{
				sync = sync,
				account = new { id = a.Id, mail = string.Empty, lastlogin = 0, nickname = a.Nickname, facebookid = string.Empty, googleid = string.Empty,
					gamecenterid = string.Empty, hmoney = a.HMoney, money = a.Money, deviceid = a.DeviceId, elo = a.Elo, num_victories = 0, tutorial_step = 0,
					tutorial_cards = 0, isnew = 0, operation_num = 0, tubi_house = a.TubiHouse, userid = a.UserId, keepaneye = 0, requests = a.Requests, visible = a.Visible,
					allow_duels = a.AllowDuels, max_elo = a.MaxElo },
				food_inventory = inv(FOOD), materials_inventory = inv(MATERIAL), account_progress = new int[0], account_map = new int[0],
				account_cards = new int[0], likes = new int[0],
				chests = a.Chests.Select(c => new { id = c.Id, level = c.Level, state = c.State, endopentime = c.EndOpenTime, timeforopen = c.TimeForOpen,
					numvictories = c.NumVictories, purchasetime = c.PurchaseTime, startopentime = c.StartOpenTime, chest_cicle_id = c.ChestCicleId, type = c.Type,
					loot = new { soft_amount = 0, hard_amount = 0, materials = new int[0], cardsloot = new int[0] } }).ToList(),
				deck_cards = new { deck1 = a.Decks[0], deck2 = a.Decks[1], deck3 = a.Decks[2] },
				allcharacters = a.Characters.Select(c => new
				{
					character = new { id = c.Id, xp = c.Xp, level = c.Level, stage = c.Stage, happiness = c.Happiness, hunger = c.Hunger, hygiene = c.Hygiene,
						bladder = c.Bladder, fatigue = c.Fatigue, sleeping = c.Sleeping, wellness = c.Wellness, youtubers_list_id = c.YoutuberId,
						accounts_id = a.Id, house = c.House },
					character_deco = new int[0], character_dress = new int[0]
				}).ToList()
			};
		}

		// A table of the static data the game downloads (rows as JSON objects); empty where there is none.
		List<JObject> Table(string table)
		{
			if (StaticData == null || !File.Exists(StaticData))
				return new List<JObject>();
			return (JObject.Parse(File.ReadAllText(StaticData))[table] as JArray ?? new JArray()).OfType<JObject>().ToList();
		}

		// The tier an elo falls in, as the game reads tiers_list: the first whose points reach it, else the last.
		int Tier(int elo)
		{
			List<JObject> tiers = Table("tiers_list");
			int last = 0;
			elo = Math.Max(elo, 1);
			foreach (JObject t in tiers)
			{
				if (elo > last && (int)t["points"] >= elo)
					return (int)t["id"];
				last = (int)t["points"];
			}
			return tiers.Count > 0 ? (int)tiers[tiers.Count - 1]["id"] : 1;
		}

		static Character Best(Account a) { return a.Characters.OrderByDescending(c => c.Level).ThenBy(c => c.Id).FirstOrDefault(); }

		// A pet as the game's Ccharacters row; health as the game counts it without dress (base_health + level / 2).
		object Pet(Account a, Character c)
		{
			JObject kind = Table("youtuber_list").FirstOrDefault(y => (int)y["id"] == c.YoutuberId);
			return new { id = c.Id, xp = c.Xp, level = c.Level, stage = c.Stage, youtubers_list_id = c.YoutuberId, accounts_id = a.Id, house = c.House,
				health = (kind != null ? (int)kind["base_health"] : 0) + c.Level / 2 };
		}

		Account ByUserId(string userid) { return Accounts.Values.FirstOrDefault(x => x.UserId == userid); }

		// Elo ranking: the accounts with a pet (all, or those of one tier) by elo; others who made themselves invisible are left out.
		JObject Ranking(string name, Account a, int tier, int amount)
		{
			List<Account> all = Accounts.Values.Where(x => x.Characters.Count > 0 && (x == a || x.Visible == 1) && (tier == 0 || Tier(x.Elo) == tier))
				.OrderByDescending(x => x.Elo).ThenBy(x => x.Id).ToList();
			List<Account> top = all.Take(amount).ToList();
			return Reply(name, Ok, new
			{
				position = all.IndexOf(a) + 1,
				ranking = top.Select(x => new { id = x.Id, nickname = x.Nickname, elo = x.Elo, max_elo = x.MaxElo, userid = x.UserId }).ToList(),
				cranking = top.Select(x => Pet(x, Best(x))).ToList()
			});
		}

		// A player's profile (by userid, else by account id); the own profile asked with notifications carries the inbox.
		JObject Profile(string name, Account a, JObject q)
		{
			string userid = (string)q["userid"];
			Account p = !string.IsNullOrEmpty(userid) ? ByUserId(userid) : Accounts.Values.FirstOrDefault(x => x.Id == ((int?)q["account_id"] ?? 0));
			if (p == null || p.Characters.Count == 0)
				return Reply(name, AccountNoFound);
			List<int> deck = p.Decks.FirstOrDefault(d => d.Count > 0);
			JObject r = Reply(name, Ok, new
			{
				nickname = p.Nickname, elo = p.Elo, max_elo = p.MaxElo, userid = p.UserId, num_characters = p.Characters.Count,
				total_evolutions = p.Characters.Sum(c => c.Stage - 1), accountvictories = p.Victories, total_matches = p.Matches,
				avaiblecards = p.Decks.SelectMany(d => d).Distinct().Count(), totalcards = Table("card_items").Count, besttubi = Pet(p, Best(p)),
				winner_deck = deck, is_friend = a.Friends.Any(f => f.Id == p.Id && f.Confirmed == 1) ? 1 : 0, accept_requests = p.Requests
			});
			if (p == a && ((int?)q["notifications"] ?? 0) == 1)
				r["notifications"] = JArray.FromObject(a.Inbox.Select(m => new { id = m.Id, sender = m.Sender, sendernickname = m.SenderNickname,
					receiver = a.Id, type = m.Type, date = m.Date, status = m.Status, title = m.Title, message = m.Text, link = m.Link,
					data_reference = m.DataReference, consumed = 0 }));
			return r;
		}

		// Puts a message in an account's inbox (the server's own gifts and requests, or one the host sends).
		public void Send(Account to, Message m)
		{
			m.Id = Accounts.Values.SelectMany(x => x.Inbox).Select(x => x.Id).DefaultIfEmpty(0).Max() + 1;
			m.Date = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
			to.Inbox.Add(m);
		}

		// Inbox operations (NotificationOperation: DELETE 2, CONSUME 3, READ 4). A gift is consumed once: its reward goes to
		// the account and the message leaves the inbox.
		JObject Notification(string name, Account a, JObject q)
		{
			Message m = a.Inbox.FirstOrDefault(x => x.Id == ((int?)q["notificationId"] ?? 0));
			int op = (int?)q["operation"] ?? 0;
			if (m == null || (op == 3 && m.Type != 2))
				return Reply(name, Error);
			if (op == 4)
				m.Status = 1;
			else if (op == 2)
				a.Inbox.Remove(m);
			if (op != 3)
				return Reply(name, Ok);
			a.Inbox.Remove(m);
			if (m.Link == "friend_reward")
			{
				// friends_rewards: the row of the highest level the receiver's best pet reached; one of its soft, hard and food
				// amounts drawn by their rates (food_n is a food item, one unit).
				int level = Best(a) != null ? Best(a).Level : 1;
				JObject row = Table("friends_rewards").Where(x => (int)x["level"] <= level).OrderBy(x => (int)x["level"]).LastOrDefault();
				var options = new List<(int type, int value, int rate)>();
				for (int i = 1; row != null && i <= 3; i++)
				{
					options.Add((SOFT, (int?)row["soft_" + i] ?? 0, (int?)row["soft_" + i + "_rate"] ?? 0));
					options.Add((HARD, (int?)row["hard_" + i] ?? 0, (int?)row["hard_" + i + "_rate"] ?? 0));
					options.Add((FOOD, (int?)row["food_" + i] ?? 0, (int?)row["food_" + i + "_rate"] ?? 0));
				}
				int roll = new Random().Next(Math.Max(1, options.Sum(o => o.rate)));
				var pick = options.FirstOrDefault(o => o.rate > 0 && (roll -= o.rate) < 0);
				if (pick.rate == 0)
					return Reply(name, Error);
				if (pick.type == SOFT)
					a.Money += pick.value;
				else if (pick.type == HARD)
					a.HMoney += pick.value;
				else
					Add(a, FOOD, pick.value, 1);
				return Reply(name, Ok, new { gift_type = m.Link, type = pick.type, itemid = pick.type == FOOD ? pick.value : 0,
					amount = pick.type == FOOD ? 1 : pick.value, money = a.Money, hmoney = a.HMoney });
			}
			// tier_reward names its tier; level_cap_reward gives the reward of the account's tier. Hard currency and common,
			// rare, epic and legendary materials (ids 1, 3, 5, 7).
			int tier = m.Link == "tier_reward" ? int.Parse(m.DataReference) : Tier(a.Elo);
			JObject t = Table("tiers_rewards").FirstOrDefault(x => (int)x["tier"] == tier) ?? new JObject();
			Func<string, int> F = k => (int?)t[k] ?? 0;
			a.HMoney += F("ftr_hmoney");
			string[] mats = { "ftr_mat_c_q", "ftr_mat_r_q", "ftr_mat_e_q", "ftr_mat_l_q" };
			for (int i = 0; i < mats.Length; i++)
				Add(a, MATERIAL, 2 * i + 1, F(mats[i]));
			return Reply(name, Ok, new { gift_type = m.Link, tier = tier, chest_id = F("chest_id"), fan_coin = F("fan_coin"), ftr_hmoney = F("ftr_hmoney"),
				ftr_mat_c_q = F("ftr_mat_c_q"), ftr_mat_r_q = F("ftr_mat_r_q"), ftr_mat_e_q = F("ftr_mat_e_q"), ftr_mat_l_q = F("ftr_mat_l_q"),
				money = a.Money, hmoney = a.HMoney });
		}

		// Friends (38), by operation.
		JObject Friends(string name, Account a, JObject q)
		{
			// Ids come as the player types them, in dashed groups of four.
			string op = (string)q["operation"], userid = ((string)q["user_id"] ?? string.Empty).Replace("-", string.Empty);
			Account o = ByUserId(userid);
			switch (op)
			{
			case "SearchFriend":
				// A request to a visible player who accepts them: pending on this side, a friends message in the other's inbox.
				if (o == null || o == a || o.Visible == 0 || o.Requests == 0)
					return Reply(name, Ok, new { friend = new Dictionary<string, string>() });
				if (!a.Friends.Any(f => f.Id == o.Id))
				{
					a.Friends.Add(new Friend { Id = o.Id });
					Send(o, new Message { Sender = a.Id, SenderNickname = a.Nickname, Type = 3, Title = (string)q["add_friend_subject"] ?? string.Empty,
						Text = (string)q["add_friend_message"] ?? string.Empty, DataReference = a.UserId });
				}
				return Reply(name, Ok, new { friend = new Dictionary<string, string> { { "userid", o.UserId }, { "nickname", o.Nickname } } });
			case "AcceptFriend":
				// user_id is the one who asked: accepted, both sides are friends; declined, the request is gone.
				Friend asked = o != null ? o.Friends.FirstOrDefault(f => f.Id == a.Id) : null;
				if (asked == null)
					return Reply(name, Error);
				if (((int?)q["accepted"] ?? 0) == 1)
				{
					asked.Confirmed = 1;
					a.Friends.RemoveAll(f => f.Id == o.Id);
					a.Friends.Add(new Friend { Id = o.Id, Confirmed = 1 });
				}
				else
					o.Friends.Remove(asked);
				return Reply(name, Ok);
			case "DeleteFriend":
				if (o == null)
					return Reply(name, Error);
				a.Friends.RemoveAll(f => f.Id == o.Id);
				o.Friends.RemoveAll(f => f.Id == a.Id);
				return Reply(name, Ok);
			case "SetVisible":
				a.Visible = (int?)q["visible"] ?? 0;
				return Reply(name, Ok);
			case "SetAcceptRequest":
				a.Requests = (int?)q["accept_req"] ?? 0;
				return Reply(name, Ok);
			case "AllowDuels":
				a.AllowDuels = (int?)q["allow_duels"] ?? 0;
				return Reply(name, Ok);
			case "SendReward":
				// One gift a day to each confirmed friend named; it waits in the friend's inbox.
				foreach (string id in userid.Split(','))
				{
					Account to = ByUserId(id);
					Friend f = to != null ? a.Friends.FirstOrDefault(x => x.Id == to.Id && x.Confirmed == 1) : null;
					if (f == null || Now - f.GiftTime < 86400)
						continue;
					f.GiftTime = Now;
					Send(to, new Message { Sender = a.Id, SenderNickname = a.Nickname, Type = 2, Link = "friend_reward", Title = "_ui_open_present_friend_title",
						DataReference = a.UserId });
				}
				return Reply(name, Ok);
			case "GetList":
			case "FacebookFriends":
				// No account here has a Facebook id, so the Facebook list is the friends list.
				return Reply(name, Ok, new { friend_list = a.Friends.Select(f => Accounts.TryGetValue(f.Id, out Account x) ? new
				{
					userid = x.UserId, nickname = x.Nickname, online = Now - x.LastSeen < 300 ? 1 : 0, elo = x.Elo, confirmed = f.Confirmed,
					allow_duels = x.AllowDuels, can_reward = Now - f.GiftTime < 86400 ? 0 : 1, accepts_requests = x.Requests,
					reward_time = Math.Max(0, 86400 - (Now - f.GiftTime))
				} : null).Where(x => x != null).ToList() });
			}
			return Reply(name, Error);
		}

		// "data" and "locales" go as plain text, "datagz" as base64 of its gzip.
		JObject Download(string name, string asset)
		{
			string path = asset == "locales" ? Locales : asset == "data" || asset == "datagz" ? StaticData : null;
			if (path == null || !File.Exists(path))
				return Reply(name, Error);
			string data = File.ReadAllText(path);
			if (asset == "datagz")
			{
				MemoryStream m = new MemoryStream();
				using (GZipStream gz = new GZipStream(m, CompressionMode.Compress))
				{
					byte[] b = Encoding.UTF8.GetBytes(data);
					gz.Write(b, 0, b.Length);
				}
				data = Convert.ToBase64String(m.ToArray());
			}
			return Reply(name, Ok, new { asset = asset, data = data, version = asset == "locales" ? LocalesVersion : DataVersion });
		}

		static JObject Reply(string call, int code, object fields = null)
		{
			JObject r = fields == null ? new JObject() : JObject.FromObject(fields);
			r["code"] = code;
			r["call"] = call;
			r["expires"] = 0;
			r["operation_num"] = 0;
			return r;
		}
	}
}
