/*
 * Holds Cfriends_rewards records in memory, keyed by their integer id. Records enter through load
 * or save, which give each one an id through autoincrement and store it in the dictionary. Every
 * change made by save, Delete or clear drops the cached list, and fill rebuilds that list on its
 * next call. The getBy methods scan every stored record and return the first one whose field
 * matches, or null. The fillBy methods use the same scan but return a new list of all matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB
{
    public class Cfriends_rewardsDAO
    {
        /// <summary>
        /// Primary store with one record per id; saving a record whose id is already present
        /// replaces the earlier one.
        /// </summary>
        private Dictionary<int, Cfriends_rewards> datos;
        /// <summary>
        /// Snapshot of the dictionary values built lazily by fill; null means it must be rebuilt,
        /// so every method that changes the dictionary resets it.
        /// </summary>
        private List<Cfriends_rewards> listaDatos;
        public const bool isReadOnly = true;
        public static bool blocked = false;

        /// <summary>
        /// Next id to hand out, kept above every id autoincrement has seen. It starts at 1, so a
        /// record is never given id 0, which marks a record without an id.
        /// </summary>
        private int au = 1;

        public Cfriends_rewardsDAO()
        {
            // The cached list starts as null and is first built by fill.
            datos = new Dictionary<int, Cfriends_rewards>();
        }
        public void clear()
        {
            datos.Clear();
            // Only the records and the cache are dropped; the id counter keeps its value, so ids
            // given after clear continue from the highest id seen before.
            listaDatos = null;
        }
        public void load(List<Cfriends_rewards> tabla)
        {
            // A null table is ignored; an empty one changes nothing.
            if (tabla == null)
                return;
            // Each record goes through save, so it gets an id if it has none, and a later record
            // with the same id replaces an earlier one.
            foreach(Cfriends_rewards o in tabla)
                save(o);
        }
        private void autoincrement(Cfriends_rewards o)
        {
            // Example with the counter at 1: a record with id 0 gets 1 and the counter moves to 2;
            // a record with id 5 keeps 5 and the counter jumps to 6; a later record with id 0 gets
            // 6; a record with id 3 keeps 3 and the counter stays at 6. Negative ids are kept and
            // leave the counter unchanged.
            if (o.id == 0)
                o.id = au++;
            else
            if (o.id >= au)
                au = o.id + 1;
        }
        public void save(Cfriends_rewards o)
        {
            // The id must be settled before it is used as the dictionary key on the next line.
            autoincrement(o);
            // The indexer overwrites an existing entry, where Add would throw on a duplicate key.
            datos[o.id] = o;
            listaDatos = null;
        }
        public bool Delete(Cfriends_rewards o)
        {
            // Matching is by id only, so any object carrying the same id removes the stored
            // record. A null argument throws when o.id is read. The counter is not lowered, so
            // later saves do not hand out a removed id again.
            if (datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            return false;
        }
        public Cfriends_rewards getByid(int _pk)
        {
            Cfriends_rewards rValue = null;
            // TryGetValue sets rValue to null when the key is absent, so a missing id returns
            // null.
            datos.TryGetValue(_pk, out rValue);
            return rValue;
        }
        public List<Cfriends_rewards> fill()
        {
            // Until the next change the same list instance is returned on every call, so a caller
            // that edits it changes what later fill calls see, but not the dictionary.
            if (listaDatos == null)
                listaDatos = datos.Values.ToList<Cfriends_rewards>();
            return listaDatos;
        }
        public Cfriends_rewards getBylevel(int _level)
        {
            // A linear scan over all records. When several share the level, which one comes back
            // depends on the dictionary's enumeration order; null when none match.
            foreach (var item in datos)
                if(item.Value.level == _level)
                    return item.Value;
            return null;
        }
        /// <summary>
        /// The same first-match scan as getBylevel, applied to soft_1; the getBy methods down to
        /// food_3 differ only in the field they compare.
        /// </summary>
        public Cfriends_rewards getBysoft_1(int _soft_1)
        {
            foreach (var item in datos)
                if(item.Value.soft_1 == _soft_1)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getBysoft_2(int _soft_2)
        {
            foreach (var item in datos)
                if(item.Value.soft_2 == _soft_2)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getBysoft_3(int _soft_3)
        {
            foreach (var item in datos)
                if(item.Value.soft_3 == _soft_3)
                    return item.Value;
            return null;
        }
        /// <summary>
        /// Compares hard_1 with the first-match scan, returning null when nothing matches.
        /// </summary>
        public Cfriends_rewards getByhard_1(int _hard_1)
        {
            foreach (var item in datos)
                if(item.Value.hard_1 == _hard_1)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getByhard_2(int _hard_2)
        {
            foreach (var item in datos)
                if(item.Value.hard_2 == _hard_2)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getByhard_3(int _hard_3)
        {
            foreach (var item in datos)
                if(item.Value.hard_3 == _hard_3)
                    return item.Value;
            return null;
        }
        /// <summary>
        /// Compares food_1 with the first-match scan.
        /// </summary>
        public Cfriends_rewards getByfood_1(int _food_1)
        {
            foreach (var item in datos)
                if(item.Value.food_1 == _food_1)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getByfood_2(int _food_2)
        {
            foreach (var item in datos)
                if(item.Value.food_2 == _food_2)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getByfood_3(int _food_3)
        {
            foreach (var item in datos)
                if(item.Value.food_3 == _food_3)
                    return item.Value;
            return null;
        }
        /// <summary>
        /// The rate lookups use the same first-match scan on the rate fields, comparing ints
        /// exactly; a record whose rate is 0 matches a search for 0.
        /// </summary>
        public Cfriends_rewards getBysoft_1_rate(int _soft_1_rate)
        {
            foreach (var item in datos)
                if(item.Value.soft_1_rate == _soft_1_rate)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getBysoft_2_rate(int _soft_2_rate)
        {
            foreach (var item in datos)
                if(item.Value.soft_2_rate == _soft_2_rate)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getBysoft_3_rate(int _soft_3_rate)
        {
            foreach (var item in datos)
                if(item.Value.soft_3_rate == _soft_3_rate)
                    return item.Value;
            return null;
        }
        /// <summary>
        /// Compares hard_1_rate with the first-match scan.
        /// </summary>
        public Cfriends_rewards getByhard_1_rate(int _hard_1_rate)
        {
            foreach (var item in datos)
                if(item.Value.hard_1_rate == _hard_1_rate)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getByhard_2_rate(int _hard_2_rate)
        {
            foreach (var item in datos)
                if(item.Value.hard_2_rate == _hard_2_rate)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getByhard_3_rate(int _hard_3_rate)
        {
            foreach (var item in datos)
                if(item.Value.hard_3_rate == _hard_3_rate)
                    return item.Value;
            return null;
        }
        /// <summary>
        /// Compares food_1_rate with the first-match scan.
        /// </summary>
        public Cfriends_rewards getByfood_1_rate(int _food_1_rate)
        {
            foreach (var item in datos)
                if(item.Value.food_1_rate == _food_1_rate)
                    return item.Value;
            return null;
        }
        public Cfriends_rewards getByfood_2_rate(int _food_2_rate)
        {
            foreach (var item in datos)
                if(item.Value.food_2_rate == _food_2_rate)
                    return item.Value;
            return null;
        }
        /// <summary>
        /// Last of the first-match lookups; like the others it returns null when nothing matches.
        /// </summary>
        public Cfriends_rewards getByfood_3_rate(int _food_3_rate)
        {
            foreach (var item in datos)
                if(item.Value.food_3_rate == _food_3_rate)
                    return item.Value;
            return null;
        }
        /// <summary>
        /// Collects every record with the given level instead of only the first one.
        /// </summary>
        public List<Cfriends_rewards> fillBylevel(int _level)
        {
            // A new list is built on each call and never cached, so callers may change it freely;
            // when nothing matches it is empty, not null.
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.level == _level)
                    newlist.Add(item.Value);
            return newlist;
        }
        /// <summary>
        /// The same collecting scan as fillBylevel on soft_1; each fillBy method below differs only
        /// in the field it compares.
        /// </summary>
        public List<Cfriends_rewards> fillBysoft_1(int _soft_1)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.soft_1 == _soft_1)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillBysoft_2(int _soft_2)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.soft_2 == _soft_2)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillBysoft_3(int _soft_3)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.soft_3 == _soft_3)
                    newlist.Add(item.Value);
            return newlist;
        }
        /// <summary>
        /// Collects all records whose hard_1 matches.
        /// </summary>
        public List<Cfriends_rewards> fillByhard_1(int _hard_1)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.hard_1 == _hard_1)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillByhard_2(int _hard_2)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.hard_2 == _hard_2)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillByhard_3(int _hard_3)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.hard_3 == _hard_3)
                    newlist.Add(item.Value);
            return newlist;
        }
        /// <summary>
        /// Collects all records whose food_1 matches.
        /// </summary>
        public List<Cfriends_rewards> fillByfood_1(int _food_1)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.food_1 == _food_1)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillByfood_2(int _food_2)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.food_2 == _food_2)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillByfood_3(int _food_3)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.food_3 == _food_3)
                    newlist.Add(item.Value);
            return newlist;
        }
        /// <summary>
        /// Collects all records whose soft_1_rate matches, in the dictionary's enumeration order.
        /// </summary>
        public List<Cfriends_rewards> fillBysoft_1_rate(int _soft_1_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.soft_1_rate == _soft_1_rate)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillBysoft_2_rate(int _soft_2_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.soft_2_rate == _soft_2_rate)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillBysoft_3_rate(int _soft_3_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.soft_3_rate == _soft_3_rate)
                    newlist.Add(item.Value);
            return newlist;
        }
        /// <summary>
        /// Collects all records whose hard_1_rate matches.
        /// </summary>
        public List<Cfriends_rewards> fillByhard_1_rate(int _hard_1_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.hard_1_rate == _hard_1_rate)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillByhard_2_rate(int _hard_2_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.hard_2_rate == _hard_2_rate)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillByhard_3_rate(int _hard_3_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.hard_3_rate == _hard_3_rate)
                    newlist.Add(item.Value);
            return newlist;
        }
        /// <summary>
        /// Collects all records whose food_1_rate matches.
        /// </summary>
        public List<Cfriends_rewards> fillByfood_1_rate(int _food_1_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.food_1_rate == _food_1_rate)
                    newlist.Add(item.Value);
            return newlist;
        }
        public List<Cfriends_rewards> fillByfood_2_rate(int _food_2_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.food_2_rate == _food_2_rate)
                    newlist.Add(item.Value);
            return newlist;
        }
        /// <summary>
        /// Last collecting scan; like the others it reads the dictionary directly rather than the
        /// cached list from fill.
        /// </summary>
        public List<Cfriends_rewards> fillByfood_3_rate(int _food_3_rate)
        {
            List<Cfriends_rewards> newlist = new List<Cfriends_rewards>();
            foreach (var item in datos)
                if(item.Value.food_3_rate == _food_3_rate)
                    newlist.Add(item.Value);
            return newlist;
        }

    }
}
