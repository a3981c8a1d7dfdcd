/*
 * Holds the dress item table in memory, keyed by id, and answers lookups over it. load feeds rows
 * through save, which assigns ids through autoincrement, stores them in the dictionary and drops
 * the list that fill caches; clear and Delete also drop that cache. The getBy methods return the
 * first row whose field equals the argument, and the fillBy methods return every such row.
 * getSprite and fillDefaultDress go through the DAO registry to a youtuber row: getSprite uses it
 * to build icon sprite paths, and fillDefaultDress reads its default torso, pants and shoes.
 */
namespace DB {
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

    public class Cdress_itemsDAO {
        /// <summary>
        /// Primary store, from id to row. Saving an id twice keeps only the last row, and this
        /// dictionary's enumeration order decides which row each first-match getBy method returns.
        /// </summary>
        private Dictionary<int, Cdress_items> datos;
        /// <summary>
        /// Snapshot of the dictionary values, built by fill. Null means stale, and every mutating
        /// method sets it back to null so the next fill rebuilds it.
        /// </summary>
        private List<Cdress_items> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// Next id to give a row saved with id 0. It starts at 1, is raised above each larger
        /// explicit id seen, and clear does not reset it.
        /// </summary>
        private int au;
        public Cdress_itemsDAO() {
            this.datos = new Dictionary<int, Cdress_items>();
            this.au = 1;
        }


        /// <summary>
        /// Loads the icon sprite for a clothing item as worn by the current character. The
        /// character's youtuber row gives the sex, which, with the Adult stage and Icon complexion,
        /// forms the base cloth path. The item's dress_family then picks the part type, and its
        /// name picks the sprite folder. Returns null when the family matches none of the six
        /// handled ones or when the folder holds no sprites.
        /// </summary>
        public Sprite getSprite(Cdress_items item) {
            // Requires a current character whose youtubers_list_id resolves to a youtuber row,
            // since that row's sex is read directly.
            Cyoutuber_list youtuber = DAO.youtuber_list.getByid(DAO.characters.currentChar.youtubers_list_id);
            var charSex = (TubiEnums.CharSex)youtuber.sex;
            string complexionPath = CharacterPartCustomizer.GetClothPath(TubiEnums.CharStage.Adult, charSex, TubiEnums.CharComplexion.Icon); 

            string folderPath = null;
            // dress_family is stored as text, so it is compared with the enum member's name. A
            // value that differs in case or spelling leaves folderPath null.
            if (item.dress_family == TubiEnums.DressFamily.Torso.ToString()) {
                folderPath = CharacterPartCustomizer.GetPartSpritePath(TubiEnums.CharPartType.TorsoCloth, string.Empty, string.Empty, complexionPath, item.name);
            }
            else if (item.dress_family == TubiEnums.DressFamily.Pants.ToString()) {
                folderPath = CharacterPartCustomizer.GetPartSpritePath(TubiEnums.CharPartType.HipsCloth, string.Empty, string.Empty, complexionPath, item.name);
            }
            else if (item.dress_family == TubiEnums.DressFamily.Shoes.ToString()) {
                folderPath = CharacterPartCustomizer.GetPartSpritePath(TubiEnums.CharPartType.FootCloth, string.Empty, string.Empty, complexionPath, item.name);
            }
            else if (item.dress_family == TubiEnums.DressFamily.Hat.ToString()) {
                folderPath = CharacterPartCustomizer.GetPartSpritePath(TubiEnums.CharPartType.HatComplement, string.Empty, string.Empty, complexionPath, item.name);

            }
            else if (item.dress_family == TubiEnums.DressFamily.Glasses.ToString()) {
                folderPath = CharacterPartCustomizer.GetPartSpritePath(TubiEnums.CharPartType.GlassesComplement, string.Empty, string.Empty, complexionPath, item.name);
            }
            else if (item.dress_family == TubiEnums.DressFamily.EarAccessory.ToString()) {
                folderPath = CharacterPartCustomizer.GetPartSpritePath(TubiEnums.CharPartType.EarComplement, string.Empty, string.Empty, complexionPath, item.name);
            }

            if (folderPath != null) {
                // LoadAll returns every sprite found under the folder, possibly an empty array.
                // Only the first one is used as the icon.
                Sprite[] arrSprites = Resources.LoadAll<Sprite>(folderPath);
                if (arrSprites != null && arrSprites.Length > 0) {
                    return arrSprites[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Devuelve los elementos de ropa por defecto del personaje
        /// </summary>
        public List<Cdress_items> fillDefaultDress(int _id_youtuber){
            // Always returns three entries in the order torso, pants, shoes, each looked up by the
            // id stored on the youtuber row. Each lookup result is added as returned, with no
            // check on what it found.
            List<Cdress_items> items = new List<Cdress_items>();

            // Requires _id_youtuber to resolve to a youtuber row, because its default ids are read
            // directly.
            Cyoutuber_list youtuber = DAO.youtuber_list.getByid(_id_youtuber);
            Cdress_items torso = DAO.dress_items.getByid(youtuber.default_torso);

            items.Add(torso);            

            Cdress_items pants = DAO.dress_items.getByid(youtuber.default_pants);
            items.Add(pants);


            Cdress_items shoes = DAO.dress_items.getByid(youtuber.default_shoes);
            items.Add(shoes);

            return items;
        }

        /// <summary>
        /// Collects rows whose level and available equal the arguments exactly and whose sex either
        /// equals sex or is 3. A row with sex 3 therefore appears for every sex value asked for.
        /// Example: with sex 1, rows of sex 1 and 3 pass and rows of sex 2 do not. Result order
        /// follows the dictionary.
        /// </summary>
        public List<Cdress_items> getByLevelAndAvailable(int _level, int _available, int sex) {
            List<Cdress_items> lresul = new List<Cdress_items>();

            foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.level == _level && entry.Value.available == _available) {
                    if (entry.Value.sex == sex || entry.Value.sex == 3) {
                        lresul.Add(entry.Value);
                    }
                    
                }
            }
            return lresul;
        }             

         public List<Cdress_items> fillSortedByLevelAndMoney()
        {/* order by level asc, order by hmoney asc, order by money asc */
             List<Cdress_items> resul = DAO.dress_items.fill();             
             // Produces a new sorted list. OrderBy and ThenBy are stable, so rows equal on all
             // three keys keep the order fill gave them, and the list fill returned is not
             // reordered.
             resul = resul.OrderBy(di => di.level).ThenBy(di => di.hmoney).ThenBy(di => di.money).ToList();             
             return resul;
         }
        
        /// <summary>
        /// Empties the table and drops the cache but leaves au as it was. Rows saved with id 0
        /// afterwards therefore keep numbering above the ids loaded before.
        /// </summary>
        public void clear() {
            this.datos.Clear();
            this.listaDatos = null;
        }

        /// <summary>
        /// A null table is ignored. Rows are saved in list order, which matters for id assignment
        /// because autoincrement sees each row only after the ones before it.
        /// </summary>
        public void load(List<Cdress_items> tabla) {
            if (tabla == null) {
                return;
            }

            foreach (Cdress_items elemento in tabla) {
                this.save(elemento);
            }
        }

        /// <summary>
        /// Keeps au above every id it has assigned or seen. Trace from au = 1 with rows of id 5, 0,
        /// 3: id 5 raises au to 6, id 0 is assigned 6 and au becomes 7, and id 3 is below au so it
        /// is kept. Explicit ids are never changed, so a later explicit id equal to one already
        /// assigned replaces that row in save. A row that gets an id is modified in place.
        /// </summary>
        private void autoincrement(Cdress_items o) {
            if (o.id == 0) {
                o.id = au++;
            } else if (o.id >= au) {
                au = o.id + 1;
            }
        }
        public void save(Cdress_items o)
        {
            this.autoincrement(o);
            // The indexer inserts or overwrites, so saving a row with an existing id replaces the
            // earlier row instead of failing.
            this.datos[o.id] = o;
            this.listaDatos = null;
        }

        /// <summary>
        /// Removes by id alone, so any row object carrying that id deletes the stored one. Returns
        /// false when no row has the id. au is not lowered, so autoincrement does not hand out the
        /// freed id again.
        /// </summary>
        public bool Delete(Cdress_items o) {
            if (this.datos.ContainsKey(o.id)) {
                this.datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Direct dictionary lookup that returns null when no row has that id.
        /// </summary>
        public Cdress_items getByid(int _pk){
            Cdress_items resul = null;
            this.datos.TryGetValue(_pk, out resul);
            return resul;
        }
        
        /// <summary>
        /// Returns the same cached list instance on every call until save, Delete or clear resets
        /// it. A change a caller makes to the returned list is therefore seen by later callers of
        /// fill. Order follows dictionary enumeration.
        /// </summary>
        public List<Cdress_items> fill() {
            if (this.listaDatos == null) {
                listaDatos = listaDatos = this.datos.Values.ToList();
            }
            return listaDatos;
        }

        /// <summary>
        /// Linear scan that returns the first row with the given available value, or null. With
        /// several matches, the winner depends on dictionary order, not on id. The getBy methods
        /// below follow the same pattern for their own field.
        /// </summary>
        public Cdress_items getByavailable(int _available)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.available == _available) {
                    return entry.Value;
                }
            }
            return null;
        }               

         /// <summary>
         /// String fields are compared with ==, which is ordinal and case-sensitive. A null
         /// argument matches rows whose field is null.
         /// </summary>
         public Cdress_items getByname(string _name)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {        
                if (entry.Value.name == _name) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBy_key(string __key)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {        
                if (entry.Value._key == __key) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBydress_family(string _dress_family)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {        
                if (entry.Value.dress_family == _dress_family) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBymoney(int _money)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.money == _money) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getByhmoney(int _hmoney)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.hmoney == _hmoney) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getByaddinfluence(int _addinfluence)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.addinfluence == _addinfluence) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBycolor(string _color)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.color == _color) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBylevel(int _level)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.level == _level) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getByrank(int _rank)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.rank == _rank) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBycard(int _card)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.card == _card) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBysex(int _sex)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.sex == _sex) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBystage(string _stage)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.stage == _stage) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBycomplexion(string _complexion)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.complexion == _complexion) {
                    return entry.Value;
                }
            }
            return null;
        }               

         public Cdress_items getBydescription(string _description)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.description == _description) {
                    return entry.Value;
                }
            }
            return null;
        }               

         /// <summary>
         /// Returns only the first row with this id_youtuber_default. Use fillByid_youtuber_default
         /// to get every row that shares the value.
         /// </summary>
         public Cdress_items getByid_youtuber_default(int _id_youtuber_default)
        {
        foreach(KeyValuePair<int, Cdress_items> entry in this.datos) {
                if (entry.Value.id_youtuber_default == _id_youtuber_default) {
                    return entry.Value;
                }
            }
            return null;
        }               

         /// <summary>
         /// Builds a new list of every row whose available equals the argument, empty when none
         /// match. The fillBy methods below repeat this for their own field and never touch the
         /// fill cache.
         /// </summary>
         public List<Cdress_items> fillByavailable(int _available) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.available == _available) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillByname(string _name) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.name == _name) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBy_key(string __key) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value._key == __key) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBydress_family(string _dress_family) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.dress_family == _dress_family) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBymoney(int _money) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.money == _money) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillByhmoney(int _hmoney) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.hmoney == _hmoney) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillByaddinfluence(int _addinfluence) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.addinfluence == _addinfluence) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBycolor(string _color) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.color == _color) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBylevel(int _level) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.level == _level) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillByrank(int _rank) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.rank == _rank) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBycard(int _card) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.card == _card) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         /// <summary>
         /// Unlike getByLevelAndAvailable, this matches sex exactly, so rows with sex 3 are
         /// returned only when 3 is asked for.
         /// </summary>
         public List<Cdress_items> fillBysex(int _sex) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.sex == _sex) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBystage(string _stage) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.stage == _stage) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBycomplexion(string _complexion) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.complexion == _complexion) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         public List<Cdress_items> fillBydescription(string _description) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.description == _description) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

         /// <summary>
         /// Returns all rows with the given id_youtuber_default, in dictionary order, or an empty
         /// list when none match.
         /// </summary>
         public List<Cdress_items> fillByid_youtuber_default(int _id_youtuber_default) {
             List<Cdress_items> lresul = new List<Cdress_items>();
             
            
             foreach (KeyValuePair<int, Cdress_items> entry in this.datos) {                 
                if (entry.Value.id_youtuber_default == _id_youtuber_default) {
                    lresul.Add(entry.Value);
                }
            }
            return lresul;
        }               

        public static bool blocked = false;
      }
}
