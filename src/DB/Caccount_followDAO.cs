/*
 * Keeps follow records in memory, keyed by record id, each holding an account id, a followed
 * account id and a followed character id. Records enter through save, singly or via load. save
 * numbers records that have id 0, stores them and drops the cached list that fill rebuilds. Every
 * lookup scans all records.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace DB {
	public class Caccount_followDAO {
		/// <summary>
		/// Saving under an existing id replaces the stored record.
		/// </summary>
		private Dictionary<int, Caccount_follow> datos;
		private List<Caccount_follow> listaDatos;
		public const bool isReadOnly = false;

		private int au = 1; 

		public Caccount_followDAO () {
			this.datos = new Dictionary<int, Caccount_follow>();
		}

		public void clear() {
			this.datos.Clear ();
			this.listaDatos = null;
		}

		public void load(List<Caccount_follow> tabla) {
			if (tabla == null) {
				return;
			}
			foreach (Caccount_follow am in tabla) {
				save (am);
			}
		}

		/// <summary>
		/// For example, loading ids 4 and 9 leaves au at 10, so the next record saved with id 0
		/// gets 10.
		/// </summary>
		private void autoincrement(Caccount_follow o) {


			if (o.id == 0) {
				o.id=au++;

			} else if (o.id >= au) {
				au=o.id+1;
			}


		}

		public void save (Caccount_follow o) {
			this.autoincrement (o);
			this.datos[o.id] = o;
			this.listaDatos = null;
		}

		/// <summary>
		/// Returns false and changes nothing when no record has that id.
		/// </summary>
		public bool Delete (Caccount_follow o) {
			if (this.datos.ContainsKey(o.id)) {
				this.datos.Remove(o.id);
				this.listaDatos = null;
				return true;
			}
			return false;
		}

		public Caccount_follow getByid (int _pk ) {
			Caccount_follow objeto;
			this.datos.TryGetValue (_pk, out objeto);
			return objeto;
		}

		/// <summary>
		/// Returns the cached list itself, so it is shared with callers until the next save, Delete
		/// or clear.
		/// </summary>
		public List<Caccount_follow> fill () {
			if (this.listaDatos == null) {
				this.listaDatos = this.datos.Values.ToList ();
			}
			return this.listaDatos;
		}

		/// <summary>
		/// Returns the first match in dictionary enumeration order, or null when none match.
		/// </summary>
		public Caccount_follow getByaccount_id (int _account_id) {
			foreach (var par in this.datos) {
				if (par.Value.account_id==_account_id) {
					return par.Value;
				}
			}
			return null;
		}

		public Caccount_follow getByaccount_follow_id (int _account_follow_id) {
			foreach (var par in this.datos) {
				if (par.Value.account_follow_id==_account_follow_id) {
					return par.Value;
				}
			}
			return null;
		}

		public Caccount_follow getBycharacter_follow_id (int _character_follow_id) {
			foreach (var par in this.datos) {
				if (par.Value.character_follow_id==_character_follow_id) {
					return par.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a new list on each call; it is empty when nothing matches.
		/// </summary>
		public List<Caccount_follow> fillByaccount_id (int _account_id) {
			List<Caccount_follow> tabla = new List<Caccount_follow>();
			foreach (var par in this.datos) {
				if (par.Value.account_id== _account_id) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		public List<Caccount_follow> fillByaccount_follow_id (int _account_follow_id) {
			List<Caccount_follow> tabla = new List<Caccount_follow>();
			foreach (var par in this.datos) {
				if (par.Value.account_follow_id== _account_follow_id) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}

		public List<Caccount_follow> fillBycharacter_follow_id (int _character_follow_id) {
			List<Caccount_follow> tabla = new List<Caccount_follow>();
			foreach (var par in this.datos) {
				if (par.Value.character_follow_id== _character_follow_id) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}








		public static bool blocked = false;



	}
}
