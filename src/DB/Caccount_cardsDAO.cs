/*
 * Keeps the player's owned cards in memory, keyed by record id, and creates the starting records
 * for a new account. Records enter through save, either one at a time or through load and
 * update_cards. save numbers each record, stores it and drops the cached list that fill rebuilds
 * on its next call. createDefaultCards and createYoutuberCard read card definitions from the
 * card_items store and the current account from the accounts store, so those stores must be loaded
 * first. Every getBy and fillBy lookup scans all records.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace DB {
	public class Caccount_cardsDAO {
		/// <summary>
		/// Holds the records by id. Saving a record whose id is already present replaces the
		/// earlier one.
		/// </summary>
		private Dictionary<int, Caccount_cards> datos;
		/// <summary>
		/// Cached copy of the dictionary values. fill rebuilds it when it is null, and every change
		/// sets it back to null.
		/// </summary>
		private List<Caccount_cards> listaDatos;
		public const bool isReadOnly = false;

		/// <summary>
		/// Next id handed to a record saved with id 0. It is kept above the highest id seen so far.
		/// </summary>
		private int au = 1; 

		public Caccount_cardsDAO () {
			this.datos = new Dictionary<int, Caccount_cards>();
		}

		/// <summary>
		/// Adds one record per card of default deck 1 for the current account, at level 1 with
		/// amount 0. Id 0 lets save assign a fresh id.
		/// </summary>
		public void createDefaultCards()
		{
			List<Ccard_items> cards = DAO.card_items.fillBydefault_deck(1);

			foreach (Ccard_items card in cards) 
			{

				Caccount_cards am = new Caccount_cards ();
				am.id = 0;
				am.account_id = DAO.accounts.userAccount.id;
				am.card_id = card.id; 
				am.amount = 0; 
				am.level = 1; 

				Ccard_item_bylevel card_info = DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);

				save (am); 
			}
		}

        /// <summary>
        /// Adds a single level 1 record for the card whose tubi matches the given id, and does
        /// nothing when no such card exists. Each call adds a new record with a fresh id, even if
        /// the account already has one for that card.
        /// </summary>
        public void createYoutuberCard(int id_youtuber)
        {
            Debug.Log("creando cartas");

            Ccard_items card = DAO.card_items.getBytubi(id_youtuber);
            if (card != null)
            {
                Caccount_cards am = new Caccount_cards();
                am.id = 0;
                am.account_id = DAO.accounts.userAccount.id;
                am.card_id = card.id;
                am.amount = 0;
                am.level = 1;

                Ccard_item_bylevel card_info = DAO.card_item_bylevel.getBycard_idAndLevel(card.id, 1);

                save(am);
            }
        }

		/// <summary>
		/// Return the Caccount_cards info of the card for the player
		/// </summary>
		/// <returns>The account card data.</returns>
		/// <param name="id_card">Identifier0 card.</param>
		public Caccount_cards getAccountCardData(int id_card){
			return getBycard_id (id_card);
		}


		/// <summary>
		/// Replaces the contents of the shared account_cards store with the given records, saved in
		/// list order. The records keep their own ids, which moves the id counter past them.
		/// </summary>
		public void update_cards(List<Caccount_cards> account_cards){
			DAO.account_cards.clear ();
			for (int i = 0; i < account_cards.Count; i++) {
				DAO.account_cards.save (account_cards [i]);
				
			}
		

		}


		public void clear() {
			this.datos.Clear ();
			this.listaDatos = null;
		}

		public void load(List<Caccount_cards> tabla) {
			if (tabla == null) {
				return;
			}
			foreach (Caccount_cards am in tabla) {
				save (am);
			}
		}

		/// <summary>
		/// For example, loading ids 5 and 2 leaves au at 6, so the next record saved with id 0 gets
		/// 6. An id below au leaves the counter unchanged.
		/// </summary>
		private void autoincrement(Caccount_cards o) {


			if (o.id == 0) {
				o.id=au++;

			} else if (o.id >= au) {
				au=o.id+1;
			}


		}

		public void save (Caccount_cards o) {
			this.autoincrement (o);
			this.datos[o.id] = o;
			this.listaDatos = null;
		}

		public bool Delete (Caccount_cards o) {
			if (this.datos.ContainsKey(o.id)) {
				this.datos.Remove(o.id);
				this.listaDatos = null;
				return true;
			}
			return false;
		}

		public Caccount_cards getByid (int _pk ) {
			Caccount_cards objeto;
			this.datos.TryGetValue (_pk, out objeto);
			return objeto;
		}

		/// <summary>
		/// Returns the same list instance on repeated calls until the next save, Delete or clear,
		/// so a caller that changes it changes the cache.
		/// </summary>
		public List<Caccount_cards> fill () {
			if (this.listaDatos == null) {
				this.listaDatos = this.datos.Values.ToList ();
			}
			return this.listaDatos;
		}

		/// <summary>
		/// This and the other getBy lookups return the first match found while enumerating the
		/// dictionary, or null when none match. With several matches, which one comes back is not
		/// set by id order.
		/// </summary>
		public Caccount_cards getByaccount_id (int _account_id) {
			foreach (var par in this.datos) {
				if (par.Value.account_id==_account_id) {
					return par.Value;
				}
			}
			return null;
		}

		public Caccount_cards getBycard_id (int _card_id) {
			foreach (var par in this.datos) {
				if (par.Value.card_id==_card_id) {
					return par.Value;
				}
			}
			return null;
		}

		public Caccount_cards getByamount (int _amount) {
			foreach (var par in this.datos) {
				if (par.Value.amount==_amount) {
					return par.Value;
				}
			}
			return null;
		}

		public Caccount_cards getBylevel (int _level) {
			foreach (var par in this.datos) {
				if (par.Value.level==_level) {
					return par.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a new list on each call; it is empty when nothing matches.
		/// </summary>
		public List<Caccount_cards> fillByaccount_id (int _account_id) {
			List<Caccount_cards> tabla = new List<Caccount_cards>();
			foreach (var par in this.datos) {
				if (par.Value.account_id== _account_id) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		public List<Caccount_cards> fillBycard_id (int _card_id) {
			List<Caccount_cards> tabla = new List<Caccount_cards>();
			foreach (var par in this.datos) {
				if (par.Value.card_id== _card_id) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		public List<Caccount_cards> fillByamount (int _amount) {
			List<Caccount_cards> tabla = new List<Caccount_cards>();
			foreach (var par in this.datos) {
				if (par.Value.amount== _amount) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		public List<Caccount_cards> fillBylevel (int _level) {
			List<Caccount_cards> tabla = new List<Caccount_cards>();
			foreach (var par in this.datos) {
				if (par.Value.level== _level) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}








		public static bool blocked = false;



	}
}
