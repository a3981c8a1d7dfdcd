/*
 * Keeps the achievements list in memory, keyed by id, with each row's key, need, value and hcoin
 * fields searchable. load passes every row through save, which numbers rows with id 0 from a
 * counter and replaces rows that share an id. Every change clears the cached list returned by
 * fill. getBy methods return the first matching row or null, and fillBy methods return a new list
 * of all matches.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;

namespace DB
{
    public class Cachievements_listDAO
    {
        /// <summary>
        /// One row per id; a later row with the same id overwrites the earlier one.
        /// </summary>
        private Dictionary<int, Cachievements_list> datos;
		private List<Cachievements_list> listaDatos;
		public const bool isReadOnly = true;

		private int au = 1;

        public Cachievements_listDAO()
        {
            datos = new Dictionary<int, Cachievements_list>();
        }

        /// <summary>
        /// Resets the rows and the cache, but au keeps its value, so ids assigned afterwards do not
        /// restart at 1.
        /// </summary>
        public void clear()
        {
            datos.Clear();
			listaDatos = null;
        }

        public void load(List<Cachievements_list> tabla)
        {
			if (tabla == null)
			{
                return;
			}

			foreach (Cachievements_list o in tabla)
			{
                save(o);
			}
            
        }

        /// <summary>
        /// Rows arriving with ids 2 and 7 leave au at 8, so a row with id 0 saved next becomes id
        /// 8.
        /// </summary>
        void autoincrement(Cachievements_list o){
			if (o.id == 0)
			{
				o.id = au++;
			}
			else if (o.id >= au){
				au = o.id + 1;
			}
		}

        public void save(Cachievements_list o)
        {
			autoincrement (o);
            datos[o.id] = o;
            listaDatos = null;
        }

        public bool Delete(Cachievements_list o)
        {
			if (datos.ContainsKey(o.id))
            {
				datos.Remove(o.id);
				listaDatos = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        public Cachievements_list getByid(int _pk)
        {
            
            Cachievements_list ret = null;
            datos.TryGetValue(_pk, out ret); 
            return ret;
            
        }

        /// <summary>
        /// Built once from datos.Values and reused until save, Delete or clear resets it.
        /// </summary>
        public List<Cachievements_list> fill()
        {
			if (listaDatos == null)
            {
				listaDatos = datos.Values.ToList<Cachievements_list>();
            }
            return listaDatos;
        }
        

		/// <summary>
		/// Returns the first row whose key equals the argument, or null. If keys repeat, which row
		/// wins depends on dictionary enumeration order.
		/// </summary>
		public Cachievements_list getBykey(string _key)
        {
			foreach (var pair in datos) {
				if (pair.Value.key == _key) {
					return pair.Value;
				}
			}
            return null;

        }

		public Cachievements_list getByneed(int _need)
		{
			foreach (var pair in datos) {
				if (pair.Value.need == _need) {
					return pair.Value;
				}
			}
			return null;

		}

		public Cachievements_list getByvalue(int _value)
		{
			foreach (var pair in datos) {
				if (pair.Value.value == _value) {
					return pair.Value;
				}
			}
			return null;

		}

		public Cachievements_list getByhcoin(int _hcoin)
		{
			foreach (var pair in datos) {
				if (pair.Value.hcoin == _hcoin) {
					return pair.Value;
				}
			}
			return null;

		}


		/// <summary>
		/// Returns an empty list, never null, when no row has this key.
		/// </summary>
		public List<Cachievements_list> fillBykey(string _key)
		{
		    List<Cachievements_list> result = new List<Cachievements_list>();
			foreach (var pair in datos) {
				if (pair.Value.key == _key) {
					result.Add(pair.Value);
				}
			}
            return result;

		}

		public List<Cachievements_list> fillByneed(int _need)
		{
			List<Cachievements_list> result = new List<Cachievements_list>();
			foreach (var pair in datos) {
				if (pair.Value.need == _need) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Cachievements_list> fillByvalue(int _value)
		{
			List<Cachievements_list> result = new List<Cachievements_list>();
			foreach (var pair in datos) {
				if (pair.Value.value == _value) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Cachievements_list> fillByhcoin(int _hcoin)
		{
			List<Cachievements_list> result = new List<Cachievements_list>();
			foreach (var pair in datos) {
				if (pair.Value.hcoin == _hcoin) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public static bool blocked = false;

	}
}
