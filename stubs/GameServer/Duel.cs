// Stand-in for the game server's card duels (not rebuilt here): the match StartDuel opens, the duel channel
// (POST /long and /post at this server's address, as WebSocketController sends them), friend challenges
// (DuelFriend) and card levels (UpdateCard). The opponent is plain: another account of this server (the
// friend challenged, or the nearest rating for a ranked match) or, when there is none, the bot; it plays the
// first card of its hand it can pay into its first free lane each turn. Cards fight lane against lane with
// their card_item_bylevel values; a pet's health is its youtuber_list base_health; gb_duel_* in game_balance
// give the elixir and the rounds.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public partial class Account
	{
		// Card id -> level (UpdateCard); a card not named is at level 1.
		public Dictionary<int, int> Cards = new Dictionary<int, int>();
		// Card id -> copies beyond the one that unlocked it, as the game counts them, for the cards handed out
		// (chests, offers) or upgraded; the default deck's and the pets' own cards are owned from the start, at 0.
		public Dictionary<int, int> Copies = new Dictionary<int, int>();
		// The chest_cycle row its next battle chest is taken from.
		public int ChestCycle = 1;
		// The other player's userid -> the last DuelFriend operation between them (0 challenge, 1 declined or
		// left, 2 accepted, 3 busy).
		public Dictionary<string, int> FriendDuels = new Dictionary<string, int>();
	}

	public partial class Server
	{
		class Side
		{
			public string Name;
			public int Pet, Stage, Elo, Health, MaxHealth, Elixir;
			public List<JObject> Deck = new List<JObject>(), Hand = new List<JObject>();
			public JObject[] Board = new JObject[3];
			public List<(JObject card, int lane)> Plays = new List<(JObject, int)>();
		}

		class Match
		{
			public string Id;
			public Account Player, Rival;
			public int DeckId, Turn, Difficulty = -1;
			public bool Bot, Searching, Started, Over;
			public string FriendId;
			public Side[] Sides;
			public readonly List<JObject> Out = new List<JObject>();
		}

		readonly Dictionary<string, Match> matches = new Dictionary<string, Match>();

		int Balance(string id, int otherwise)
		{
			return Table("game_balance").Where(r => (string)r["id"] == id).Select(r => (int?)r["value"]).FirstOrDefault() ?? otherwise;
		}

		// StartDuel: the deck asked for (the account's, as SetDecks left it), a friend's userid, or the bot (bot 1).
		JObject StartDuel(string name, Account a, JObject q)
		{
			string friend = (string)q["friend_id"];
			if (!string.IsNullOrEmpty(friend) && !Accounts.Values.Any(x => x.UserId == friend))
				return Reply(name, Error);
			Match m = new Match { Id = a.Id + "-" + nextGame++, Player = a, DeckId = (int?)q["deckid"] ?? 1, Bot = (int?)q["bot"] == 1, FriendId = friend };
			matches[m.Id] = m;
			return Reply(name, Ok, new { ok = 1, address = "127.0.0.1", port = Port, gameid = m.Id });
		}

		// DuelFriend: a challenge (op 0) to a known player who allows duels, and the answers to one.
		JObject DuelFriend(string name, Account a, JObject q)
		{
			string other = (string)q["user_id"] ?? string.Empty;
			Account b = Accounts.Values.FirstOrDefault(x => x.UserId == other);
			if (b == null || b == a)
				return Reply(name, Error);
			a.FriendDuels[other] = (int?)q["operation"] ?? 0;
			return Reply(name, Ok);
		}

		// The channel: /long answers what is waiting (a ready first matches), /post takes the player's moves.
		string Channel(string path, string body)
		{
			JObject q;
			try { q = JObject.Parse(body); } catch { q = new JObject(); }
			Match m;
			string acc = (string)q["acc"] ?? string.Empty;
			Console.WriteLine("[server] duel " + path + " " + acc);
			if (!matches.TryGetValue((string)q["idPartida"] ?? string.Empty, out m) || m.Player.UserId != (string)q["userid"])
				return new JObject { ["acc"] = "error", ["info"] = "no such match" }.ToString(Formatting.None);
			if (path == "/post")
			{
				Move(m, acc, q);
				return string.Empty;
			}
			if (acc == "ready")
			{
				m.Out.Add(new JObject { ["acc"] = "wait" });
				Search(m, true);
			}
			else if (m.Searching)
				Search(m, false);
			string text = string.Join("$$$", m.Out.Select(o => o.ToString(Formatting.None)));
			m.Out.Clear();
			if (m.Over)
				matches.Remove(m.Id);
			return text;
		}

		// A friend or the bot plays at once; a ranked match takes the nearest rating among the other accounts with a
		// pet, and with none the player is asked once whether the bot will do (wishBot), then the search goes on.
		void Search(Match m, bool first)
		{
			if (m.Started)
				return;
			Account rival = m.FriendId != null ? Accounts.Values.First(x => x.UserId == m.FriendId)
				: m.Bot ? null : Accounts.Values.Where(x => x != m.Player && x.Characters.Count > 0).OrderBy(x => Math.Abs(x.Elo - m.Player.Elo)).FirstOrDefault();
			if (rival == null && !m.Bot)
			{
				if (first)
					m.Out.Add(new JObject { ["acc"] = "wishBot" });
				m.Searching = true;
				return;
			}
			Begin(m, rival);
		}

		void Move(Match m, string acc, JObject q)
		{
			switch (acc)
			{
			case "CancelSearch":
				if (!m.Started)
				{
					m.Out.Add(new JObject { ["acc"] = "cancelmatch" });
					m.Over = true;
				}
				break;
			case "bot":
				m.Difficulty = int.TryParse((string)q["difficulty"], out int d) ? d : 1;
				if (!m.Started)
					Begin(m, null);
				break;
			case "keep":
				m.Out.Add(new JObject { ["acc"] = "wait" });
				break;
			case "msg":
				// The opponent answers an emote with the same one.
				if (m.Started && !m.Over)
					m.Out.Add(new JObject { ["acc"] = "msg", ["msg"] = (string)q["msg"] });
				break;
			case "resign":
				if (m.Started && !m.Over)
					End(m, false, false);
				break;
			case "tira":
				if (m.Started && !m.Over && (int?)q["num_turno"] == m.Turn)
					Turn(m, (q["cartas_jugadas"] as JArray ?? new JArray()).OfType<JObject>().Select(c => ((int?)c["idcard"] ?? 0, (int?)c["idslot"] ?? -1)));
				break;
			}
		}

		// A card as the duel shows it, at its level's values.
		JObject CardDef(int id, int level)
		{
			JObject row = Table("card_item_bylevel").FirstOrDefault(r => (int?)r["card_id"] == id && (int?)r["card_level"] == level)
				?? Table("card_item_bylevel").FirstOrDefault(r => (int?)r["card_id"] == id) ?? new JObject();
			Func<string, int> I = k => (int?)row[k] ?? 0;
			return new JObject { ["id"] = id, ["quality"] = (string)Row("card_items", id)["quality"], ["elixir_cost"] = I("elixir_cost"), ["health"] = I("health"),
				["health_max"] = I("health"), ["attack"] = I("attack"), ["up"] = I("up"), ["left"] = I("left"), ["down"] = I("down"), ["right"] = I("right"),
				["level"] = (int?)row["card_level"] ?? 1, ["newserver"] = 1 };
		}

		// The cards a new pet's decks start with: the default deck and the pet's own card.
		List<int> DefaultDeck(int youtuber)
		{
			return Table("card_items").Where(c => (int?)c["default_deck"] == 1 || (youtuber > 0 && (int?)c["tubi"] == youtuber)).Select(c => (int)c["id"]).ToList();
		}

		// The account's cards as the game keeps them (account_cards): card id -> copies.
		Dictionary<int, int> Owned(Account a)
		{
			Dictionary<int, int> owned = a.Characters.SelectMany(c => DefaultDeck(c.YoutuberId)).Concat(DefaultDeck(0)).Distinct().ToDictionary(c => c, c => 0);
			foreach (var c in a.Copies)
				owned[c.Key] = c.Value;
			return owned;
		}

		// Copies handed out; the first of a card not owned yet unlocks it.
		void GiveCards(Account a, int card, int n)
		{
			a.Copies[card] = Owned(a).TryGetValue(card, out int had) ? had + n : n - 1;
		}

		object AccountCards(Account a)
		{
			return Owned(a).Select(c => new { account_id = a.Id, card_id = c.Key, amount = c.Value, level = a.Cards.GetValueOrDefault(c.Key, 1) }).ToList();
		}

		Side NewSide(Account a, int deckId, int botLevel)
		{
			Character pet = a == null ? null : a.Characters.FirstOrDefault();
			List<int> cards = a == null ? DefaultDeck(0) : a.Decks[Math.Max(0, Math.Min(2, deckId - 1))];
			if (cards.Count == 0)
				cards = DefaultDeck(pet == null ? 0 : pet.YoutuberId);
			Side s = new Side { Name = a == null ? "bot" : a.Nickname, Pet = pet == null ? 0 : pet.YoutuberId, Stage = pet == null ? 2 : pet.Stage, Elo = a == null ? 0 : a.Elo };
			s.Deck = cards.Select(c => CardDef(c, a == null ? botLevel : a.Cards.GetValueOrDefault(c, 1))).ToList();
			s.Elixir = Balance("gb_duel_start_elixir", 3);
			Draw(s);
			return s;
		}

		static void Draw(Side s)
		{
			while (s.Hand.Count < 3 && s.Deck.Count > 0)
			{
				s.Hand.Add(s.Deck[0]);
				s.Deck.RemoveAt(0);
			}
		}

		void Begin(Match m, Account rival)
		{
			m.Rival = rival;
			m.Started = true;
			m.Searching = false;
			m.Turn = 1;
			Side own = NewSide(m.Player, m.DeckId, m.Difficulty == 2 ? 2 : 1), other = NewSide(rival, 1, m.Difficulty == 2 ? 2 : 1);
			if (rival == null)
			{
				// The bot's pet is another pet of the catalogue, at the player's rating.
				other.Pet = Table("youtuber_list").Select(y => (int)y["id"]).FirstOrDefault(y => y != own.Pet);
				other.Stage = own.Stage;
				other.Elo = own.Elo;
			}
			foreach (Side s in new[] { own, other })
				s.Health = s.MaxHealth = Row("youtuber_list", s.Pet).Value<int?>("base_health") ?? 20;
			m.Sides = new[] { own, other };
			m.Out.Add(State(m, "start", new JArray()));
			RivalPlays(m);
		}

		JObject State(Match m, string acc, JArray actions)
		{
			JArray players = new JArray();
			foreach (Side s in m.Sides)
				players.Add(new JObject { ["mazo"] = new JArray(s.Deck), ["mano"] = new JArray(s.Hand),
					["tablero"] = new JArray(Enumerable.Range(0, 3).Select(i => s.Board[i] ?? new JObject { ["id"] = -1 })),
					["health"] = Math.Max(0, s.Health), ["max_health"] = s.MaxHealth, ["elixir"] = s.Elixir, ["init_elixir"] = Balance("gb_duel_start_elixir", 3),
					["name"] = s.Name, ["char_id"] = s.Pet, ["stage"] = s.Stage, ["elo"] = s.Elo, ["dressitems"] = new JArray() });
			return new JObject { ["acc"] = acc, ["num_turno"] = m.Turn, ["tiempo_turno"] = Balance("gb_duel_turn_time", 30), ["jugadores"] = players, ["actionList"] = actions };
		}

		// The opponent chooses its card for the turn at once: it is ready, and the player has the extra time left.
		void RivalPlays(Match m)
		{
			Side s = m.Sides[1];
			int lane = Array.FindIndex(s.Board, c => c == null);
			JObject card = s.Hand.FirstOrDefault(c => (int)c["elixir_cost"] <= s.Elixir);
			if (lane >= 0 && card != null)
				s.Plays.Add((card, lane));
			m.Out.Add(new JObject { ["acc"] = "rivallisto" });
			m.Out.Add(new JObject { ["acc"] = "hurryup", ["time"] = Now, ["countdown"] = Balance("gb_duel_extra_time", 10) });
		}

		static string Slot(int side, int lane) { return (side == 0 ? "PlayerCard" : "RivalCard") + (lane + 1); }

		static JObject Action(string action, string source, string objetive, int lane, int time, JObject card, int amount = 0, int value = 0)
		{
			JObject x = new JObject { ["action"] = action, ["source"] = source, ["objetive"] = objetive, ["through"] = "Lane" + (lane + 1), ["time"] = time, ["card"] = card };
			if (amount != 0)
				x["attrValues"] = new JArray(new JObject { ["attribute"] = "health", ["amount"] = amount, ["currentValue"] = value });
			return x;
		}

		// Both sides' cards go down (a card the player cannot hold or pay is left out), then each lane's card hits
		// the card facing it or, with none, the rival's pet; cards at 0 health leave the board, back to the deck.
		void Turn(Match m, IEnumerable<(int card, int lane)> played)
		{
			JArray actions = new JArray();
			Side[] sd = m.Sides;
			foreach (var (id, lane) in played)
			{
				JObject card = sd[0].Hand.FirstOrDefault(c => (int)c["id"] == id);
				if (card != null && lane >= 0 && lane < 3 && (int)card["elixir_cost"] <= sd[0].Elixir)
					sd[0].Plays.Add((card, lane));
			}
			for (int i = 0; i < 2; i++)
			{
				foreach (var (card, lane) in sd[i].Plays)
				{
					sd[i].Hand.Remove(card);
					sd[i].Elixir -= (int)card["elixir_cost"];
					if (sd[i].Board[lane] != null)
						sd[i].Deck.Add(CardDef((int)sd[i].Board[lane]["id"], (int)sd[i].Board[lane]["level"]));
					JObject put = (JObject)card.DeepClone();
					put["posicion"] = lane;
					sd[i].Board[lane] = put;
					actions.Add(Action("playcard", Slot(i, lane), Slot(i, lane), lane, 300, put));
				}
				sd[i].Plays.Clear();
			}
			int[,] hits = new int[2, 3];
			int[] petHits = new int[2];
			for (int i = 0; i < 2; i++)
				for (int lane = 0; lane < 3; lane++)
				{
					JObject card = sd[i].Board[lane];
					if (card == null)
						continue;
					int attack = (int)card["attack"];
					if (sd[1 - i].Board[lane] != null)
						hits[1 - i, lane] += attack;
					else
						petHits[1 - i] += attack;
					JObject target = sd[1 - i].Board[lane];
					int left = target != null ? (int)target["health"] - attack : sd[1 - i].Health - petHits[1 - i];
					actions.Add(Action("attack", Slot(i, lane), target != null ? Slot(1 - i, lane) : (i == 0 ? "RivalTubi" : "PlayerTubi"), lane, 500, card, -attack, Math.Max(0, left)));
				}
			for (int i = 0; i < 2; i++)
			{
				sd[i].Health -= petHits[i];
				for (int lane = 0; lane < 3; lane++)
				{
					JObject card = sd[i].Board[lane];
					if (card == null)
						continue;
					card["health"] = (int)card["health"] - hits[i, lane];
					if ((int)card["health"] <= 0)
					{
						actions.Add(Action("removecards", Slot(i, lane), Slot(i, lane), lane, 300, card));
						sd[i].Board[lane] = null;
						sd[i].Deck.Add(CardDef((int)card["id"], (int)card["level"]));
					}
				}
			}
			if (sd[0].Health <= 0 || sd[1].Health <= 0 || m.Turn >= Balance("gb_duel_rounds", 3))
			{
				m.Out.Add(State(m, "endPartida", actions));
				End(m, sd[0].Health > sd[1].Health, Math.Max(0, sd[0].Health) == Math.Max(0, sd[1].Health));
				return;
			}
			m.Turn++;
			foreach (Side s in sd)
			{
				s.Elixir = Math.Min(Balance("gb_duel_max_elixir", 5), s.Elixir + Balance("gb_duel_turn_elixir", 2));
				Draw(s);
			}
			m.Out.Add(State(m, "tirar", actions));
			RivalPlays(m);
		}

		// The result: the rating change (Elo, K 32, against a player; the tier's fans for the bot's difficulty, none in
		// the tutorial's), and for a win the match chest's victory and a battle chest (chest_cycle) in a free slot; a tier
		// reached for the first time gives its tiers_rewards first-time hard currency and materials.
		void End(Match m, bool won, bool draw)
		{
			Account a = m.Player;
			m.Over = true;
			won &= !draw;
			int tierBefore = Tier(a.MaxElo), diff;
			if (m.Rival != null)
			{
				double expected = 1.0 / (1.0 + Math.Pow(10, (m.Rival.Elo - a.Elo) / 400.0));
				diff = (int)Math.Round(32 * ((won ? 1 : draw ? 0.5 : 0) - expected));
			}
			else
			{
				JObject tier = Table("tiers_list").FirstOrDefault(t => (int)t["id"] == Tier(a.Elo)) ?? new JObject();
				int fans = m.Difficulty < 0 ? 0 : (int?)tier[new[] { "easy", "normal", "hard" }[Math.Min(2, m.Difficulty)]] ?? 0;
				diff = won ? fans : draw ? 0 : -fans;
			}
			diff = Math.Max(-a.Elo, diff);
			a.Elo += diff;
			a.MaxElo = Math.Max(a.MaxElo, a.Elo);
			a.Matches++;
			JObject end = new JObject { ["acc"] = "end", ["winner"] = won, ["draw"] = draw, ["elo"] = a.Elo, ["elodiff"] = diff };
			Chest match = a.Chests.FirstOrDefault(c => c.Type == 2);
			if (won)
			{
				a.Victories++;
				if (match != null)
					match.NumVictories = Math.Min(6, match.NumVictories + 1);
				if (a.Chests.Count(c => c.Type > 2) < 4)
				{
					// The account's next chest_cycle row, from the first again past the last.
					JObject cycle = Table("chest_cycle").FirstOrDefault(r => (int)r["id"] == a.ChestCycle) ?? Table("chest_cycle")[0];
					a.ChestCycle = (int)cycle["id"] + 1;
					Chest c = new Chest { Id = nextChest++, Type = (int)cycle["type_id"], State = 2, Level = 1, ChestCicleId = (int)cycle["id"] };
					a.Chests.Add(c);
					end["Reward"] = JObject.FromObject(new { id = c.Id, type = c.Type, state = c.State, level = c.Level, chest_cicle_id = c.ChestCicleId, account_id = a.Id,
						loot = new { soft_amount = 0, hard_amount = 0, materials = new int[0], cardsloot = new int[0] } });
				}
			}
			end["duelchestvictories"] = match == null ? 0 : match.NumVictories;
			end["numVictoriesACCOUNT"] = end["numVictoriesCHAR"] = a.Victories;
			if (Tier(a.MaxElo) > tierBefore)
			{
				JObject reward = Table("tiers_rewards").FirstOrDefault(t => (int?)t["tier"] == Tier(a.MaxElo)) ?? new JObject();
				JArray mats = new JArray();
				foreach (var (key, quality) in new[] { ("ftr_mat_c_q", "common"), ("ftr_mat_r_q", "rare"), ("ftr_mat_e_q", "epic") })
				{
					int n = (int?)reward[key] ?? 0, mat = n > 0 ? Material(quality) : 0;
					if (mat > 0)
					{
						Add(a, MATERIAL, mat, n);
						mats.Add(new JObject { ["mat_id"] = mat, ["amount"] = n });
					}
				}
				a.HMoney += (int?)reward["ftr_hmoney"] ?? 0;
				end["Reward_tier"] = new JObject { ["hmoney"] = (int?)reward["ftr_hmoney"] ?? 0, ["materials"] = mats };
			}
			m.Out.Add(end);
		}
	}
}
