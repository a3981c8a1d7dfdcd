/*
 * Holds Cchest_loot rows in memory by id and picks the loot row that applies to a chest type at a
 * given evolution value. getByEvolutionType treats the rows of one chest_type as ranges of level.
 * Each row covers values above the level of the row with the preceding id, when that row has the
 * same chest_type, up to and including its own level. When no range holds the value,
 * getMaxChestLevel supplies the row with the highest level for that type. The remaining members
 * load, number, cache and scan rows, with a getBy returning the first match and a fillBy returning
 * all matches for each field.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Xml.Serialization;
using TubiEnums;

namespace DB{
    public class Cchest_lootDAO
    {
        /// <summary>
        /// Rows keyed by id. getByEvolutionType depends on these keys, because it finds a row's
        /// lower bound by looking up the id one below it.
        /// </summary>
        private Dictionary<int, Cchest_loot> datos;
        private List<Cchest_loot> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// Next id given to a row saved with id 0. It is kept above the largest id seen.
        /// </summary>
        private int au = 1;
        static public bool blocked = false;

        public Cchest_lootDAO()
        {
            datos = new Dictionary<int, Cchest_loot>();
        }


        /// <summary>
        /// Worked example: rows 10, 11 and 12 have chest_type 2 and levels 5, 10 and 20, and row 9
        /// has another type. For evolution 7, row 10 has no same-type predecessor, so its bound is
        /// 0, and 7 is not in (0,5]. Row 11 takes bound 5 from row 10, and 7 is in (5,10], so row
        /// 11 is returned. Evolution 25 matches nothing and falls through to row 12, the highest
        /// level.
        /// </summary>
        public Cchest_loot getByEvolutionType(int evolution, int type){
            foreach(KeyValuePair<int,Cchest_loot> kv in datos){
                if (kv.Value.chest_type == type){
                    // A lower bound of 0 applies to the first row of a type and to any row whose
                    // id minus one is missing or belongs to another chest_type.
                    int prevLevelid = 0;
                    Cchest_loot prev = this.getByid(kv.Value.id-1);
                    if (prev!=null && prev.chest_type == type){
                        prevLevelid = prev.level;
                    }
                    // The range excludes the bound and includes the row's own level. With levels 5
                    // and 10, a value of 5 selects the lower row and 6 selects the upper one.
                    if (this.IsLevel(evolution,prevLevelid,kv.Value.level)){
                        return kv.Value;
                    }    
                }
            }
            // Reached when no range holds the value, such as 0, a negative value or anything above
            // the top level. It returns null when the type has no rows at all.
            return this.getMaxChestLevel(type);
        }

        /// <summary>
        /// True only when minimum &lt; value &lt;= maximum. With minimum 5 and maximum 10, 5 gives
        /// false and 10 gives true.
        /// </summary>
        private bool IsLevel(int value, int minimum, int maximum){
            return (value>minimum && value <= maximum);
        }

        private Cchest_loot getMaxChestLevel(int type){
            Cchest_loot max = null;
            foreach(KeyValuePair<int,Cchest_loot> kv in datos){
                if (kv.Value.chest_type == type){
                    // The strict comparison keeps the first row met among rows of equal level, in
                    // dictionary enumeration order.
                    if (max == null || kv.Value.level > max.level)
                        max = kv.Value;
                }
            }
            return max;
        }

                

        public void clear()
        {
            // Clearing does not reset au, so rows saved later with id 0 are numbered after the ids
            // seen before.
            datos.Clear();
            listaDatos = null;
        }



        public void load(List<Cchest_loot> tabla)
        {
            // A null table is ignored. A later row with the same id as an earlier one replaces it.
            if(tabla==null) return;
            foreach (Cchest_loot o in tabla)
            {
                save(o);
            }
        }

        private void autoincrement(Cchest_loot o)
        {
            // Example: with au at 1, saving ids 0, 7 and 0 gives ids 1 and 7, then 8, leaving au
            // at 9.
            if(o.id==0) o.id = au++;
            else if(o.id>=au) au = o.id+1;
        }

        public void save(Cchest_loot o)
        {
            autoincrement (o);
            // Storing a row under an existing id replaces it. If that row's level changes, so do
            // the ranges getByEvolutionType computes for that row and for the row at id plus one.
            datos [o.id] = o;
            listaDatos = null;
        }

        public bool Delete(Cchest_loot o)
        {
            // Removal is by id, not by reference. After a row is deleted, the row at id plus one
            // finds no predecessor in getByEvolutionType and gets a lower bound of 0.
            if(datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            else return false;
        }

        // Query Primary Key
        public Cchest_loot getByid(int _pk)
        {
            // Returns null for an id that is not stored. getByEvolutionType relies on this to
            // detect a missing predecessor.
            Cchest_loot o = null;
            datos.TryGetValue(_pk, out o);
            return o;
        }


        public List<Cchest_loot> fill()
        {
            if (listaDatos == null)
            {
                // The cached list is shared by every caller until save, Delete or clear sets it
                // back to null.
                listaDatos = datos.Values.ToList();
            }
            return listaDatos;
        }
        // Query All fields with Single index (auto)
        public Cchest_loot getBychest_type(int _chest_type)
        {
            // Returns the first row of that chest_type met in dictionary enumeration, which need
            // not be its lowest level. getByEvolutionType and fillBychest_type give results that
            // take level into account.
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.chest_type == _chest_type) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBylevel(int _level)
        {
            // Matches on level alone, across every chest_type.
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.level == _level) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBytier(int _tier)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // A miss returns null. When several rows match, the row that enumeration reaches
                // first is returned.
                if (kv.Value.tier == _tier) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBysoft_average(int _soft_average)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // This is exact integer equality, with no range or nearest-value match, so a value
                // lying between two rows' soft_average finds nothing.
                if (kv.Value.soft_average == _soft_average) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBysoft_desviacion(int _soft_desviacion)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.soft_desviacion == _soft_desviacion) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getByhard_average(int _hard_average)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.hard_average == _hard_average) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getByhard_desviacion(int _hard_desviacion)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.hard_desviacion == _hard_desviacion) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getByhard_rate(int _hard_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // When several rows share a hard_rate, no particular one is promised.
                if (kv.Value.hard_rate == _hard_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBymat_average(int _mat_average)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat_average == _mat_average) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBymat_desviacion(int _mat_desviacion)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat_desviacion == _mat_desviacion) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBymat_rate(int _mat_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat_rate == _mat_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBymat2_rate(int _mat2_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat2_rate == _mat2_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBymat3_rate(int _mat3_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat3_rate == _mat3_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBytotal_cards(int _total_cards)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // To find rows whose total_cards is at least or at most a value, filter fill()
                // instead. This method only matches equal values.
                if (kv.Value.total_cards == _total_cards) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getByrare_guaran(int _rare_guaran)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.rare_guaran == _rare_guaran) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getByepic_guaran(int _epic_guaran)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.epic_guaran == _epic_guaran) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBylegenda_guaran(int _legenda_guaran)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.legenda_guaran == _legenda_guaran) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBycommon_rate(int _common_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.common_rate == _common_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getByrare_rate(int _rare_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.rare_rate == _rare_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getByepic_rate(int _epic_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.epic_rate == _epic_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBylegend_rate(int _legend_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.legend_rate == _legend_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBynew_rate(int _new_rate)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.new_rate == _new_rate) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBycard_variety(int _card_variety)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // The match is on card_variety alone. The rarity-specific variety fields below are
                // separate lookups.
                if (kv.Value.card_variety == _card_variety) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBycard_variety_rare(int _card_variety_rare)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.card_variety_rare == _card_variety_rare) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBycard_variety_epic(int _card_variety_epic)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.card_variety_epic == _card_variety_epic) return kv.Value;
            }
            return null;
        }
        public Cchest_loot getBycard_variety_legend(int _card_variety_legend)
        {
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.card_variety_legend == _card_variety_legend) return kv.Value;
            }
            return null;
        }
        public List<Cchest_loot> fillBychest_type(int _chest_type)
        {
            // Collects every row of the chest_type in dictionary enumeration order, not sorted by
            // level. Sort the list by level before reading it as ranges.
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.chest_type == _chest_type) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBylevel(int _level)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // Can return rows from several chest types that share the same level.
                if (kv.Value.level == _level) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBytier(int _tier)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.tier == _tier) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBysoft_average(int _soft_average)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.soft_average == _soft_average) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBysoft_desviacion(int _soft_desviacion)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.soft_desviacion == _soft_desviacion) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillByhard_average(int _hard_average)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.hard_average == _hard_average) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillByhard_desviacion(int _hard_desviacion)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.hard_desviacion == _hard_desviacion) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillByhard_rate(int _hard_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // Returns a new list each time, empty when no row matches.
                if (kv.Value.hard_rate == _hard_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBymat_average(int _mat_average)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat_average == _mat_average) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBymat_desviacion(int _mat_desviacion)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat_desviacion == _mat_desviacion) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBymat_rate(int _mat_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat_rate == _mat_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBymat2_rate(int _mat2_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat2_rate == _mat2_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBymat3_rate(int _mat3_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.mat3_rate == _mat3_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBytotal_cards(int _total_cards)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // Equality only. Combine the results with fillBychest_type to narrow them to one
                // chest type.
                if (kv.Value.total_cards == _total_cards) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillByrare_guaran(int _rare_guaran)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.rare_guaran == _rare_guaran) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillByepic_guaran(int _epic_guaran)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.epic_guaran == _epic_guaran) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBylegenda_guaran(int _legenda_guaran)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.legenda_guaran == _legenda_guaran) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBycommon_rate(int _common_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.common_rate == _common_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillByrare_rate(int _rare_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.rare_rate == _rare_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillByepic_rate(int _epic_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.epic_rate == _epic_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBylegend_rate(int _legend_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // The rows in the list are the stored objects themselves, so changing a field on
                // one changes what later queries see.
                if (kv.Value.legend_rate == _legend_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBynew_rate(int _new_rate)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.new_rate == _new_rate) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBycard_variety(int _card_variety)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.card_variety == _card_variety) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBycard_variety_rare(int _card_variety_rare)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.card_variety_rare == _card_variety_rare) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBycard_variety_epic(int _card_variety_epic)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                if (kv.Value.card_variety_epic == _card_variety_epic) tabla.Add(kv.Value);
            }
            return tabla;
        }
        public List<Cchest_loot> fillBycard_variety_legend(int _card_variety_legend)
        {
            List<Cchest_loot> tabla = new List<Cchest_loot>();
            foreach (KeyValuePair<int,Cchest_loot> kv in datos)
            {
                // Like every fillBy here, this builds a fresh list, so a caller may add or remove
                // entries without touching the store or the cache behind fill.
                if (kv.Value.card_variety_legend == _card_variety_legend) tabla.Add(kv.Value);
            }
            return tabla;
        }
    }
}
