/*
 * Keeps Ccard_progress rows in memory, keyed by id, and answers lookups by scanning them. Rows
 * come in through load or save, which run each row through autoincrement so every stored row has a
 * key and the next free id stays above every key seen. save, Delete and clear drop the cached list
 * that fill hands out. The getBy methods return the first row that matches one or two fields, and
 * the fillBy methods return every match in a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DB
{
    /// <summary>
    /// No method here sorts rows, so results follow the dictionary's enumeration order, which
    /// callers should not rely on.
    /// </summary>
    public class Ccard_progressDAO
    {
        /// <summary>
        /// Rows by id; a save with an id already present replaces that row.
        /// </summary>
        private Dictionary<int, DB.Ccard_progress> datos;
        /// <summary>
        /// Cached snapshot of datos.Values built by fill. Null means it is stale; every change to
        /// datos sets it back to null so the next fill rebuilds it.
        /// </summary>
        private List<DB.Ccard_progress> listaDatos;

        public Ccard_progressDAO()
        {
            datos = new Dictionary<int, DB.Ccard_progress>();
        }
        public const bool isReadOnly = true;


		/// <summary>
		/// Next id to give a row saved with id 0; it starts at 1, so assigned ids are never 0.
		/// </summary>
		private int au = 1;

		public static bool blocked = false;


		/// <summary>
		/// Returns the first row whose level and quality both match, or null. quality is compared
		/// with string ==, so it matches by value, and a null argument matches rows with a null
		/// quality.
		/// </summary>
		public Ccard_progress getBylevelAndQuality(int _level, String _quality)
		{
			
			foreach (KeyValuePair<int, Ccard_progress> item in datos)
			{
				if (item.Value.level==_level && item.Value.quality==_quality)
				{
					return item.Value;
				}
			}
			return null;
		}
			
            
        /// <summary>
        /// Empties the table and the cache. au is not reset, so ids assigned after a clear continue
        /// past the highest id seen before.
        /// </summary>
        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        /// <summary>
        /// A null list is ignored. Each row goes through save, so rows with id 0 get fresh ids and
        /// a later row with a repeated id replaces an earlier one.
        /// </summary>
        public void load(List<DB.Ccard_progress> tabla)
        {
            if (tabla == null)
                return;
            
            foreach (DB.Ccard_progress item in tabla)
                save(item);
        }

        /// <summary>
        /// Example with au at 1: loading rows with ids 5 and 3 moves au to 6 and leaves it there,
        /// then a new row with id 0 gets 6 and au becomes 7. Negative ids are kept as they are and
        /// do not move au.
        /// </summary>
        private void autoincrement(DB.Ccard_progress o)
        {
            if (o.id == 0)
                o.id = au++;
            else if (o.id >= au)
                au = o.id + 1;
        }
        
        /// <summary>
        /// The id is written into the passed object itself, so the caller sees the assigned id
        /// after the call.
        /// </summary>
        public void save(DB.Ccard_progress o)
        {
            autoincrement(o);
            datos[o.id] = o;
            // Drops the cached list so the next fill includes the change.
            listaDatos = null;
        }
        
        /// <summary>
        /// Matches by id only, so any object carrying the id of a stored row removes that row.
        /// Returns false when the id is absent.
        /// </summary>
        public bool Delete(DB.Ccard_progress o)
        {
            if (datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Direct key lookup; returns null for an unknown id instead of throwing.
        /// </summary>
        public DB.Ccard_progress getByid(int _pk)
        {
            DB.Ccard_progress tmp = null;
            datos.TryGetValue(_pk, out tmp);
            return tmp;
        }
        
        
        
        /// <summary>
        /// Returns the same list instance on each call until save, Delete or clear runs, so a
        /// caller that changes the list changes what later callers get.
        /// </summary>
        public List<DB.Ccard_progress> fill()
        {
            if (listaDatos == null)
                listaDatos = datos.Values.ToList();
            return listaDatos;
        }
        
        
        /// <summary>
        /// Each getBy method below is a linear scan that returns the first matching row or null.
        /// With several matches, which one comes back depends on enumeration order.
        /// </summary>
        public DB.Ccard_progress getBylevel(int _level)
        {
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.level == _level)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccard_progress getByquality(String _quality)
        {
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.quality == _quality)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccard_progress getByamount(int _amount)
        {
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.amount == _amount)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccard_progress getBymoney(int _money)
        {
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.money == _money)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccard_progress getBypoints(int _points)
        {
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.points == _points)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccard_progress getByfan_coin(int _fan_coin)
        {
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.fan_coin == _fan_coin)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccard_progress getBycumulative(int _cumulative)
        {
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.cumulative == _cumulative)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        
        /// <summary>
        /// Each fillBy method below builds a new list of all matching rows, empty when none match,
        /// so callers can change it without touching the table.
        /// </summary>
        public List<DB.Ccard_progress> fillBylevel(int _level)
        {
            List<DB.Ccard_progress> lista = new List<DB.Ccard_progress>();
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.level == _level)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccard_progress> fillByquality(String _quality)
        {
            List<DB.Ccard_progress> lista = new List<DB.Ccard_progress>();
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.quality == _quality)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccard_progress> fillByamount(int _amount)
        {
            List<DB.Ccard_progress> lista = new List<DB.Ccard_progress>();
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.amount == _amount)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccard_progress> fillBymoney(int _money)
        {
            List<DB.Ccard_progress> lista = new List<DB.Ccard_progress>();
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.money == _money)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccard_progress> fillBypoints(int _points)
        {
            List<DB.Ccard_progress> lista = new List<DB.Ccard_progress>();
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.points == _points)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccard_progress> fillByfan_coin(int _fan_coin)
        {
            List<DB.Ccard_progress> lista = new List<DB.Ccard_progress>();
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.fan_coin == _fan_coin)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccard_progress> fillBycumulative(int _cumulative)
        {
            List<DB.Ccard_progress> lista = new List<DB.Ccard_progress>();
            foreach (KeyValuePair<int, Ccard_progress> item in datos)
            {
                if (item.Value.cumulative == _cumulative)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
    }
}
