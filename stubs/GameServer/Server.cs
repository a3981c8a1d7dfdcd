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
		// The ids of the clothes it wears and of the decoration equipped in its house.
		public List<int> Dress = new List<int>(), Deco = new List<int>();
	}

	public class Chest
	{
		public int Id, Level, State, EndOpenTime, TimeForOpen, NumVictories, PurchaseTime, StartOpenTime, ChestCicleId, Type;
	}

	public class Account
	{
		public int Id, Money, HMoney, Elo, MaxElo, TubiHouse;
		public string DeviceId, Nickname, UserId;
		public bool Banned;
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
		// The account whose house it visits last, and those whose gift it has opened.
		public int Visiting;
		public List<int> Gifts = new List<int>();
	}

	public class Server : IDisposable
	{
		// Result codes as the game reads them (TubiEnums.ServerExitCode); Error is none of them, so the
		// game takes it as a failed call.
		public const int Ok = 0, AccountNoFound = 500, SessionInexistent = 506, NoSoftEnough = 516, NoHardEnough = 517,
			AccountBanned = 700, VersionIncorrect = 800, InMaintenance = 999, Error = -1;
		// Itemtype numbers used here.
		const int FOOD = 0, MATERIAL = 1, DECO = 2, DRESS = 3, SOFT = 4, HARD = 5, CHEST = 6, VIDEOADCHEST = 7, TUBISLOT = 8, VIDEOADGIFT = 9;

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
			case 40:
				return (string)q["operation"] == "GetChest" ? Gift(name, a) : Visit(name, a, (int?)q["price"] ?? 0);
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
				a = new Account { Id = id, Money = StartSoft, HMoney = StartHard, Nickname = string.Empty, UserId = "u" + id };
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
				elo = a.Elo, max_elo = a.MaxElo, jsonCloudSave = save, isnew = isnew, newMessages = 0, userid = a.UserId, keepaneye = 0,
				season = new { id = Season, start_time = SeasonEnd - 30 * 86400, end_time = SeasonEnd, name_key = "_ui_season_name", finished = 0, season_num = Season },
				season_loot = 0, season_chesttype = 0, last_elo_season = 0, visible = 1, allow_duels = 1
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
			int amount = I("amount"), item = I("itemid"), type, code;
			int.TryParse((string)x["type"], out type); // HardCurrency (14) names its use in `type`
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
				else if (type == DECO || type == DRESS)
					Add(a, type, item, amount);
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
			case 15:
				Character p = a.Characters.FirstOrDefault(ch => ch.Id == I("characterid"));
				if (p == null)
					return Error;
				List<int> worn = type == DECO ? p.Deco : p.Dress;
				worn.Remove(I("unequipitem"));
				if (I("equipitem") > 0 && !worn.Contains(I("equipitem")))
					worn.Add(I("equipitem"));
				return Ok;
			case 10:
			case 23:
			case 39:
				return Ok;
			}
			return Error;
		}

		// A visit, paid with the travel price, goes to the next other account with a pet (after the one visited
		// last): its first pet, what it wears and its equipped decoration; its gift waits until this visitor opens it.
		JObject Visit(string name, Account a, int price)
		{
			List<Account> hosts = Accounts.Values.Where(x => x.Id != a.Id && x.Characters.Count > 0).OrderBy(x => x.Id).ToList();
			if (hosts.Count == 0)
				return Reply(name, Error);
			Account host = hosts.FirstOrDefault(x => x.Id > a.Visiting) ?? hosts[0];
			int code = Charge(a, price, 0);
			if (code != Ok)
				return Reply(name, code);
			a.Visiting = host.Id;
			Character pet = host.Characters[0];
			return Reply(name, Ok, new { player_name = host.Nickname, char_id = pet.Id, youtuber_id = pet.YoutuberId, level = pet.Level, stage = pet.Stage,
				has_chest = a.Gifts.Contains(host.Id) ? 0 : 1, dress_items = pet.Dress, deco_items = pet.Deco, money = a.Money });
		}

		// The visited house's gift: one unit of the material its owner holds most of, or else ten coins per level of its pet.
		JObject Gift(string name, Account a)
		{
			Account host;
			if (!Accounts.TryGetValue(a.Visiting, out host) || a.Gifts.Contains(host.Id))
				return Reply(name, Error);
			a.Gifts.Add(host.Id);
			KeyValuePair<(int type, int id), int> most = host.Items.Where(p => p.Key.type == MATERIAL).OrderByDescending(p => p.Value).FirstOrDefault();
			if (most.Value > 0)
			{
				Add(a, MATERIAL, most.Key.id, 1);
				return Reply(name, Ok, new { is_soft = 0, amount = 1, mat_tier = 0, material = most.Key.id });
			}
			int coins = 10 * host.Characters[0].Level;
			a.Money += coins;
			return Reply(name, Ok, new { is_soft = 1, amount = coins, mat_tier = 0, material = 0 });
		}

		object Sync(Account a, int sync)
		{
			Func<int, object> inv = t => a.Items.Where(p => p.Key.type == t).Select(p => new { id = p.Key.id, item_id = p.Key.id, amount = p.Value }).ToList();
			return new
			{
				sync = sync,
				account = new { id = a.Id, mail = string.Empty, lastlogin = 0, nickname = a.Nickname, facebookid = string.Empty, googleid = string.Empty,
					gamecenterid = string.Empty, hmoney = a.HMoney, money = a.Money, deviceid = a.DeviceId, elo = a.Elo, num_victories = 0, tutorial_step = 0,
					tutorial_cards = 0, isnew = 0, operation_num = 0, tubi_house = a.TubiHouse, userid = a.UserId, keepaneye = 0, requests = 0, visible = 1,
					allow_duels = 1, max_elo = a.MaxElo },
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
