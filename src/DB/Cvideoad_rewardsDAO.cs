/*
 * Keeps an in-memory table of Cvideoad_rewards rows keyed by id, filled through load or save and
 * read back by id, as a whole list, or by linear scans on one column at a time. save gives a row
 * with id 0 the next number from a running counter, stores the row in the dictionary and drops the
 * cached list, so the next fill rebuilds it; Delete and clear drop that cache too. Each getBy
 * method returns the first row whose column equals the argument, and each fillBy method collects
 * every such row into a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB
{
    public class Cvideoad_rewardsDAO
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this class rather than held per
        /// table object.
        /// </summary>
        static public bool blocked = false;

        

        /// <summary>
        /// Main store with one row per id; a later save with the same id replaces the earlier row
        /// instead of adding a second one.
        /// </summary>
        private Dictionary<int, Cvideoad_rewards> datos;
 
        /// <summary>
        /// Snapshot of datos.Values built lazily by fill. Every method that changes datos sets it
        /// back to null, so fill never hands out a list from before a change.
        /// </summary>
        private List<Cvideoad_rewards> listaDatos;

        public const bool isReadOnly = true;

        /// <summary>
        /// Next id given to a row saved with id 0. autoincrement keeps it one above the highest id
        /// seen so far, starting from 1.
        /// </summary>
        private int au = 1;

 
        /// <summary>
        /// Starts with an empty table; rows arrive only through load or save.
        /// </summary>
        public Cvideoad_rewardsDAO()
        {
            datos = new Dictionary<int, Cvideoad_rewards>();
        }

        

 
        /// <summary>
        /// Empties the table and the cached list but leaves au as it was, so rows later saved with
        /// id 0 are numbered above the ids that existed before the clear.
        /// </summary>
        public  void clear()
        {
            datos.Clear();
            listaDatos = null;
        }
        /// <summary>
        /// Adds each row through save, so ids are assigned and the cache is reset just as for
        /// single saves. A null list is ignored. When two rows in the list share an id, the later
        /// one overwrites the earlier, so the last one wins.
        /// </summary>
        public void load(List<Cvideoad_rewards> tabla)
        {
            if (tabla == null)
            {
                return;
            }

            foreach (Cvideoad_rewards p in tabla)
            {
                save(p);
            } 
        }

        /// <summary>
        /// Example with au at 1, loading ids 5, 0, 3 in that order: 5 raises au to 6; 0 becomes id
        /// 6 and au moves to 7; 3 is below au and is kept as is. Negative ids are also kept
        /// unchanged and never move au.
        /// </summary>
        private void autoincrement(Cvideoad_rewards o)
        {
            if (o.id == 0)
            {
                o.id = au++;
            }
            else if (o.id >= au)
            {
                au = o.id + 1;
            }
        }
        /// <summary>
        /// When the id was 0, the assigned id is written back into the object passed in, so the
        /// caller's instance holds it after the call. The object itself is stored, not a copy, so
        /// later edits to it show up in the table.
        /// </summary>
        public void save(Cvideoad_rewards o)
        {
            autoincrement(o);
            datos[o.id] = o ;
            listaDatos = null;
        }
        /// <summary>
        /// Matches on id only: any object that carries a stored id removes that row, even when it
        /// is a different instance. When the id is absent, it returns false and leaves the cache
        /// untouched.
        /// </summary>
        public bool Delete(Cvideoad_rewards o)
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
        /// Direct dictionary lookup; returns null when no row has this id.
        /// </summary>
        public  Cvideoad_rewards getByid(int _pk)
        {
            Cvideoad_rewards o = null;
            datos.TryGetValue(_pk, out o);
            return o;
        }

 

        /// <summary>
        /// Builds the list once and returns that same instance on later calls until save, Delete or
        /// clear resets it. A caller that adds to or removes from this list changes what other
        /// callers of fill see. The order is the dictionary's enumeration order, which is not
        /// guaranteed to follow ids.
        /// </summary>
        public  List<Cvideoad_rewards> fill()
        {
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }
            return listaDatos;
        }

#region cache


        /// <summary>
        /// Linear scan over every row that returns the first match in dictionary enumeration order,
        /// or null when none matches. When several rows share the level, which one comes back
        /// depends on that order, so use fillBylevel to get all of them.
        /// </summary>
        public Cvideoad_rewards getBylevel(int _level)
        {
            foreach (var i in datos)
            {
                if (i.Value.level == _level)
                    return i.Value;
            }
            return null;
        }

        /// <summary>
        /// Same scan as getBylevel, applied to soft_1; the remaining getBy methods in this region
        /// differ only in the column they compare.
        /// </summary>
        public Cvideoad_rewards getBysoft_1(int _soft_1)
        {
            foreach (var i in datos)
            {
                if (i.Value.soft_1 == _soft_1)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getBysoft_2(int _soft_2)
        {
            foreach (var i in datos)
            {
                if (i.Value.soft_2 == _soft_2)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getBysoft_3(int _soft_3)
        {
            foreach (var i in datos)
            {
                if (i.Value.soft_3 == _soft_3)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByhard_1(int _hard_1)
        {
            foreach (var i in datos)
            {
                if (i.Value.hard_1 == _hard_1)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByhard_2(int _hard_2)
        {
            foreach (var i in datos)
            {
                if (i.Value.hard_2 == _hard_2)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByhard_3(int _hard_3)
        {
            foreach (var i in datos)
            {
                if (i.Value.hard_3 == _hard_3)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByfood_1(int _food_1)
        {
            foreach (var i in datos)
            {
                if (i.Value.food_1 == _food_1)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByfood_2(int _food_2)
        {
            foreach (var i in datos)
            {
                if (i.Value.food_2 == _food_2)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByfood_3(int _food_3)
        {
            foreach (var i in datos)
            {
                if (i.Value.food_3 == _food_3)
                    return i.Value;
            }
            return null;
        }

        /// <summary>
        /// The rate columns are compared by exact int equality like the others, so a lookup finds
        /// only rows holding exactly that value, not a range.
        /// </summary>
        public Cvideoad_rewards getBysoft_1_rate(int _soft_1_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.soft_1_rate == _soft_1_rate)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getBysoft_2_rate(int _soft_2_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.soft_2_rate == _soft_2_rate)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getBysoft_3_rate(int _soft_3_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.soft_3_rate == _soft_3_rate)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByhard_1_rate(int _hard_1_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.hard_1_rate == _hard_1_rate)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByhard_2_rate(int _hard_2_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.hard_2_rate == _hard_2_rate)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByhard_3_rate(int _hard_3_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.hard_3_rate == _hard_3_rate)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByfood_1_rate(int _food_1_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.food_1_rate == _food_1_rate)
                    return i.Value;
            }
            return null;
        }

        public Cvideoad_rewards getByfood_2_rate(int _food_2_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.food_2_rate == _food_2_rate)
                    return i.Value;
            }
            return null;
        }

        /// <summary>
        /// Last of the single-row lookups; like the others it costs a full pass over the rows
        /// whenever no row matches.
        /// </summary>
        public Cvideoad_rewards getByfood_3_rate(int _food_3_rate)
        {
            foreach (var i in datos)
            {
                if (i.Value.food_3_rate == _food_3_rate)
                    return i.Value;
            }
            return null;
        }


       


        /// <summary>
        /// Returns a new list on each call, empty when nothing matches, in dictionary enumeration
        /// order. Unlike fill it is not cached, so adding to or removing from it does not affect
        /// the table or other callers.
        /// </summary>
        public List<Cvideoad_rewards> fillBylevel(int _level)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.level == _level)
                    lista.Add(i.Value);
            }
            return lista;
        }

        /// <summary>
        /// Same pattern as fillBylevel, applied to soft_1; the fillBy methods below differ only in
        /// the column they test.
        /// </summary>
        public List<Cvideoad_rewards> fillBysoft_1(int _soft_1)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.soft_1 == _soft_1)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillBysoft_2(int _soft_2)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.soft_2 == _soft_2)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillBysoft_3(int _soft_3)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.soft_3 == _soft_3)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByhard_1(int _hard_1)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.hard_1 == _hard_1)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByhard_2(int _hard_2)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.hard_2 == _hard_2)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByhard_3(int _hard_3)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.hard_3 == _hard_3)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByfood_1(int _food_1)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.food_1 == _food_1)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByfood_2(int _food_2)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.food_2 == _food_2)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByfood_3(int _food_3)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.food_3 == _food_3)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillBysoft_1_rate(int _soft_1_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.soft_1_rate == _soft_1_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillBysoft_2_rate(int _soft_2_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.soft_2_rate == _soft_2_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillBysoft_3_rate(int _soft_3_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.soft_3_rate == _soft_3_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByhard_1_rate(int _hard_1_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.hard_1_rate == _hard_1_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByhard_2_rate(int _hard_2_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.hard_2_rate == _hard_2_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByhard_3_rate(int _hard_3_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.hard_3_rate == _hard_3_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByfood_1_rate(int _food_1_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.food_1_rate == _food_1_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cvideoad_rewards> fillByfood_2_rate(int _food_2_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.food_2_rate == _food_2_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }

        /// <summary>
        /// Like every filter here, it returns the stored row objects themselves, so editing a row
        /// from the result changes that row in the table.
        /// </summary>
        public List<Cvideoad_rewards> fillByfood_3_rate(int _food_3_rate)
        {
            List<Cvideoad_rewards> lista = new List<Cvideoad_rewards>();
            foreach (var i in datos)
            {
                if (i.Value.food_3_rate == _food_3_rate)
                    lista.Add(i.Value);
            }
            return lista;
        }


#endregion

    }

}
