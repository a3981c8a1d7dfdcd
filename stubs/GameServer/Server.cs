// Stand-in for the game's own server (not rebuilt here): listens on 127.0.0.1, keeps accounts, sessions,
// pets and what they own in memory, and answers every POST to a path ending in .php (the body's `acc`
// picks the request kind) with JSON computed from the request and that state, plus a Date header.
// It also stands in for the two outside hosts the game's WWW requests name (PETGAME_WWW): the promo
// server (banner_server.php and the banners' images, from the promo list the host gives) and the
// report server (levelupload.php: each form received is kept).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public class Character
	{
		public int Id, YoutuberId, House, Level = 1, Stage = 1, Xp, Happiness, Hunger, Hygiene, Bladder, Fatigue, Sleeping, Wellness, Likes;
		// The ids of the clothes it wears and of the decoration equipped in its house, and of those bought for it.
		public List<int> Dress = new List<int>(), Deco = new List<int>(), DressBought = new List<int>(), DecoBought = new List<int>();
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

	public partial class Account
	{
		public int Id, Money, HMoney, Elo, MaxElo, TubiHouse, Visible = 1, Requests = 1, AllowDuels = 1, Victories, Matches;
		public long LastLogin;
		// The Facebook and Google ids signed in with it (bound at login); its last cloud save (UploadSaveData).
		public string DeviceId, Nickname, UserId, FacebookId, GoogleId, Save;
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
		// A season-end chest (chest type) reported at the next log-in until it is opened, and the season's elo.
		public int SeasonChest, LastEloSeason;
		// The day's offer as GetOffer answers it (slot<n>_card_id / _material_id, _soft, _hard, _amount, _comprada).
		public JObject Offer;
		// The player's settings (UserSettings: param -> value).
		public Dictionary<string, string> Settings = new Dictionary<string, string>();
		// The account whose house it visits last, and those whose gift it has opened.
		public int Visiting;
		public List<int> Gifts = new List<int>();
		// The pets it follows, and the day (days since 1970) it last liked each pet.
		public List<int> Following = new List<int>();
		public Dictionary<int, long> Liked = new Dictionary<int, long>();
		// Whether the house visited last shows a gift not opened yet.
		public bool GiftShown;
	}

	public class Promo
	{
		public int Id;
		public string Title = string.Empty, Description = string.Empty, Url = string.Empty;
		public bool Image = true;
	}

	public partial class Server : IDisposable
	{
		// Result codes as the game reads them (TubiEnums.ServerExitCode); Error is none of them, so the
		// game takes it as a failed call.
		public const int Ok = 0, AccountNoFound = 500, SessionInexistent = 506, ChestBadState = 511, ChestTooSoon = 512, NoSoftEnough = 516, NoHardEnough = 517, ChestNotFound = 519, OfferNotFound = 519, AccountMerge = 524,
			AccountBanned = 700, VersionIncorrect = 800, InMaintenance = 999, Error = -1;
		// Itemtype numbers used here.
		const int FOOD = 0, MATERIAL = 1, DECO = 2, DRESS = 3, SOFT = 4, HARD = 5, CHEST = 6, VIDEOADCHEST = 7, TUBISLOT = 8, VIDEOADGIFT = 9;

		public bool Maintenance;
		public string MaintenanceMessage;
		public int AppVersion, MinAppVersion, DataVersion, LocalesVersion;
		public int StartSoft = 500, StartHard = 20;
		public int Season = 1;
		public long SeasonEnd = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 30 * 86400;
		// Seconds the server's clock runs ahead of the real one (the host lets time pass); the Date header follows it.
		public long TimeShift;
		public string CloudSave;
		public string StaticData = Resource("", "datos_est"), Locales = Resource("locales", "locales");
		public readonly Dictionary<int, Account> Accounts = new Dictionary<int, Account>();
		// The promo server's banners, offered in order (none: no banner); the report forms received (field -> text).
		public readonly List<Promo> Promos = new List<Promo>();
		public readonly List<Dictionary<string, string>> Reports = new List<Dictionary<string, string>>();
		// A file the accounts are read from at Start and written to at Stop, so they outlive a run (the
		// example keeps it in the data folder); null keeps them in memory only.
		public string StateFile;
		readonly Dictionary<string, Account> sessions = new Dictionary<string, Account>();
		readonly HashSet<int> forgotten = new HashSet<int>();
		int nextAccount = 1, nextChar = 1, nextGame = 1, nextChest = 1;
		readonly Random random = new Random();
		JObject data;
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
					foreach (Chest c in a.Chests)
						nextChest = Math.Max(nextChest, c.Id + 1);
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

		long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + TimeShift; } }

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
			byte[] b = null;
			if (path.EndsWith("/banner_server.php") || path.EndsWith("/levelupload.php") || path.StartsWith("/images/banners/"))
			{
				lock (this)
					b = Outside(path, c.Request, body);
				if (b == null)
					c.Response.StatusCode = 404;
			}
			else if (path.EndsWith(".php"))
				lock (this)
					text = Handle(Path.GetFileNameWithoutExtension(path), body).ToString(Formatting.None);
			else if (path == "/long" || path == "/post")
				lock (this)
					text = Channel(path, body);
			else
				c.Response.StatusCode = 404;
			c.Response.Headers["Date"] = DateTime.UtcNow.AddSeconds(TimeShift).ToString("R");
			c.Response.ContentType = "application/json";
			b = b ?? Encoding.UTF8.GetBytes(text);
			c.Response.ContentLength64 = b.Length;
			c.Response.OutputStream.Write(b, 0, b.Length);
			c.Response.Close();
		}

		// The promo and report servers' answers; null where there is nothing (404).
		byte[] Outside(string path, HttpListenerRequest req, string body)
		{
			if (path.EndsWith("/levelupload.php"))
			{
				System.Text.RegularExpressions.Match m = Regex.Match(req.ContentType ?? string.Empty, "boundary=\"?([^\";]+)\"?");
				Dictionary<string, string> form = new Dictionary<string, string>();
				foreach (string part in m.Success ? body.Split(new[] { "--" + m.Groups[1].Value }, StringSplitOptions.None) : new string[0])
				{
					int end = part.IndexOf("\r\n\r\n");
					System.Text.RegularExpressions.Match n = Regex.Match(part, "name=\"?([^\";\r\n]+)\"?");
					if (end >= 0 && n.Success)
						form[n.Groups[1].Value] = part.Substring(end + 4).TrimEnd('\r', '\n');
				}
				Reports.Add(form);
				Console.WriteLine("[server] levelupload: " + (form.ContainsKey("description") ? form["description"] : string.Empty));
				return Encoding.UTF8.GetBytes("ok");
			}
			if (path.StartsWith("/images/banners/"))
				return Promos.Any(p => "banner" + p.Id + ".png" == Path.GetFileName(path)) ? new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A } : null;
			HashSet<string> seen = new HashSet<string>((req.QueryString["seen"] ?? string.Empty).Split(','));
			Promo promo = Promos.FirstOrDefault(p => !seen.Contains(p.Id.ToString()));
			JObject r = promo == null ? new JObject { ["codigo"] = "0" } : JObject.FromObject(new { codigo = "1", id_banner = promo.Id.ToString(), titulo = promo.Title,
				descripcion = promo.Description, has_image = promo.Image ? "1" : "0", url = promo.Url });
			return Encoding.UTF8.GetBytes(r.ToString(Formatting.None));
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
				// As the game's first pet gives them, the decks hold the default cards and the pet's own.
				for (int i = 0; i < 3; i++)
					if (a.Decks[i].Count == 0)
						a.Decks[i] = DefaultDeck(c.YoutuberId);
				return Reply(name, Ok, new { serverTime = Now, youtuber_id = c.YoutuberId, char_id = c.Id, house = c.House });
			case 12:
				int type = (int?)q["type"] ?? 0;
				code = Apply(a, q);
				JObject r = Reply(name, code, new { money = a.Money, hmoney = a.HMoney, itemid = type == VIDEOADGIFT ? gift.item : (int?)q["itemid"] ?? 0, index = 0,
					amount = type == VIDEOADGIFT ? gift.amount : (int?)q["amount"] ?? 0, type = type == VIDEOADGIFT ? gift.type : type });
				if ((type == CHEST || type == VIDEOADCHEST) && code == Ok)
				{
					// A store chest is the inappstore_items row's chest type; a video chest is VideoAdFree (9).
					int chest = type == CHEST ? Row("inappstore_items", (int?)q["itemid"] ?? 0).Value<int?>("chest_type") ?? 0 : 9;
					r["loot"] = Loot(a, chest);
					r["chesttype"] = chest;
					r["money"] = a.Money;
					r["hmoney"] = a.HMoney;
				}
				return r;
			case 14:
				code = Apply(a, q);
				return Reply(name, code, new { money = a.Money, hmoney = a.HMoney, index = (int?)q["index"] ?? 0, amount = (int?)q["amount"] ?? 0,
					material = (int?)q["material"] ?? 0, itemid = (int?)q["deco_item_id"] ?? 0 });
			case 16:
				Apply(a, q);
				return Reply(name, Ok, new { ok = 1, account_cards = AccountCards(a), deck1 = a.Decks[0], deck2 = a.Decks[1], deck3 = a.Decks[2] });
			case 17:
				// A match at this server's loopback address and port, played on its duel channel (Duel.cs).
				return StartDuel(name, a, q);
			case 41:
				return DuelFriend(name, a, q);
			case 26:
				// A slot chest locked or opening is unlocked for the hard currency asked: ready to open.
				Chest bought = a.Chests.FirstOrDefault(x => x.Id == ((int?)q["chestid"] ?? 0));
				code = bought == null ? ChestNotFound : bought.Type <= 2 || bought.State < 2 || bought.State > 3 ? ChestBadState : Charge(a, 0, (int?)q["hmoney"] ?? 0);
				if (code == Ok)
					bought.State = 4;
				return Reply(name, code, new { chestid = (int?)q["chestid"] ?? 0, totalhmoney = a.HMoney, money = a.Money, hmoney = a.HMoney });
			case 18:
				return OpenChest(name, a, q);
			case 32:
				return Download(name, (string)q["asset"]);
			case 35:
				// A locked slot chest starts its timer (chest_items.time), one at a time.
				Chest start = a.Chests.FirstOrDefault(x => x.Id == ((int?)q["chestid"] ?? 0));
				code = start == null ? ChestNotFound : start.Type <= 2 || start.State != 2 || a.Chests.Any(x => x.Type > 2 && x.State == 3) ? ChestBadState : Ok;
				if (code == Ok)
				{
					start.State = 3;
					start.StartOpenTime = (int)Now;
					start.EndOpenTime = (int)Now + (Row("chest_items", start.Type).Value<int?>("time") ?? 0);
				}
				return Reply(name, code, new { chest_id = (int?)q["chestid"] ?? 0 });
			case 36:
				return Reply(name, Ok, DayOffer(a));
			case 37:
				return BuyOffer(name, a, q);
			case 29:
				return Ranking(name, a, (int?)q["tier"] ?? 0, (int?)q["amount"] ?? 0);
			case 30:
				return Profile(name, a, q);
			case 5:
			case 6:
			case 7:
				return Social(name, a, acc);
			case 8:
			case 9:
				return Follow(name, a, acc, (int?)q["characterid"] ?? 0);
			case 34:
				return Notification(name, a, q);
			case 38:
				return Friends(name, a, q);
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
			string fb = (string)q["facebookid"] ?? string.Empty, gid = (string)q["googleid"] ?? string.Empty;
			if (app < MinAppVersion)
				return Reply(name, VersionIncorrect);
			if (id > 0 && forgotten.Contains(id))
				return Reply(name, AccountNoFound);
			// The account a signed-in id belongs to: a device without an account gets it back with its cloud save; an
			// account other than the device's is a conflict until the player picks one (resolveconflictid).
			Account owner = Accounts.Values.FirstOrDefault(x => (fb != string.Empty && x.FacebookId == fb) || (gid != string.Empty && x.GoogleId == gid));
			bool restore = id == 0 && owner != null;
			if (restore)
				id = owner.Id;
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
				a = new Account { Id = id, Money = StartSoft, HMoney = StartHard, Nickname = string.Empty, UserId = id.ToString("D8"), Requests = 0 };
				Accounts[id] = a;
				// Every account has the free chest (ready now, then on its timer) and the match chest (six victories).
				a.Chests.Add(new Chest { Id = nextChest++, Type = 1, State = 1, EndOpenTime = (int)Now, Level = 1 });
				a.Chests.Add(new Chest { Id = nextChest++, Type = 2, State = 2, Level = 1 });
			}
			if (owner != null && owner != a)
			{
				int resolve = (int?)q["resolveconflictid"] ?? 0;
				if (resolve == owner.Id)
				{
					a = owner;
					restore = true;
				}
				else if (resolve != a.Id)
					return Reply(name, AccountMerge, new { local_account = Summary(a), other_account = Summary(owner) });
			}
			if (a.Banned)
				return Reply(name, AccountBanned);
			foreach (Account x in Accounts.Values)
			{
				if (fb != string.Empty && x.FacebookId == fb)
					x.FacebookId = null;
				if (gid != string.Empty && x.GoogleId == gid)
					x.GoogleId = null;
			}
			if (fb != string.Empty)
				a.FacebookId = fb;
			if (gid != string.Empty)
				a.GoogleId = gid;
			a.DeviceId = dev;
			a.LastLogin = Now;
			if (!string.IsNullOrEmpty(nick))
				a.Nickname = nick;
			Learn(a, q);
			string ses = Guid.NewGuid().ToString("N"), save = restore && a.Save != null ? a.Save : CloudSave;
			sessions[ses] = a;
			CloudSave = null;
			return Reply(name, Ok, new
			{
				status = "ok", sesid = ses, accountid = a.Id, nickname = a.Nickname, appVersion = AppVersion > 0 ? AppVersion : app,
				dataVersion = DataVersion, localesVersion = LocalesVersion, serverTime = Now, init_soft = a.Money, init_hard = a.HMoney,
				elo = a.Elo, max_elo = a.MaxElo, jsonCloudSave = save, isnew = isnew, newMessages = a.Inbox.Count(m => m.Status == 0), userid = a.UserId, keepaneye = 0,
				season = new { id = Season, start_time = SeasonEnd - 30 * 86400, end_time = SeasonEnd, name_key = "_ui_season_name", finished = 0, season_num = Season },
				season_loot = a.SeasonChest > 0 ? 1 : 0, season_chesttype = a.SeasonChest, last_elo_season = a.LastEloSeason, visible = a.Visible, allow_duels = a.AllowDuels
			});
		}

		static object Summary(Account a)
		{
			return new { id = a.Id, elo = a.Elo, num_victories = a.Victories, lastlogin = DateTimeOffset.FromUnixTimeSeconds(a.LastLogin).UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ"),
				money = a.Money, hmoney = a.HMoney, nickname = a.Nickname };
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

		// The video gift last drawn, as the reply names it.
		(int type, int item, int amount) gift;

		// videoad_rewards as the friends' gift is drawn.
		int VideoGift(Account a)
		{
			var pick = Draw(a, "videoad_rewards");
			gift = pick.type == FOOD ? (FOOD, pick.value, 1) : (pick.type, 0, pick.value);
			return pick.rate == 0 ? Error : Ok;
		}

		// A gift table (videoad_rewards, friends_rewards): the row of the highest level the account's best pet reached; one
		// of its soft, hard and food amounts drawn by their rates and credited (food_n is a food item, one unit). Rate 0: none.
		(int type, int value, int rate) Draw(Account a, string table)
		{
			int level = Best(a) != null ? Best(a).Level : 1;
			JObject row = Table(table).Where(x => (int)x["level"] <= level).OrderBy(x => (int)x["level"]).LastOrDefault();
			var options = new List<(int type, int value, int rate)>();
			for (int i = 1; row != null && i <= 3; i++)
				foreach (var (t, k) in new[] { (SOFT, "soft_"), (HARD, "hard_"), (FOOD, "food_") })
					options.Add((t, (int?)row[k + i] ?? 0, (int?)row[k + i + "_rate"] ?? 0));
			int roll = random.Next(Math.Max(1, options.Sum(o => o.rate)));
			var pick = options.FirstOrDefault(o => o.rate > 0 && (roll -= o.rate) < 0);
			if (pick.type == SOFT)
				a.Money += pick.value;
			else if (pick.type == HARD)
				a.HMoney += pick.value;
			else if (pick.rate > 0)
				Add(a, FOOD, pick.value, 1);
			return pick;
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
				{
					Add(a, type, item, amount);
					Character buyer = a.Characters.FirstOrDefault(ch => ch.Id == I("character_id"));
					if (buyer != null)
						(type == DECO ? buyer.DecoBought : buyer.DressBought).Add(item);
				}
				else if (type == TUBISLOT)
					a.TubiHouse = Math.Max(a.TubiHouse + 1, I("house"));
				else if (type == VIDEOADGIFT)
					return VideoGift(a);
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
			case 16:
				for (int i = 0; i < 3; i++)
					a.Decks[i] = (x["deck" + (i + 1)] as JArray ?? new JArray()).Select(t => (int)t).ToList();
				return Ok;
			case 25:
				if ((code = Charge(a, I("money"), 0)) == Ok)
				{
					// The copies the level took: card_progress of the level before, for the card's quality.
					JObject progress = Table("card_progress").First(r => (int)r["level"] == I("level") - 1 && (string)r["quality"] == (string)Row("card_items", I("cardid"))["quality"]);
					a.Copies[I("cardid")] = Owned(a).GetValueOrDefault(I("cardid")) - (int)progress["amount"];
					a.Cards[I("cardid")] = I("level");
				}
				return code;
			case 28:
				Character c = a.Characters.FirstOrDefault(ch => ch.Id == I("characterid"));
				if (c != null)
				{
					foreach (JObject l in Table("level_rewards").Where(l => (int?)l["level"] > c.Level && (int?)l["level"] <= I("level")))
					{
						a.Money += (int?)l["scoin"] ?? 0;
						a.HMoney += (int?)l["hcoin"] ?? 0;
					}
					c.Level = I("level");
					c.Xp = I("xp");
					c.Stage = c.Level < Balance("gb_evolve_2", 0) ? 2 : c.Level < Balance("gb_evolve_3", 0) ? 3 : c.Level < Balance("gb_evolve_4", 0) ? 4 : 5;
				}
				return Ok;
			case 42:
				a.Money += I("money");
				return Ok;
			case 34:
				return (int)Notification(null, a, x)["code"];
			case 38:
				return (int)Friends(null, a, x)["code"];
			case 39:
				a.Settings[(string)x["param"] ?? string.Empty] = (string)x["value"];
				return Ok;
			case 23:
				a.Save = (string)x["savegame"] + new string('A', I("a_count")) + new string('=', I("eq_count"));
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
				// A like: once a day for each pet, up to the day's like cap, counted on the pet liked.
				Character liked = Accounts.Values.SelectMany(o => o.Characters).FirstOrDefault(ch => ch.Id == I("characterid"));
				long day = Now / 86400;
				if (liked == null || a.Liked.GetValueOrDefault(liked.Id) == day || a.Liked.Values.Count(d => d == day) >= Balance("gb_socialranking_like_day", 5))
					return Error;
				a.Liked[liked.Id] = day;
				liked.Likes++;
				return Ok;
			}
			return Error;
		}

		// A row of a static table (datos_est, as the game downloads it) by id, or an empty one.
		JObject Row(string table, int id)
		{
			return Table(table).FirstOrDefault(r => (int?)r["id"] == id) ?? new JObject();
		}

		// A table of the static data (rows as JSON objects); empty where there is none.
		List<JObject> Table(string table)
		{
			if (data == null)
				data = JObject.Parse(File.ReadAllText(StaticData));
			return (data[table] as JArray ?? new JArray()).OfType<JObject>().ToList();
		}

		int Around(int average, int deviation) { return Math.Max(0, average + random.Next(-deviation, deviation + 1)); }

		// A card of the quality for the account's pets (level and, for a pet's own card, that pet), or none (0).
		int Card(Account a, string quality)
		{
			int level = a.Characters.Select(c => c.Level).DefaultIfEmpty(1).Max();
			List<JObject> cards = Table("card_items").Where(c => (string)c["quality"] == quality && ((int?)c["level"] ?? 0) <= level
				&& (((int?)c["tubi"] ?? 0) == 0 || a.Characters.Any(p => p.YoutuberId == (int)c["tubi"] && p.Level >= ((int?)c["level"] ?? 0)))).ToList();
			return cards.Count == 0 ? 0 : (int)cards[random.Next(cards.Count)]["id"];
		}

		// A material of the quality that chests give, or none (0).
		int Material(string quality)
		{
			List<JObject> mats = Table("material_items").Where(m => (string)m["quality"] == quality && (int?)m["chest"] == 1).ToList();
			return mats.Count == 0 ? 0 : (int)mats[random.Next(mats.Count)]["id"];
		}

		// Rolls a chest's loot from its chest_loot row (the band of the account's highest pet level) and credits it.
		JObject Loot(Account a, int type)
		{
			int level = a.Characters.Select(c => c.Level).DefaultIfEmpty(1).Max();
			List<JObject> rows = Table("chest_loot").Where(r => (int?)r["chest_type"] == type).OrderBy(r => (int?)r["level"] ?? 0).ToList();
			JObject row = rows.FirstOrDefault(r => level <= ((int?)r["level"] ?? 0)) ?? rows.LastOrDefault() ?? new JObject();
			Func<string, int> I = k => (int?)row[k] ?? 0;
			int soft = Around(I("soft_average"), I("soft_desviacion"));
			int hard = random.Next(100) < I("hard_rate") ? Around(I("hard_average"), I("hard_desviacion")) : 0;
			Dictionary<int, int> mats = new Dictionary<int, int>(), cards = new Dictionary<int, int>();
			foreach (var (rate, quality) in new[] { ("mat_rate", "common"), ("mat2_rate", "rare"), ("mat3_rate", "epic") })
			{
				int m = random.Next(100) < I(rate) ? Material(quality) : 0;
				if (m > 0)
					mats[m] = mats.GetValueOrDefault(m) + Math.Max(1, Around(I("mat_average"), I("mat_desviacion")));
			}
			List<string> qualities = Enumerable.Repeat("rare", I("rare_guaran")).Concat(Enumerable.Repeat("epic", I("epic_guaran")))
				.Concat(Enumerable.Repeat("legendary", I("legenda_guaran"))).ToList();
			int rates = I("common_rate") + I("rare_rate") + I("epic_rate") + I("legend_rate");
			while (qualities.Count < I("total_cards"))
			{
				int dice = random.Next(Math.Max(1, rates));
				qualities.Add(dice < I("common_rate") || rates == 0 ? "common" : dice < I("common_rate") + I("rare_rate") ? "rare"
					: dice < I("common_rate") + I("rare_rate") + I("epic_rate") ? "epic" : "legendary");
			}
			foreach (string quality in qualities)
			{
				int card = Card(a, quality);
				if (card == 0)
					card = Card(a, "common");
				if (card > 0)
					cards[card] = cards.GetValueOrDefault(card) + 1;
			}
			a.Money += soft;
			a.HMoney += hard;
			foreach (var m in mats)
				Add(a, MATERIAL, m.Key, m.Value);
			foreach (var c in cards)
				GiveCards(a, c.Key, c.Value);
			return JObject.FromObject(new { soft_amount = soft, hard_amount = hard,
				materials = mats.Select(m => new { material = m.Key, material_amount = m.Value }),
				cardsloot = cards.Select(c => new { card = c.Key, card_amount = c.Value }) });
		}

		// OpenChest: the season-end chest (seasson 1), the free chest past its time, the match chest at six victories
		// past its time, or a slot chest bought or past its opening time (then gone).
		JObject OpenChest(string name, Account a, JObject q)
		{
			int type;
			Chest c = a.Chests.FirstOrDefault(x => x.Id == ((int?)q["chestid"] ?? 0));
			if ((int?)q["seasson"] == 1)
			{
				if ((type = a.SeasonChest) == 0)
					return Reply(name, ChestBadState);
				a.SeasonChest = 0;
			}
			else if (c == null)
				return Reply(name, ChestNotFound);
			else if (c.Type <= 2 ? c.EndOpenTime > Now || (c.Type == 2 && c.NumVictories < 6) : c.State != 4 && (c.State != 3 || c.EndOpenTime > Now))
				return Reply(name, ChestTooSoon);
			else
			{
				type = c.Type;
				if (c.Type > 2)
					a.Chests.Remove(c);
				else
				{
					c.State = 1;
					c.NumVictories = 0;
					c.EndOpenTime = (int)Now + (Row("chest_items", c.Type).Value<int?>("time") ?? 0);
				}
			}
			JObject r = Loot(a, type);
			r["chesttype"] = type;
			return Reply(name, Ok, r);
		}

		// The day's offer: the daily_offer_cycle row of the day, a card of each card slot's quality and a material of
		// each material slot's quality, until midnight; a new day draws a new one.
		JObject DayOffer(Account a)
		{
			long end = (Now / 86400 + 1) * 86400;
			if (a.Offer != null && (long)a.Offer["date"] == end)
				return a.Offer;
			List<JObject> cycle = Table("daily_offer_cycle").ToList();
			JObject day = cycle.Count == 0 ? new JObject() : cycle[(int)(Now / 86400 % cycle.Count)];
			a.Offer = new JObject { ["account_id"] = a.Id, ["date"] = end };
			for (int i = 1; i <= 6; i++)
			{
				string s = "slot" + i, quality = (string)day[s + "_quality"] ?? "common";
				a.Offer[s + (i <= 3 ? "_card_id" : "_material_id")] = i <= 3 ? Card(a, quality) : Material(quality);
				foreach (string k in new[] { "_soft", "_hard", "_amount" })
					a.Offer[s + k] = (int?)day[s + k] ?? 0;
				a.Offer[s + "_comprada"] = 0;
			}
			return a.Offer;
		}

		// BuyOffer: a slot of the day's offer not yet bought, at the offer's price; its material is added to the account's.
		JObject BuyOffer(string name, Account a, JObject q)
		{
			int slot = (int?)q["slot"] ?? 0;
			string s = "slot" + slot;
			JObject o = a.Offer;
			if (o == null || slot < 1 || slot > 6 || (long)o["date"] <= Now || (int)o[s + "_comprada"] == 1)
				return Reply(name, OfferNotFound, new { slot = slot, money = a.Money, hmoney = a.HMoney });
			int code = Charge(a, (int)o[s + "_soft"], (int)o[s + "_hard"]);
			int card = slot <= 3 ? (int)o[s + "_card_id"] : 0, material = slot > 3 ? (int)o[s + "_material_id"] : 0;
			if (code == Ok)
			{
				o[s + "_comprada"] = 1;
				if (material > 0)
					Add(a, MATERIAL, material, (int)o[s + "_amount"]);
				else if (card > 0)
					GiveCards(a, card, (int)o[s + "_amount"]);
			}
			// The game sets a material to the amount answered (the account's total) and adds a card's.
			int amount = material > 0 && code == Ok ? a.Items[(MATERIAL, material)] : (int)o[s + "_amount"];
			return Reply(name, code, new { soft_amount = (int)o[s + "_soft"], hard_amount = (int)o[s + "_hard"], item_amount = amount,
				material_id = material, card_id = card, money = a.Money, hmoney = a.HMoney, slot = slot });
		}

		// A visit, paid with the travel price, goes to the next other account with a pet (after the one visited
		// last): its first pet, what it wears and its equipped decoration; a gift (gb_travel_reward_chance in 100)
		// waits unless this visitor has opened that house's.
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
			a.GiftShown = !a.Gifts.Contains(host.Id) && random.Next(100) < Balance("gb_travel_reward_chance", 0);
			Character pet = host.Characters[0];
			return Reply(name, Ok, new { player_name = host.Nickname, char_id = pet.Id, youtuber_id = pet.YoutuberId, level = pet.Level, stage = pet.Stage,
				has_chest = a.GiftShown ? 1 : 0, dress_items = pet.Dress, deco_items = pet.Deco, money = a.Money });
		}

		// The visited house's gift: the travel_reward row of the highest level the visitor's best pet reached; one
		// of its soft amounts or materials (mat_0n: that many of a material of tier n) drawn by their rates.
		JObject Gift(string name, Account a)
		{
			if (!a.GiftShown)
				return Reply(name, Error);
			a.GiftShown = false;
			a.Gifts.Add(a.Visiting);
			int level = Best(a).Level;
			JObject row = Table("travel_reward").Where(x => (int)x["level"] <= level).OrderBy(x => (int)x["level"]).LastOrDefault() ?? new JObject();
			var options = new List<(int tier, string key)>();
			for (int i = 1; i <= 5; i++)
				options.Add((0, "soft_" + i));
			for (int i = 1; i <= 3; i++)
				options.Add((i, "mat_0" + i));
			int roll = random.Next(Math.Max(1, options.Sum(o => (int?)row[o.key + "_rate"] ?? 0)));
			var pick = options.FirstOrDefault(o => (int?)row[o.key + "_rate"] > 0 && (roll -= (int)row[o.key + "_rate"]) < 0);
			if (pick.key == null)
				return Reply(name, Error);
			int amount = (int)row[pick.key], material = pick.tier > 0 ? Material(new[] { "common", "rare", "epic" }[pick.tier - 1]) : 0;
			if (pick.tier == 0)
				a.Money += amount;
			else
				Add(a, MATERIAL, material, amount);
			return Reply(name, Ok, new { is_soft = pick.tier == 0 ? 1 : 0, amount = amount, mat_tier = pick.tier, material = material });
		}

		// A pet's clothes or decoration as the game keeps them (item id -> equipped): the defaults every pet is given,
		// worn unless it wears another of their family, what it wears and what was bought for it.
		Dictionary<int, int> Kept(List<int> worn, List<int> bought, IEnumerable<int> defaults, string table, Func<JObject, string> family)
		{
			HashSet<string> families = new HashSet<string>(worn.Select(i => family(Row(table, i))));
			Dictionary<int, int> kept = defaults.ToDictionary(i => i, i => families.Contains(family(Row(table, i))) ? 0 : 1);
			foreach (int i in bought.Concat(worn))
				kept[i] = worn.Contains(i) ? 1 : 0;
			return kept;
		}

		object Sync(Account a, int sync)
		{
			Func<int, object> inv = t => a.Items.Where(p => p.Key.type == t).Select(p => new { id = p.Key.id, item_id = p.Key.id, amount = p.Value }).ToList();
			return new
			{
				sync = sync,
				account = new { id = a.Id, mail = string.Empty, lastlogin = 0, nickname = a.Nickname, facebookid = string.Empty, googleid = string.Empty,
					gamecenterid = string.Empty, hmoney = a.HMoney, money = a.Money, deviceid = a.DeviceId, elo = a.Elo, num_victories = a.Victories, tutorial_step = 0,
					tutorial_cards = 0, isnew = 0, operation_num = 0, tubi_house = a.TubiHouse, userid = a.UserId, keepaneye = 0, requests = a.Requests, visible = a.Visible,
					allow_duels = a.AllowDuels, max_elo = a.MaxElo },
				food_inventory = inv(FOOD), materials_inventory = inv(MATERIAL), account_progress = new int[0], account_map = new int[0],
				account_cards = AccountCards(a), likes = a.Liked.Select((l, i) => new { id = i + 1, accountid = a.Id, characterid = l.Key,
					datetime = DateTimeOffset.FromUnixTimeSeconds(l.Value * 86400).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) }).ToList(),
				chests = a.Chests.Select(c => new { id = c.Id, level = c.Level, state = c.State, endopentime = c.EndOpenTime, timeforopen = c.TimeForOpen,
					numvictories = c.NumVictories, purchasetime = c.PurchaseTime, startopentime = c.StartOpenTime, chest_cicle_id = c.ChestCicleId, type = c.Type,
					loot = new { soft_amount = 0, hard_amount = 0, materials = new int[0], cardsloot = new int[0] } }).ToList(),
				deck_cards = new { deck1 = a.Decks[0], deck2 = a.Decks[1], deck3 = a.Decks[2] },
				allcharacters = a.Characters.Select(c => new
				{
					character = new { id = c.Id, xp = c.Xp, level = c.Level, stage = c.Stage, happiness = c.Happiness, hunger = c.Hunger, hygiene = c.Hygiene,
						bladder = c.Bladder, fatigue = c.Fatigue, sleeping = c.Sleeping, wellness = c.Wellness, youtubers_list_id = c.YoutuberId,
						accounts_id = a.Id, house = c.House },
					character_deco = Kept(c.Deco, c.DecoBought, Table("deco_items").Where(d => (int?)d["level_family"] == 1).Select(d => (int)d["id"]), "deco_items",
						d => (string)d["room_type"] + (string)d["deco_family"]).Select(p => new { item_id = p.Key, character_id = c.Id, equiped = p.Value, mat1 = 1, mat2 = 1, mat3 = 1 }).ToList(),
					character_dress = Kept(c.Dress, c.DressBought, new[] { "default_torso", "default_pants", "default_shoes" }.Select(k => (int)Row("youtuber_list", c.YoutuberId)[k]),
						"dress_items", d => (string)d["dress_family"]).Select(p => new { item_id = p.Key, character_id = c.Id, equiped = p.Value }).ToList()
				}).ToList()
			};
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

		// The social ranking's pets: trending (5) every other visible account's pets by likes; followers (6) the best pet of
		// each account following one of this account's pets; following (7) the pets this account follows.
		JObject Social(string name, Account a, int acc)
		{
			IEnumerable<(Account x, Character c)> pets = Accounts.Values.SelectMany(x => x.Characters.Select(c => (x, c)));
			if (acc == 5)
				pets = pets.Where(p => p.x != a && p.x.Visible == 1).OrderByDescending(p => p.c.Likes).ThenBy(p => p.c.Id);
			else if (acc == 6)
				pets = Accounts.Values.Where(x => x != a && x.Characters.Count > 0 && x.Following.Any(id => a.Characters.Any(c => c.Id == id))).Select(x => (x, Best(x)));
			else
				pets = pets.Where(p => a.Following.Contains(p.c.Id));
			return Reply(name, Ok, new { ranking = pets.Select(p => new
			{
				name = Row("youtuber_list", p.c.YoutuberId).Value<string>("name"), xp = p.c.Xp.ToString(), youtuber_id = p.c.YoutuberId, account_id = p.x.Id,
				account_name = p.x.Nickname, characters_id = p.c.Id, level = p.c.Level, stage = p.c.Stage, sex = Row("youtuber_list", p.c.YoutuberId).Value<int?>("sex") ?? 0,
				complexion = 0, likes = p.c.Likes, dress = p.c.Dress
			}).ToList() });
		}

		// StartFollow (8) and StopFollow (9) another account's pet.
		JObject Follow(string name, Account a, int acc, int pet)
		{
			if (!Accounts.Values.Any(x => x != a && x.Characters.Any(c => c.Id == pet)))
				return Reply(name, Error);
			a.Following.Remove(pet);
			if (acc == 8)
				a.Following.Add(pet);
			return Reply(name, Ok, new { ok = 1, characterid = pet });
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
				var pick = Draw(a, "friends_rewards");
				if (pick.rate == 0)
					return Reply(name, Error);
				return Reply(name, Ok, new { gift_type = m.Link, type = pick.type, itemid = pick.type == FOOD ? pick.value : 0,
					amount = pick.type == FOOD ? 1 : pick.value, money = a.Money, hmoney = a.HMoney });
			}
			// tier_reward names its tier; level_cap_reward gives the reward of the account's tier. Hard currency and a
			// common, rare, epic and legendary material (drawn as the duel's tier rewards are).
			int tier = m.Link == "tier_reward" ? int.Parse(m.DataReference) : Tier(a.Elo);
			JObject t = Table("tiers_rewards").FirstOrDefault(x => (int)x["tier"] == tier) ?? new JObject();
			Func<string, int> F = k => (int?)t[k] ?? 0;
			a.HMoney += F("ftr_hmoney");
			string[] mats = { "ftr_mat_c_q", "ftr_mat_r_q", "ftr_mat_e_q", "ftr_mat_l_q" }, qualities = { "common", "rare", "epic", "legendary" };
			for (int i = 0; i < mats.Length; i++)
			{
				int mat = F(mats[i]) > 0 ? Material(qualities[i]) : 0;
				if (mat > 0)
					Add(a, MATERIAL, mat, F(mats[i]));
			}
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
