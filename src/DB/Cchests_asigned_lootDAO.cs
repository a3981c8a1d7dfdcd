/*
 * Keeps chest loot assignment rows in memory, keyed by their integer id, and answers every lookup
 * other than by id by scanning all rows for matching fields. Rows enter through load or save,
 * where autoincrement gives a zero id the next counter value, and they leave through Delete,
 * deleteLoot or clear. fill hands out a cached list of all rows, and every save, Delete and clear
 * drops that list so the next fill rebuilds it. The getBy and getLoot methods return the first
 * match in the dictionary's enumeration order or null, while the fillBy methods collect all
 * matches into a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB
{
    public class Cchests_asigned_lootDAO
    {
        /// <summary>
        /// Primary store, keyed by the id each row had when save stored it, so changing a row's id
        /// afterwards does not move it to a new key.
        /// </summary>
        private Dictionary<int, Cchests_asigned_loot> datos;
        /// <summary>
        /// Built lazily by fill from datos; null means it is stale and must be rebuilt on the next
        /// fill.
        /// </summary>
        private List<Cchests_asigned_loot> listaDatos;
        public const bool isReadOnly = false;
        /// <summary>
        /// Next id to hand out. It starts at 1 so that an id of 0 can mean "not yet assigned", and
        /// clear does not reset it.
        /// </summary>
        private int au = 1;

        public Cchests_asigned_lootDAO()
        {
            datos = new Dictionary<int, Cchests_asigned_loot>();
        }

        /// <summary>
        /// Matches grind point, chest, item type and item id together and returns null when no row
        /// matches. If several rows match, the one returned depends on enumeration order.
        /// </summary>
        public Cchests_asigned_loot getLoot(int grind_id, int chest_id, int item_type, int item_id)
        {
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.id_grind_point == grind_id && pair.Value.id_chest == chest_id && pair.Value.item == item_type && pair.Value.item_id == item_id)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Same test as the four-argument overload but without item_id, so it returns one of
        /// possibly several rows that hold different items of that type.
        /// </summary>
        public Cchests_asigned_loot getLoot(int grind_id, int chest_id, int item_type)
        {
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.id_grind_point == grind_id && pair.Value.id_chest == chest_id && pair.Value.item == item_type)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the row at a zero-based position among rows whose grind point equals grind_id.
        /// With three matches, positions 0..2 return rows and 3
        /// returns null; a negative position always returns null.
        /// </summary>
        public Cchests_asigned_loot getLootItem(int grind_id, int chest_id, int position)
        {
            // count advances only for rows that match both grind point and chest, so position
            // indexes that filtered subset in enumeration order, not the whole store.
            int count = 0;
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.id_grind_point == grind_id && pair.Value.id_chest == chest_id)
                {
                    // Comparing before incrementing is what makes position 0 select the first
                    // matching row.
                    if (position == count)
                        return pair.Value;

                    count++;
                }
            }

            return null;
        }

        /// <summary>
        /// Removes every row for the chest and grind point.
        /// </summary>
        public void deleteLoot(int grind_id, int chest_id)
        {
            // Matches are gathered first and removed in a second loop, so datos is not modified
            // while the foreach is still walking it.
            List<Cchests_asigned_loot> borrar = new List<Cchests_asigned_loot>();

            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.id_grind_point == grind_id && pair.Value.id_chest == chest_id)
                {
                    borrar.Add(pair.Value);
                }
            }

            foreach (Cchests_asigned_loot i in borrar)
            {
                // Each Delete also drops the cached fill list. When nothing matched, this loop
                // does not run and the store is unchanged.
                Delete(i);
            }
        }
        /// <summary>
        /// Empties the store but keeps au, so ids handed out after clear continue from the old
        /// counter instead of restarting at 1.
        /// </summary>
        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        public void load(List<Cchests_asigned_loot> tabla)
        {
            // A null table loads nothing. A null element inside the table would throw in save when
            // its id is read.
            if (tabla == null) return;
            foreach (Cchests_asigned_loot o in tabla)
            {
                save(o);
            }
        }

        private void autoincrement(Cchests_asigned_loot o)
        {
            // Example: with au at 1, two rows with id 0 become 1 and 2, leaving au at 3. A loaded
            // row with id 7 then moves au to 8. A row with an id below au, such as 2, keeps that
            // id.
            if (o.id == 0) o.id = au++;
            else
            if (o.id >= au) au = o.id + 1;
        }

        public void save(Cchests_asigned_loot o)
        {
            autoincrement(o);
            // The indexer replaces any row already stored under this id instead of failing on a
            // duplicate.
            datos[o.id] = o;
            listaDatos = null;
        }

        public bool Delete(Cchests_asigned_loot o)
        {
            // The lookup uses the id alone, so any object carrying a stored id removes the stored
            // row even if it is a different instance. It returns false when the id is absent.
            if (datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;

            }
            return false;
        }

        public Cchests_asigned_loot getByid(int _pk)
        {
            Cchests_asigned_loot ret = null;
            // TryGetValue leaves ret null for a missing key, so an unknown id yields null rather
            // than an exception.
            datos.TryGetValue(_pk, out ret);
            return ret;
        }

        public List<Cchests_asigned_loot> fill()
        {
            // The same list instance comes back on each call until a save, Delete or clear resets
            // it. Edits a caller makes to that list therefore show in later fill results but never
            // reach datos.
            if (listaDatos == null) listaDatos = datos.Values.ToList();
            return listaDatos;
        }

        public Cchests_asigned_loot getByid_grind_point(int _id_grind_point)
        {
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.id_grind_point == _id_grind_point)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        public Cchests_asigned_loot getByid_chest(int _id_chest)
        {
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.id_chest == _id_chest)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        public Cchests_asigned_loot getByitem(int _item)
        {
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.item == _item)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        public Cchests_asigned_loot getBydesc_item(string _desc_item)
        {
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                // desc_item is compared with string ==, which is case-sensitive value equality. A
                // null argument matches rows whose desc_item is null.
                if (pair.Value.desc_item == _desc_item)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        public Cchests_asigned_loot getByitem_id(int _item_id)
        {
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.item_id == _item_id)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        public Cchests_asigned_loot getByamount(int _amount)
        {
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.amount == _amount)
                {
                    return pair.Value;
                }
            }

            return null;
        }


        public List<Cchests_asigned_loot> fillByid_grind_point(int _id_grind_point)
        {
            // Each fillBy method builds a new list on every call and returns it empty, never null,
            // when no row matches.
            List<Cchests_asigned_loot> ret = new List<Cchests_asigned_loot>();
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.id_grind_point == _id_grind_point)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        public List<Cchests_asigned_loot> fillByid_chest(int _id_chest)
        {
            List<Cchests_asigned_loot> ret = new List<Cchests_asigned_loot>();
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.id_chest == _id_chest)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        public List<Cchests_asigned_loot> fillByitem(int _item)
        {
            List<Cchests_asigned_loot> ret = new List<Cchests_asigned_loot>();
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.item == _item)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        public List<Cchests_asigned_loot> fillBydesc_item(string _desc_item)
        {
            List<Cchests_asigned_loot> ret = new List<Cchests_asigned_loot>();
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.desc_item == _desc_item)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        public List<Cchests_asigned_loot> fillByitem_id(int _item_id)
        {
            List<Cchests_asigned_loot> ret = new List<Cchests_asigned_loot>();
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.item_id == _item_id)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        public List<Cchests_asigned_loot> fillByamount(int _amount)
        {
            List<Cchests_asigned_loot> ret = new List<Cchests_asigned_loot>();
            foreach (KeyValuePair<int, Cchests_asigned_loot> pair in datos)
            {
                if (pair.Value.amount == _amount)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Static, so one flag is shared by every instance of this class.
        /// </summary>
        public static bool blocked = false;

    }
}
