/*
 * Holds Cchest_items rows in memory, keyed by id, and answers lookups on them. load passes each
 * row to save, which numbers rows whose id is 0 and stores them; every change drops the cached
 * list that fill builds on demand. Each getBy method scans all rows and returns the first whose
 * field equals the argument, and each fillBy method returns every such row.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Xml.Serialization;
using TubiEnums;

namespace DB{
    public class Cchest_itemsDAO
    {
        /// <summary>
        /// Primary store keyed by id. Every query reads from it.
        /// </summary>
        private Dictionary<int, Cchest_items> datos;
        private List<Cchest_items> listaDatos;
        public const bool isReadOnly = true;
        private int au = 1;
        static public bool blocked = false;

        public Cchest_itemsDAO()
        {
            datos = new Dictionary<int, Cchest_items>();
        }


        public Dictionary<int,Cchest_items> fillDictionary()
        {
            // Builds a new dictionary that holds the same row objects. Adding or removing entries
            // in it leaves this store unchanged, but edits to a row are seen by both.
            Dictionary<int,Cchest_items> dic = new Dictionary<int, Cchest_items>();
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                dic.Add(kv.Value.id,kv.Value);
            }
            return dic;
        }

        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        public void load(List<Cchest_items> tabla)
        {
            // A null table is ignored. Rows are stored in list order, so a later row with the same
            // id as an earlier one replaces it.
            if(tabla==null) return;
            foreach (Cchest_items o in tabla)
            {
                save(o);
            }
        }

        private void autoincrement(Cchest_items o)
        {
            // An id of 0 takes the counter. Any other id, even a negative one, is kept as it is,
            // and only an id at or above the counter moves the counter to that id plus one.
            if(o.id==0) o.id = au++;
            else if(o.id>=au) au = o.id+1;
        }

        public void save(Cchest_items o)
        {
            autoincrement (o);
            datos [o.id] = o;
            listaDatos = null;
        }

        public bool Delete(Cchest_items o)
        {
            // The lookup is by the row's id, not by reference, so a different object with the same
            // id removes the stored row.
            if(datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            else return false;
        }

        // Query Primary Key
        public Cchest_items getByid(int _pk)
        {
            Cchest_items o = null;
            datos.TryGetValue(_pk, out o);
            return o;
        }


        public List<Cchest_items> fill()
        {
            if (listaDatos == null)
            {
                // The list is built from the dictionary's values. Its order follows dictionary
                // enumeration, which Dictionary does not specify.
                listaDatos = datos.Values.ToList();
            }
            return listaDatos;
        }
        // Query All fields with Single index (auto)
        public Cchest_items getByloco_key(string _loco_key)
        {
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                // Strings are compared with ==, which is ordinal and case-sensitive. Passing null
                // finds a row whose loco_key is null.
                if (kv.Value.loco_key == _loco_key) return kv.Value;
            }
            return null;
        }
        public Cchest_items getBytime(int _time)
        {
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                // When several rows share a time value, dictionary enumeration order decides which
                // one is returned.
                if (kv.Value.time == _time) return kv.Value;
            }
            return null;
        }
        public Cchest_items getByhmoney(int _hmoney)
        {
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.hmoney == _hmoney) return kv.Value;
            }
            return null;
        }
        public Cchest_items getBybattle(int _battle)
        {
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.battle == _battle) return kv.Value;
            }
            return null;
        }
        public Cchest_items getByshop(int _shop)
        {
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.shop == _shop) return kv.Value;
            }
            return null;
        }
        public Cchest_items getByanalytics_key(string _analytics_key)
        {
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.analytics_key == _analytics_key) return kv.Value;
            }
            return null;
        }
        public List<Cchest_items> fillByloco_key(string _loco_key)
        {
            // Returns a new list each time, empty when nothing matches and never null, so a caller
            // may change it without touching the store.
            List<Cchest_items> tabla = new List<Cchest_items>();
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.loco_key == _loco_key) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_items> fillBytime(int _time)
        {
            List<Cchest_items> tabla = new List<Cchest_items>();
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.time == _time) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_items> fillByhmoney(int _hmoney)
        {
            List<Cchest_items> tabla = new List<Cchest_items>();
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.hmoney == _hmoney) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_items> fillBybattle(int _battle)
        {
            List<Cchest_items> tabla = new List<Cchest_items>();
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.battle == _battle) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_items> fillByshop(int _shop)
        {
            List<Cchest_items> tabla = new List<Cchest_items>();
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.shop == _shop) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_items> fillByanalytics_key(string _analytics_key)
        {
            List<Cchest_items> tabla = new List<Cchest_items>();
            foreach (KeyValuePair<int,Cchest_items> kv in datos)
            {
                if (kv.Value.analytics_key == _analytics_key) tabla.Add(kv.Value);
            }
            return tabla;
        }
    }
}
