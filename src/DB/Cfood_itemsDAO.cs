/*
 * Holds the food item table in memory, keyed by id, using the same load, save, autoincrement,
 * cache and lookup scheme as the dress item table. save assigns ids and invalidates the list that
 * fill caches, getBy methods return the first matching row, and fillBy methods return every
 * matching row. It also maps foods to sprites under the Foods resource folder and to localized
 * names by their _key. getRandomFood picks a random available food whose minlevel is at or below
 * the current character's level, through getByMaxlevelAndAvailable.
 */
namespace DB {
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

    public class Cfood_itemsDAO {
        /// <summary>
        /// Primary store, from id to row. Saving an existing id overwrites it, and enumeration
        /// order decides which row the first-match lookups return.
        /// </summary>
        private Dictionary<int, Cfood_items> datos;
        /// <summary>
        /// Cached values list for fill. Null means it must be rebuilt, and every mutating method
        /// resets it.
        /// </summary>
        private List<Cfood_items> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// Next id for rows saved with id 0. It starts at 1, is raised above each larger explicit
        /// id seen, and clear does not reset it.
        /// </summary>
        private int au;
        public Cfood_itemsDAO() {
            this.datos = new Dictionary<int, Cfood_items>();
            this.au = 1;
        }

        /// <summary>
        /// Returns a fresh list of all rows on each call, unlike fill, which returns one shared
        /// cached list. Callers may modify this list without affecting others.
        /// </summary>
        public List<Cfood_items> fillFoods() {
            List<Cfood_items> items = new List<Cfood_items>();
            foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {
                items.Add(entry.Value);                
            }
            return items;
        }


        /// <summary>
        /// Passes the food's _key to LocaleManager.getLiteral and returns its result. food must not
        /// be null.
        /// </summary>
        public string GetFoodName(Cfood_items food) {            
            return LocaleManager.getLiteral(food._key);
        }

        /// <summary>
        /// Builds the resource path from the id (id 12 gives Foods/food12) and loads a single
        /// sprite. Resources.Load returns null when nothing is at that path. A null food returns
        /// null before the id is read.
        /// </summary>
        public Sprite GetFoodSprite(Cfood_items food) {
            if (food == null) {
                return null;
            }
            StringBuilder strResourceSprite = new StringBuilder("Foods/food").Append(food.id);            
            return Resources.Load<Sprite>(strResourceSprite.ToString());
        }

        /// <summary>
        /// Uses the same path rule as the overload above, for callers holding only an id. The table
        /// is not consulted, so any id is accepted.
        /// </summary>
        public Sprite GetFoodSprite(int foodid) {            
            StringBuilder strResourceSprite = new StringBuilder("Foods/food").Append(foodid);            
            return Resources.Load<Sprite>(strResourceSprite.ToString());
        }

        /// <summary>
        /// Exact match on minlevel and available. See getByMaxlevelAndAvailable for the at-or-below
        /// version.
        /// </summary>
        public List<Cfood_items> getByMinlevelAndAvailable(int _minlevel, int _available) {
            List<Cfood_items> lresul = new List<Cfood_items>();

            foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.minlevel == _minlevel && entry.Value.available == _available) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }

        /// <summary>
        /// Despite the parameter name, the test is minlevel &lt;= _maxlevel, so it keeps every food
        /// unlocked at or below that level. Example with _maxlevel 3: foods of minlevel 1 and 3
        /// pass, and minlevel 4 does not.
        /// </summary>
        public List<Cfood_items> getByMaxlevelAndAvailable(int _maxlevel, int _available) {
            List<Cfood_items> lresul = new List<Cfood_items>();
            
            foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.minlevel <= _maxlevel && entry.Value.available == _available) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }

        /// <summary>
        /// Retorna una comida aleatoria valida para el nivel del personaje
        /// </summary>
        public Cfood_items getRandomFood() {
            // The character's level caps the foods' minlevel, and available must be 1.
            int maxLevel = DAO.characters.currentChar.level;
            List<Cfood_items> validItems = getByMaxlevelAndAvailable(maxLevel ,1);
            // Random.Range with int arguments excludes the upper bound, so the index runs from 0
            // to Count - 1 and each valid food is equally likely. With no valid food, Count is 0,
            // Range returns 0 and indexing the empty list throws. Callers therefore need at least
            // one available food at or below the level.
            return validItems[UnityEngine.Random.Range(0, validItems.Count)];
        }
        
        /// <summary>
        /// Empties the table and the cache. au keeps its value, so new automatic ids stay above
        /// earlier ones.
        /// </summary>
        public void clear() {
            this.datos.Clear();
            this.listaDatos = null;
        }

        /// <summary>
        /// Null is ignored. Rows go through save one by one in list order, so ids are assigned in
        /// that order.
        /// </summary>
        public void load(List<Cfood_items> tabla) {
            if (tabla == null) {
                return;
            }

            foreach (Cfood_items elemento in tabla) {
                this.save(elemento);
            }
        }

        /// <summary>
        /// A row with id 0 takes au and advances it, and a larger explicit id pushes au past it.
        /// Starting from au = 1, rows 0, 0, 2 get ids 1 and 2, then the explicit 2 is kept and
        /// replaces the second row in save.
        /// </summary>
        private void autoincrement(Cfood_items o) {
            if (o.id == 0) {
                o.id = au++;
            } else if (o.id >= au) {
                au = o.id + 1;
            }
        }
        public void save(Cfood_items o)
        {
            this.autoincrement(o);
            // The indexer inserts or overwrites, so a repeated id replaces the stored row.
            this.datos[o.id] = o;
            this.listaDatos = null;
        }

        /// <summary>
        /// Deletes by id, not by reference, and returns false when the id is absent. au stays
        /// unchanged.
        /// </summary>
        public bool Delete(Cfood_items o) {
            if (this.datos.ContainsKey(o.id)) {
                this.datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dictionary lookup that returns null when the id is absent.
        /// </summary>
        public Cfood_items getByid(int _pk){
            Cfood_items resul = null;
            this.datos.TryGetValue(_pk, out resul);
            return resul;
        }
        
        /// <summary>
        /// Builds the cache from the dictionary values once and returns that same list until save,
        /// Delete or clear resets it. Edits to the returned list therefore reach later callers.
        /// </summary>
        public List<Cfood_items> fill() {
            if (this.listaDatos == null) {
                listaDatos = listaDatos = this.datos.Values.ToList();
            }
            return listaDatos;
        }

        /// <summary>
        /// Linear scan that returns the first row with that available value, or null. Among several
        /// matches, which row wins depends on dictionary order. The getBy methods below share this
        /// shape.
        /// </summary>
        public Cfood_items getByavailable(int _available)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.available == _available) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getBy_key(string __key)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {        
                if (entry.Value._key == __key) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getBymodHappines(int _modHappines)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.modHappines == _modHappines) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getBymodHungrer(int _modHungrer)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.modHungrer == _modHungrer) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getBymodHygiene(int _modHygiene)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.modHygiene == _modHygiene) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getBymodBladder(int _modBladder)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.modBladder == _modBladder) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getBymodFatigue(int _modFatigue)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.modFatigue == _modFatigue) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getBymoney(int _money)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.money == _money) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getByhmoney(int _hmoney)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.hmoney == _hmoney) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cfood_items getByminlevel(int _minlevel)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.minlevel == _minlevel) {
                    return entry.Value;
                }
            }
            return null;
        }               

         /// <summary>
         /// shop is compared with ==, which is ordinal and case-sensitive. A null argument matches
         /// rows whose shop is null.
         /// </summary>
         public Cfood_items getByshop(string _shop)
        {
        foreach(KeyValuePair<int, Cfood_items> entry in this.datos) {
                if (entry.Value.shop == _shop) {
                    return entry.Value;
                }
            }
            return null;
        }               

         /// <summary>
         /// Returns a new list of all rows matching available, empty when none match. The fillBy
         /// methods that follow repeat this per field and leave the fill cache alone.
         /// </summary>
         public List<Cfood_items> fillByavailable(int _available) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.available == _available) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cfood_items> fillBy_key(string __key) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value._key == __key) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cfood_items> fillBymodHappines(int _modHappines) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.modHappines == _modHappines) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cfood_items> fillBymodHungrer(int _modHungrer) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.modHungrer == _modHungrer) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cfood_items> fillBymodHygiene(int _modHygiene) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.modHygiene == _modHygiene) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cfood_items> fillBymodBladder(int _modBladder) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.modBladder == _modBladder) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cfood_items> fillBymodFatigue(int _modFatigue) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.modFatigue == _modFatigue) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cfood_items> fillBymoney(int _money) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.money == _money) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cfood_items> fillByhmoney(int _hmoney) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.hmoney == _hmoney) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         /// <summary>
         /// Exact match on minlevel. getByMaxlevelAndAvailable gives the cumulative range instead.
         /// </summary>
         public List<Cfood_items> fillByminlevel(int _minlevel) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.minlevel == _minlevel) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         /// <summary>
         /// Returns every row whose shop equals the argument, in dictionary order, or an empty
         /// list.
         /// </summary>
         public List<Cfood_items> fillByshop(string _shop) {
             List<Cfood_items> lresul = new List<Cfood_items>();
             
            
             foreach (KeyValuePair<int, Cfood_items> entry in this.datos) {                 
                if (entry.Value.shop == _shop) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

        public static bool blocked = false;
      }
}
