/*
 * Keeps action buffer rows in memory, keyed by id, each holding an action id and a json string.
 * Rows enter through load or save, which give rows with id 0 an id from a counter that moves past
 * the highest id seen. Any change drops the cached list that fill rebuilds. Lookups scan every row
 * and compare one field for equality.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;

namespace DB
{
    public class Cacction_bufferDAO
    {
        /// <summary>
        /// Holds at most one row per id; saving a row with an existing id replaces the stored one.
        /// </summary>
        private Dictionary<int, Cacction_buffer> datos;
		private List<Cacction_buffer> listaDatos;
		public const bool isReadOnly = false;

		private int au = 1;

        public Cacction_bufferDAO()
        {
            datos = new Dictionary<int, Cacction_buffer>();
        }



        public void clear()
        {
            datos.Clear();
			listaDatos = null;
        }

        public void load(List<Cacction_buffer> tabla)
        {
			if (tabla == null)
			{
                return;
			}

			foreach (Cacction_buffer o in tabla)
			{
                save(o);
			}
            
        }

        /// <summary>
        /// With au at 1, saving rows with ids 3 then 0 moves au to 4, then gives the second row id
        /// 4, and au becomes 5.
        /// </summary>
        void autoincrement(Cacction_buffer o){
			if (o.id == 0)
			{
				o.id = au++;
			}
			else if (o.id >= au){
				au = o.id + 1;
			}
		}

        public void save(Cacction_buffer o)
        {
			autoincrement (o);
            datos[o.id] = o;
            listaDatos = null;
        }

        public bool Delete(Cacction_buffer o)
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

        public Cacction_buffer getByid(int _pk)
        {
            
            Cacction_buffer ret = null;
            datos.TryGetValue(_pk, out ret); 
            return ret;
            
        }

        /// <summary>
        /// The cached list is returned as is and shared between calls until the next save, Delete
        /// or clear.
        /// </summary>
        public List<Cacction_buffer> fill()
        {
			if (listaDatos == null)
            {
				listaDatos = datos.Values.ToList<Cacction_buffer>();
            }
            return listaDatos;
        }
        

		public Cacction_buffer getByactionid(int _actionid)
        {
			foreach (var pair in datos) {
				if (pair.Value.actionid == _actionid) {
					return pair.Value;
				}
			}
            return null;

        }

		/// <summary>
		/// Compares whole json strings by value, so a match must be exact, character for character.
		/// </summary>
		public Cacction_buffer getByjson(string _json)
        {
			foreach (var pair in datos) {
				if (pair.Value.json == _json) {
					return pair.Value;
				}
			}
            return null;

        }


		public List<Cacction_buffer> fillByactionid(int _actionid)
		{
		    List<Cacction_buffer> result = new List<Cacction_buffer>();
			foreach (var pair in datos) {
				if (pair.Value.actionid == _actionid) {
					result.Add(pair.Value);
				}
			}
            return result;

		}

		public List<Cacction_buffer> fillByjson(string _json)
		{
			List<Cacction_buffer> result = new List<Cacction_buffer>();
			foreach (var pair in datos) {
				if (pair.Value.json == _json) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public static bool blocked = false;

	}
}
