/*
 * Stores the player's decks in memory, keyed by deck id, and builds the starting decks for a new
 * account. createDefaultDeck tops the store up to three decks and fills each new deck through the
 * account_deck_cards store. It uses the owned cards from account_cards and a card found by tubi id
 * from card_items, so those stores must be loaded first. Every change goes through save, which
 * assigns ids and drops the cached list that fill rebuilds.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace DB {
	public class Caccount_deckDAO {
		private Dictionary<int, Caccount_deck> datos;
		private List<Caccount_deck> listaDatos;
		public const bool isReadOnly = false;

		private int au = 1; 

		public Caccount_deckDAO () {
			this.datos = new Dictionary<int, Caccount_deck>();
		}

		/// <summary>
		/// Does nothing when three or more decks exist. Otherwise each new deck gets one deck card
		/// record per owned card plus one for the card matching id_youtuber, all saved with id 0 so
		/// the deck card store numbers them.
		/// </summary>
		public void createDefaultDeck(int char_id, int id_youtuber)
        {
            UnityEngine.Debug.Log("creando la deck");

            // The list comes from fill before any save here, so later saves leave it as a detached
            // snapshot. The loop starts from its count at this point.
            List<Caccount_deck> deck = DAO.account_deck.fill();
            if (deck.Count >= 3)
                return;

            Ccard_items card = DAO.card_items.getBytubi(id_youtuber);
            List<Caccount_cards> cards = DAO.account_cards.fill();

            for (int i = deck.Count; i < 3; i++)
            {
                UnityEngine.Debug.Log("Deck!!! " + i);
                
                 Caccount_deck am = new Caccount_deck();
				// New decks take the lowest free id of 1..3, e.g. with deck 1 present the new ones are
				// ids 2 and 3, named "Deck 1" and "Deck 2"; with decks 2 and 3 present the new one is id 1.
				am.id = Enumerable.Range(1, 3).First(n => !this.datos.ContainsKey(n));
				am.name = "Deck " + (i); 
				am.character_id = char_id; 
				save (am); 

				foreach (Caccount_cards title in cards) 
				{
					Caccount_deck_cards cards1 = new Caccount_deck_cards (); 
					cards1.id = 0; 
					cards1.cardid = title.card_id; 
					cards1.deckid = am.id;
					DAO.account_deck_cards.save (cards1); 
                    UnityEngine.Debug.Log("carta!!! " + cards1.cardid);
                }

                Caccount_deck_cards cards2 = new Caccount_deck_cards();
                cards2.id = 0;
                cards2.cardid = card.id;
                cards2.deckid = am.id;
                DAO.account_deck_cards.save(cards2);

                deck.Add(am);
            }
		}

		public void clear() {
			this.datos.Clear ();
			this.listaDatos = null;
		}

		public void load(List<Caccount_deck> tabla) {
			if (tabla == null) {
				return;
			}
			foreach (Caccount_deck am in tabla) {
				save (am);
			}
		}

		/// <summary>
		/// Id 0 takes the next counter value. A larger explicit id, such as 3 set in
		/// createDefaultDeck, moves the counter to 4.
		/// </summary>
		private void autoincrement(Caccount_deck o) {


			if (o.id == 0) {
				o.id=au++;

			} else if (o.id >= au) {
				au=o.id+1;
			}


		}

		/// <summary>
		/// Overwrites any deck already stored under the same id.
		/// </summary>
		public void save (Caccount_deck o) {
			this.autoincrement (o);
			this.datos[o.id] = o;
			this.listaDatos = null;
		}

		public bool Delete (Caccount_deck o) {
			if (this.datos.ContainsKey(o.id)) {
				this.datos.Remove(o.id);
				this.listaDatos = null;
				return true;
			}
			return false;
		}

		public Caccount_deck getByid (int _pk ) {
			Caccount_deck objeto;
			this.datos.TryGetValue (_pk, out objeto);
			return objeto;
		}

		/// <summary>
		/// The cached list is shared with callers until the next change.
		/// </summary>
		public List<Caccount_deck> fill () {
			if (this.listaDatos == null) {
				this.listaDatos = this.datos.Values.ToList ();
			}
			return this.listaDatos;
		}

		public Caccount_deck getByname (string _name) {
			foreach (var par in this.datos) {
				if (par.Value.name==_name) {
					return par.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first deck found for the character in dictionary enumeration order, or null.
		/// </summary>
		public Caccount_deck getBycharacter_id (int _character_id) {
			foreach (var par in this.datos) {
				if (par.Value.character_id==_character_id) {
					return par.Value;
				}
			}
			return null;
		}

		public List<Caccount_deck> fillByname (string _name) {
			List<Caccount_deck> tabla = new List<Caccount_deck>();
			foreach (var par in this.datos) {
				if (par.Value.name== _name) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		public List<Caccount_deck> fillBycharacter_id (int _character_id) {
			List<Caccount_deck> tabla = new List<Caccount_deck>();
			foreach (var par in this.datos) {
				if (par.Value.character_id== _character_id) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}






		public static bool blocked = false;



	}
}
