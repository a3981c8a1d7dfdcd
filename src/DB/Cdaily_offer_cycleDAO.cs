/*
 * Holds daily offer cycle rows in memory, keyed by integer id. Each row carries a day and six
 * slots, and each slot has soft, hard, quality and amount values. Rows are added by load or save,
 * where autoincrement fills a zero id from a running counter, and removed by Delete or clear. fill
 * returns a cached list of every row, and any save, Delete or clear discards it. All other lookups
 * scan every row: the getBy methods return the first match in the dictionary's enumeration order
 * or null, and the fillBy methods gather all matches into a fresh list.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB
{
    public class Cdaily_offer_cycleDAO
    {
        /// <summary>
        /// Rows keyed by the id they carried when save stored them.
        /// </summary>
        private Dictionary<int, Cdaily_offer_cycle> datos;
        /// <summary>
        /// Cached result of fill. It is set to null whenever the rows change, so the next fill
        /// rebuilds it from datos.
        /// </summary>
        private List<Cdaily_offer_cycle> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// Id counter. An id of 0 is treated as "no id yet", so handed-out ids start at 1 and keep
        /// rising across clear calls.
        /// </summary>
        private int au = 1;

        public Cdaily_offer_cycleDAO()
        {
            datos = new Dictionary<int, Cdaily_offer_cycle>();
        }
        /// <summary>
        /// Removes all rows and the cached list but keeps au. After rows with ids 1 to 5 are
        /// cleared, the next zero-id row still gets 6.
        /// </summary>
        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        public void load(List<Cdaily_offer_cycle> tabla)
        {
            // Passing null loads nothing. Rows are saved in list order, so a later row with the
            // same id replaces an earlier one.
            if (tabla == null) return;
            foreach (Cdaily_offer_cycle o in tabla)
            {
                save(o);
            }
        }

        private void autoincrement(Cdaily_offer_cycle o)
        {
            // Trace: with au at 1, rows with ids 0, 0 and 10 become 1, 2 and 10, leaving au at 11.
            // A later row with id 4 keeps 4, and au stays at 11.
            if (o.id == 0) o.id = au++;
            else
            if (o.id >= au) au = o.id + 1;
        }

        public void save(Cdaily_offer_cycle o)
        {
            autoincrement(o);
            // Overwrites silently on an existing id, so a row saved twice remains a single entry.
            datos[o.id] = o;
            // Resetting the cache here keeps fill from returning the rows as they were before this
            // save.
            listaDatos = null;
        }

        public bool Delete(Cdaily_offer_cycle o)
        {
            // Matches by id only, not by reference. When no such id is stored, it returns false
            // and leaves the cache intact.
            if (datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;

            }
            return false;
        }

        public Cdaily_offer_cycle getByid(int _pk)
        {
            Cdaily_offer_cycle ret = null;
            // A missing key leaves ret null, so callers must check the result before using it.
            datos.TryGetValue(_pk, out ret);
            return ret;
        }

        public List<Cdaily_offer_cycle> fill()
        {
            // The cached list is shared between calls. A caller that adds to it or sorts it
            // changes what later fill calls return, while datos stays untouched.
            if (listaDatos == null) listaDatos = datos.Values.ToList();
            return listaDatos;
        }

        /// <summary>
        /// Linear scan. With several rows for the same day, the code does not fix which one is
        /// returned, so fillByday is the way to see them all.
        /// </summary>
        public Cdaily_offer_cycle getByday(int _day)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.day == _day)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first row whose slot1_soft equals the argument, or null. When nothing
        /// matches, the loop has checked every row before returning.
        /// </summary>
        public Cdaily_offer_cycle getByslot1_soft(int _slot1_soft)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot1_soft == _slot1_soft)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Same first-match rule on slot1_hard. Two rows that both hold the value give back
        /// whichever one the enumeration reaches first.
        /// </summary>
        public Cdaily_offer_cycle getByslot1_hard(int _slot1_hard)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot1_hard == _slot1_hard)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Compared with string ==, which is ordinal and case-sensitive, so a quality in different
        /// letter case misses. A null argument finds a row whose slot1_quality is null.
        /// </summary>
        public Cdaily_offer_cycle getByslot1_quality(string _slot1_quality)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot1_quality == _slot1_quality)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null, not an exception, when no row has this slot1_amount.
        /// </summary>
        public Cdaily_offer_cycle getByslot1_amount(int _slot1_amount)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot1_amount == _slot1_amount)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// The slot 2 lookups follow the slot 1 pattern field for field; this one matches
        /// slot2_soft.
        /// </summary>
        public Cdaily_offer_cycle getByslot2_soft(int _slot2_soft)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot2_soft == _slot2_soft)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the first slot2_hard match comes back; use fillByslot2_hard when rows may share the
        /// value.
        /// </summary>
        public Cdaily_offer_cycle getByslot2_hard(int _slot2_hard)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot2_hard == _slot2_hard)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Letter case matters here too: a slot2_quality stored in one case is not found by an
        /// argument in another case.
        /// </summary>
        public Cdaily_offer_cycle getByslot2_quality(string _slot2_quality)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot2_quality == _slot2_quality)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// With an empty store the loop body never runs and null is returned at once.
        /// </summary>
        public Cdaily_offer_cycle getByslot2_amount(int _slot2_amount)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot2_amount == _slot2_amount)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// The result is the stored instance itself, so changes made to it are seen by every later
        /// lookup and by fill.
        /// </summary>
        public Cdaily_offer_cycle getByslot3_soft(int _slot3_soft)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot3_soft == _slot3_soft)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches slot3_hard exactly; no range or nearest-value search is done.
        /// </summary>
        public Cdaily_offer_cycle getByslot3_hard(int _slot3_hard)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot3_hard == _slot3_hard)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// A null argument matches only rows whose slot3_quality is null.
        /// </summary>
        public Cdaily_offer_cycle getByslot3_quality(string _slot3_quality)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot3_quality == _slot3_quality)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// First row with this slot3_amount, or null.
        /// </summary>
        public Cdaily_offer_cycle getByslot3_amount(int _slot3_amount)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot3_amount == _slot3_amount)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Same full pass as the other slot lookups, visiting every row at worst.
        /// </summary>
        public Cdaily_offer_cycle getByslot4_soft(int _slot4_soft)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot4_soft == _slot4_soft)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// slot4_hard equality only; rows that differ in every other field still match if this one
        /// agrees.
        /// </summary>
        public Cdaily_offer_cycle getByslot4_hard(int _slot4_hard)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot4_hard == _slot4_hard)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// The comparison is ordinal with no trimming, so a stored value with extra spaces will not
        /// match.
        /// </summary>
        public Cdaily_offer_cycle getByslot4_quality(string _slot4_quality)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot4_quality == _slot4_quality)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// First row with this slot4_amount, or null if none holds it.
        /// </summary>
        public Cdaily_offer_cycle getByslot4_amount(int _slot4_amount)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot4_amount == _slot4_amount)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// slot5_soft lookup with the shared first-match, null-on-miss behaviour.
        /// </summary>
        public Cdaily_offer_cycle getByslot5_soft(int _slot5_soft)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot5_soft == _slot5_soft)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns one row even when many share this slot5_hard; which one depends on enumeration
        /// order.
        /// </summary>
        public Cdaily_offer_cycle getByslot5_hard(int _slot5_hard)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot5_hard == _slot5_hard)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Case-sensitive match on slot5_quality; null matches a null field.
        /// </summary>
        public Cdaily_offer_cycle getByslot5_quality(string _slot5_quality)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot5_quality == _slot5_quality)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// slot5_amount lookup; a miss costs one pass over all rows.
        /// </summary>
        public Cdaily_offer_cycle getByslot5_amount(int _slot5_amount)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot5_amount == _slot5_amount)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// slot6_soft lookup, last slot of the set, same first-match rule.
        /// </summary>
        public Cdaily_offer_cycle getByslot6_soft(int _slot6_soft)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot6_soft == _slot6_soft)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Exact slot6_hard match or null.
        /// </summary>
        public Cdaily_offer_cycle getByslot6_hard(int _slot6_hard)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot6_hard == _slot6_hard)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// slot6_quality compared by value with ==, not by reference.
        /// </summary>
        public Cdaily_offer_cycle getByslot6_quality(string _slot6_quality)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot6_quality == _slot6_quality)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Last of the single-row lookups; null when no row has this slot6_amount.
        /// </summary>
        public Cdaily_offer_cycle getByslot6_amount(int _slot6_amount)
        {
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot6_amount == _slot6_amount)
                {
                    return pair.Value;
                }
            }

            return null;
        }


        /// <summary>
        /// Collects every row for the day into a new list. A day with no rows gives an empty list,
        /// never null, and order follows enumeration.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByday(int _day)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.day == _day)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds a fresh list on each call, so unlike fill the result is not cached and adding to
        /// or removing from it never affects the store.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot1_soft(int _slot1_soft)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot1_soft == _slot1_soft)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All rows whose slot1_hard equals the argument; the list is empty when none do.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot1_hard(int _slot1_hard)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot1_hard == _slot1_hard)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Uses the same case-sensitive string test as getByslot1_quality, so both agree on which
        /// rows match.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot1_quality(string _slot1_quality)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot1_quality == _slot1_quality)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// The list holds the stored rows themselves, so editing a returned row edits the store.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot1_amount(int _slot1_amount)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot1_amount == _slot1_amount)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Every row with this slot2_soft, in enumeration order.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot2_soft(int _slot2_soft)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot2_soft == _slot2_soft)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All slot2_hard matches; count the result to see how many rows share the value.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot2_hard(int _slot2_hard)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot2_hard == _slot2_hard)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Case-sensitive match on slot2_quality; a null argument collects rows whose field is
        /// null.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot2_quality(string _slot2_quality)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot2_quality == _slot2_quality)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All rows with this slot2_amount; never returns null.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot2_amount(int _slot2_amount)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot2_amount == _slot2_amount)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Every row with this slot3_soft value.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot3_soft(int _slot3_soft)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot3_soft == _slot3_soft)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All slot3_hard matches; an empty store gives an empty list.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot3_hard(int _slot3_hard)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot3_hard == _slot3_hard)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Collects rows whose slot3_quality equals the argument exactly.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot3_quality(string _slot3_quality)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot3_quality == _slot3_quality)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All rows with this slot3_amount.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot3_amount(int _slot3_amount)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot3_amount == _slot3_amount)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Every row with this slot4_soft value, scanned in one pass.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot4_soft(int _slot4_soft)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot4_soft == _slot4_soft)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All slot4_hard matches, in enumeration order.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot4_hard(int _slot4_hard)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot4_hard == _slot4_hard)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Case-sensitive collection on slot4_quality.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot4_quality(string _slot4_quality)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot4_quality == _slot4_quality)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All rows with this slot4_amount.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot4_amount(int _slot4_amount)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot4_amount == _slot4_amount)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Every row with this slot5_soft value.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot5_soft(int _slot5_soft)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot5_soft == _slot5_soft)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All slot5_hard matches; empty when none.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot5_hard(int _slot5_hard)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot5_hard == _slot5_hard)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Rows whose slot5_quality equals the argument by ordinal comparison.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot5_quality(string _slot5_quality)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot5_quality == _slot5_quality)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All rows with this slot5_amount.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot5_amount(int _slot5_amount)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot5_amount == _slot5_amount)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Every row with this slot6_soft value.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot6_soft(int _slot6_soft)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot6_soft == _slot6_soft)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// All slot6_hard matches in a new list.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot6_hard(int _slot6_hard)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot6_hard == _slot6_hard)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Rows whose slot6_quality matches exactly; a null argument collects null fields.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot6_quality(string _slot6_quality)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot6_quality == _slot6_quality)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Last list lookup: all rows with this slot6_amount, or an empty list.
        /// </summary>
        public List<Cdaily_offer_cycle> fillByslot6_amount(int _slot6_amount)
        {
            List<Cdaily_offer_cycle> ret = new List<Cdaily_offer_cycle>();
            foreach (KeyValuePair<int, Cdaily_offer_cycle> pair in datos)
            {
                if (pair.Value.slot6_amount == _slot6_amount)
                {
                    ret.Add(pair.Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// Static, so a single flag is shared by all instances of this class.
        /// </summary>
        public static bool blocked = false;

    }
}
