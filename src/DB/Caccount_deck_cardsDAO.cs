/*
 * Keeps the card-to-deck membership records in memory, keyed by record id, and answers deck
 * questions from them. Each record links a card id to a deck id and carries a deck index. The deck
 * queries join with the card_items, card_item_bylevel and account_cards stores to read tubi
 * values, quality and elixir cost at the player's level. update_Decks rebuilds both the
 * account_deck store and this one from three card id lists. As in the other stores, save numbers
 * records and clears the cached list that fill rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace DB {
	public class Caccount_deck_cardsDAO {
		private Dictionary<int, Caccount_deck_cards> datos;
		private List<Caccount_deck_cards> listaDatos;
		public const bool isReadOnly = false;

		private int au = 1; 

		public Caccount_deck_cardsDAO () {
			this.datos = new Dictionary<int, Caccount_deck_cards>();
		}


		/// <summary>
		/// Gives the same result as fillBydeckid: every record of the deck, in dictionary
		/// enumeration order.
		/// </summary>
		public List<Caccount_deck_cards> getBydeckidList(int _deckid){
			List<Caccount_deck_cards> deckList = new List<Caccount_deck_cards> ();

			foreach (var item in this.datos) {
				if (item.Value.deckid == _deckid) {
					deckList.Add (item.Value);
				}
			}

			return deckList;
		}

		/// <summary>
		/// Matches both card and deck, unlike the single-argument overload, which finds the card in
		/// any deck.
		/// </summary>
		public Caccount_deck_cards getBycardid (int _cardid, int _deckid) {
			foreach (var par in this.datos) {
				if (par.Value.cardid==_cardid && _deckid == par.Value.deckid) {
					return par.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Sums elixir_cost over the deck's cards, each read at the level the player owns of that
		/// card in account_cards. For example, cards costing 3 and 4 at their owned levels give 7,
		/// and an empty deck gives 0.
		/// </summary>
		public int getTotalElixir(int _deckid){
			int m = 0; 
			foreach (var item in this.datos) {
				if (_deckid == item.Value.deckid) {
					m += DAO.card_item_bylevel.getBycard_idAndLevel (item.Value.cardid, DAO.account_cards.getBycard_id(item.Value.cardid).level).elixir_cost;
				}
			}
			return m;
		}

		/// <summary>
		/// Returns the first record of the deck whose card has a tubi value above 0, or null.
		/// </summary>
		public Caccount_deck_cards getTubiCard (int _deckid) {
			foreach (var par in this.datos) {
				if (par.Value.deckid==_deckid && DAO.card_items.getByid (par.Value.cardid).tubi>0) {
					return par.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the deck's distinct card ids, with higher tubi cards first and cards of equal
		/// tubi in deckindex order.
		/// </summary>
		public List<int> getDeck(int deckid) 
        {
            List<int> deck = new List<int>();

			List<Caccount_deck_cards> deckCards = DAO.account_deck_cards.fillBydeckid(deckid);
            deckCards = deckCards.OrderBy(acd => acd.deckindex).ToList();
            // LINQ ordering is stable, so this second sort keeps the deckindex order among equal
            // tubi values. For example, A (index 2, tubi 0), B (index 0, tubi 0) and C (index 1,
            // tubi 5) come out as C, B, A.
            deckCards = deckCards.OrderByDescending(acd => DAO.card_items.getByid(acd.cardid).tubi).ToList();
            for (int i = 0; i < deckCards.Count; i++)
            {
                if (deckCards[i] != null)
                {
                    // A card id that appears in several records of the deck is kept once, at its
                    // first position.
                    if (!deck.Exists(c => c == deckCards[i].cardid))
                    {
                        deck.Add(deckCards[i].cardid);
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError("Deck card repetida!: " + DAO.card_items.getByid(deckCards[i].cardid).name);
                }
            }
			return deck;
		}

		/// <summary>
		/// Returns the deck's records ordered by record id, which follows save order for ids
		/// assigned by autoincrement.
		/// </summary>
		public List<Caccount_deck_cards> fillBySorteDeckid (int _deckid) {

			List<Caccount_deck_cards> tabla = new List<Caccount_deck_cards>();
			foreach (var par in datos.OrderBy(key => key.Key)) {
				if (par.Value.deckid== _deckid) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		/// <summary>
		/// Uses the same ordering and duplicate removal as getDeck, but returns the records instead
		/// of card ids.
		/// </summary>
		public List<Caccount_deck_cards> fillBySortedDeckIndexAndTubi(int _deckid){
			List<Caccount_deck_cards> deckSorted = new List<Caccount_deck_cards> ();

			List<Caccount_deck_cards> deckCards = DAO.account_deck_cards.fillBydeckid(_deckid);
			deckCards = deckCards.OrderBy (acd => acd.deckindex).ToList ();
			deckCards = deckCards.OrderByDescending (acd => DAO.card_items.getByid(acd.cardid).tubi).ToList ();
			for (int i = 0; i < deckCards.Count; i++) {
				if (deckCards[i] != null && !deckSorted.Exists (c => c.cardid == deckCards[i].cardid)) {
					deckSorted.Add (deckCards [i]);
				}
			}

			return deckSorted;
		}

		/// <summary>
		/// Clears both the account_deck and account_deck_cards stores. Then, for each non-null
		/// list, it saves one record per card id under deck 1, 2 or 3, plus a deck record with that
		/// fixed id. A null list leaves that deck absent. The method returns true whenever it does
		/// not throw.
		/// </summary>
		public bool update_Decks(List<int> Deck1, List<int> Deck2, List<int> Deck3){
			DAO.account_deck.clear();
			DAO.account_deck_cards.clear();
            if (Deck1 != null)
            {
                for (int i = 0; i < Deck1.Count; i++)
                {
                    // The id is left at the object's default, so autoincrement numbers it when
                    // that is 0. clear does not reset the counter, so numbering continues from
                    // before.
                    Caccount_deck_cards cards = new Caccount_deck_cards();
                    cards.cardid = Deck1[i];
                    cards.deckid = 1;
                    DAO.account_deck_cards.save(cards);
                }
                Caccount_deck title = new Caccount_deck();
                title.id = 1;
                title.name = "Deck1";
                title.character_id = 0;
                DAO.account_deck.save(title);
            }
            else
            {
                Debug.Log("Deck1 es null");
            }

            if (Deck2 != null)
            {
                for (int i = 0; i < Deck2.Count; i++)
                {
                    Caccount_deck_cards cards = new Caccount_deck_cards();
                    cards.cardid = Deck2[i];
                    cards.deckid = 2;
                    DAO.account_deck_cards.save(cards);
                }
                Caccount_deck title = new Caccount_deck();
                title.id = 2;
                title.name = "Deck2";
                title.character_id = 0;
                DAO.account_deck.save(title);
            }
            else
            {
                Debug.Log("Deck2 es null");
            }

            if (Deck3 != null)
            {
                for (int i = 0; i < Deck3.Count; i++)
                {
                    Caccount_deck_cards cards = new Caccount_deck_cards();
                    cards.cardid = Deck3[i];
                    cards.deckid = 3;
                    DAO.account_deck_cards.save(cards);
                }
                Caccount_deck title = new Caccount_deck();
                title.id = 3;
                title.name = "Deck3";
                title.character_id = 0;
                DAO.account_deck.save(title);
            }
            else
            {
                Debug.Log("Deck3 es null");
            }
            List<Caccount_deck_cards> deckCards = DAO.account_deck_cards.fill();
            return true;
		}
		/// <summary>
		/// Maps the card's quality string to 1 for common up to 4 for legendary, to 1 for any other
		/// quality value, and to 0 when the card is unknown. Enum.Parse throws when the string
		/// names no cardquality value.
		/// </summary>
		public int getQualityIndex(int card_id){
			Ccard_items ci = DAO.card_items.getByid (card_id);
			if (ci != null) {
				switch ((TubiEnums.cardquality)Enum.Parse (typeof(TubiEnums.cardquality), ci.quality)) {
				case TubiEnums.cardquality.common:
					return 1;
				case TubiEnums.cardquality.rare:
					return 2;
				case TubiEnums.cardquality.epic:
					return 3;
				case TubiEnums.cardquality.legendary:
					return 4; 
				default:
					return 1; 
				}
			}

			return 0; 
		}

		public void clear() {
			this.datos.Clear ();
			this.listaDatos = null;
		}

		public void load(List<Caccount_deck_cards> tabla) {
			if (tabla == null) {
				return;
			}
			foreach (Caccount_deck_cards am in tabla) {
				save (am);
			}
		}

		/// <summary>
		/// Id 0 takes the next counter value, and a larger explicit id moves the counter past it.
		/// </summary>
		private void autoincrement(Caccount_deck_cards o) {


			if (o.id == 0) {
				o.id=au++;

			} else if (o.id >= au) {
				au=o.id+1;
			}


		}

		public void save (Caccount_deck_cards o) {
			this.autoincrement (o);
			this.datos[o.id] = o;
			this.listaDatos = null;
		}

		public bool Delete (Caccount_deck_cards o) {
			if (this.datos.ContainsKey(o.id)) {
				this.datos.Remove(o.id);
				this.listaDatos = null;
				return true;
			}
			return false;
		}

		public Caccount_deck_cards getByid (int _pk ) {
			Caccount_deck_cards objeto;
			this.datos.TryGetValue (_pk, out objeto);
			return objeto;
		}

		/// <summary>
		/// Returns the same list instance until the next save, Delete or clear.
		/// </summary>
		public List<Caccount_deck_cards> fill () {
			if (this.listaDatos == null) {
				this.listaDatos = this.datos.Values.ToList ();
			}
			return this.listaDatos;
		}

		/// <summary>
		/// Returns the first match in dictionary enumeration order, or null.
		/// </summary>
		public Caccount_deck_cards getBydeckid (int _deckid) {
			foreach (var par in this.datos) {
				if (par.Value.deckid==_deckid) {
					return par.Value;
				}
			}
			return null;
		}

		public Caccount_deck_cards getBycardid (int _cardid) {
			foreach (var par in this.datos) {
				if (par.Value.cardid==_cardid) {
					return par.Value;
				}
			}
			return null;
		}

		public Caccount_deck_cards getBydeckindex (int _deckindex) {
			foreach (var par in this.datos) {
				if (par.Value.deckindex==_deckindex) {
					return par.Value;
				}
			}
			return null;
		}

		public List<Caccount_deck_cards> fillBydeckid (int _deckid) {
			List<Caccount_deck_cards> tabla = new List<Caccount_deck_cards>();
			foreach (var par in this.datos) {
				if (par.Value.deckid== _deckid) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		public List<Caccount_deck_cards> fillBycardid (int _cardid) {
			List<Caccount_deck_cards> tabla = new List<Caccount_deck_cards>();
			foreach (var par in this.datos) {
				if (par.Value.cardid== _cardid) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		public List<Caccount_deck_cards> fillBydeckindex (int _deckindex) {
			List<Caccount_deck_cards> tabla = new List<Caccount_deck_cards>();
			foreach (var par in this.datos) {
				if (par.Value.deckindex== _deckindex) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}


		public static bool blocked = false;



	}
}
