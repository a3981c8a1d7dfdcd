// Generado automáticamente
using System.Collections.Generic;
using System.Linq;
using System;

namespace DB
{
    /// <summary>
    /// In-memory table of Ccard_items keyed by id, with the same save, load and scan queries as the
    /// other table classes. It also holds card logic. It selects the cards unlocked for a level, a
    /// quality and the owned characters, and loads card sprites. It reads per-quality limits from
    /// DAO.game_balance. It upgrades a card by combining DAO.account_cards, DAO.card_progress and
    /// DAO.accounts, then sends the result to the server asynchronously.
    /// </summary>
    public class Ccard_itemsDAO
    {
        /// <summary>
        /// Sprite cache, filled by the first GetSprite call and kept for the life of this instance.
        /// </summary>
        private List<UnityEngine.Sprite> scards;
        private Dictionary<int, Ccard_items> datos;
        private List<Ccard_items> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// Id counter for rows saved with id 0. It works the same way as in the other table
        /// classes.
        /// </summary>
        private int au = 1;

        public Ccard_itemsDAO()
        { 
            datos = new Dictionary<int, Ccard_items>();
        }



        /// SELECTORES
        
        /// <summary>
        /// Devuelve una lista con todas las cartas disponibles por el nivel y la calidad dada 
        /// </summary>
        public List<Ccard_items> fillBylevelAndQualityAndCharacter(int _level, string _quality, List<Ccharacters> characters)
        {
            // A card qualifies when its level is at or below _level and its quality string equals
            // _quality exactly. For example, with _level 3 and "rare", a rare card of level 2 with
            // tubi 0 is included. The same card with tubi 5 is included only if characters holds
            // an entry with youtubers_list_id 5 at level 2 or higher.
            List<Ccard_items> ret = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.level <= _level && entry.Value.quality == _quality)
                {
                    if(entry.Value.tubi == 0)
                    {
                        ret.Add(entry.Value);
                    }
                    else
                    {
                        // characters is read only here, for cards with a nonzero tubi. A null list
                        // therefore throws only once such a card passes the level and quality
                        // test.
                        if (is_inlist(characters, entry.Value.tubi, entry.Value.level))
                        {
                            ret.Add(entry.Value);
                        }
                    }
                }
            }
            return ret;
        }

        bool is_inlist(List<Ccharacters> characters, int tubi, int level)
        {
            // Returns true at the first character that matches the id and has at least the card's
            // level. An empty list gives false.
            for (int i =0; i < characters.Count;i++) 
                if (characters[i].youtubers_list_id == tubi && characters[i].level>= level)
                    return true;
            return false;
        }

        /// <summary>
        /// Devuelve el sprite de esta carta
        /// </summary>
        public UnityEngine.Sprite GetSprite( Ccard_items card)
        {
            // The first call loads every sprite under the Resources path "Cards/cards_sprites".
            // Later calls reuse that list, so it is not reloaded.
            if (scards == null)
            {
                UnityEngine.Sprite[] lisst = UnityEngine.Resources.LoadAll<UnityEngine.Sprite>("Cards/cards_sprites");
                scards = new List<UnityEngine.Sprite>(lisst);
            }
            // Exact name match against card_image. List.Find returns null when no sprite has that
            // name, and the first match when several do.
            return scards.Find(item => item.name == card.card_image);
        }

        /// <summary>
        /// Lee el valor del nivel máximo de la configuración del juego según la categoría de la carta
        /// </summary>
        public int getMaxCardLevel(Ccard_items ci)
        {
            int ret = 0;
            // Enum.Parse here is case-sensitive. It throws for a null quality or for a string that
            // names no member. A parsed member outside the four cases leaves the result at 0.
            switch ((TubiEnums.cardquality)Enum.Parse(typeof(TubiEnums.cardquality), ci.quality))
            {
                case TubiEnums.cardquality.common: ret = DAO.game_balance.gb_card_common_max_level.value; break;
                case TubiEnums.cardquality.rare: ret = DAO.game_balance.gb_card_rare_max_level.value; break;
                case TubiEnums.cardquality.epic: ret = DAO.game_balance.gb_card_epic_max_level.value; break;
                case TubiEnums.cardquality.legendary: ret = DAO.game_balance.gb_card_legend_max_level.value; break;
            }
            return ret;
        }
        /// <summary>
        /// Devuelve el valor de progreso de las cartas
        /// </summary>
        public int getUpgradeIncrement(Ccard_items ci)
        {
            // Same quality dispatch as getMaxCardLevel, but it reads the per-quality upgrade
            // values from DAO.game_balance. Any other member gives 0.
            int ret = 0;
            switch ((TubiEnums.cardquality)Enum.Parse(typeof(TubiEnums.cardquality), ci.quality))
            {
                case TubiEnums.cardquality.common: ret = DAO.game_balance.gb_card_common_upgrade.value; break;
                case TubiEnums.cardquality.rare: ret = DAO.game_balance.gb_card_rare_upgrade.value; break;
                case TubiEnums.cardquality.epic: ret = DAO.game_balance.gb_card_epic_upgrade.value; break;
                case TubiEnums.cardquality.legendary: ret = DAO.game_balance.gb_card_legend_upgrade.value; break;
            }
            return ret;
        }
        /// <summary>
        /// True si se puede mejorar esta carta
        /// </summary>
        public bool canUpgradeCard(Ccard_items ci) 
        {
            // Looks up the player's copy of this card by its id. With no such row, the answer is
            // false.
            var plCard = DAO.account_cards.getBycard_id(ci.id);
            if (plCard == null) return false;
            // Finds the cost row for the card's current level and quality. If none exists, no
            // upgrade is possible.
            var progressCD = DAO.card_progress.getBylevelAndQuality(plCard.level, ci.quality);
            if (progressCD == null) return false;
            int maxlevel = getMaxCardLevel(ci);
            // Both conditions must hold. For example, at level 3 with amount 12, a required amount
            // of 10 and a max level of 13, the result is true. With amount 9, or at level 13, it
            // is false.
            if (plCard.amount>=progressCD.amount && plCard.level<maxlevel)
                return true;

            return false;
        }

        /// <summary>
        /// Mejora esta carta si es posible; true si se ha mejorado
        /// </summary>
        public bool upgradeCard(Ccard_items ci)
        {
            // Same test as canUpgradeCard, but the lookups are used without null checks. A missing
            // account_cards or card_progress row throws NullReferenceException here.
            var plCard = DAO.account_cards.getBycard_id(ci.id);
            var progressCD = DAO.card_progress.getBylevelAndQuality(plCard.level, ci.quality);
            int maxlevel = getMaxCardLevel(ci);
            if (plCard.amount >= progressCD.amount && plCard.level < maxlevel)
            {
                UnityEngine.Debug.Log("UPGRADE "+plCard.level+","+ ci.quality +" = "+progressCD.money);

                ///Ahora gastamos
                if ( DAO.accounts.spendSoftCurrency(progressCD.money, TubiEnums.CurrencyItemType.cardEnhance, (plCard.level+1).ToString("0000"))) // este ultimo número es el incremento de nivel que cuesta el upgrade
                {
                    int increment = getUpgradeIncrement(ci);
                    // Amount and level are updated locally before the request is queued.
                    // SendToServerAsync does not block, so true means the local upgrade happened.
                    // For example, amount 12 with a requirement of 10 at level 3 becomes amount 2
                    // at level 4. The request carries level 4 and the money cost.
                    plCard.amount -= progressCD.amount;
                    plCard.level += 1;
                    UnityEngine.Debug.Log("Enviando al servidor Asincrono");
                    ServerUpgradeCard ac = new ServerUpgradeCard();
                    ac.acc =  (int)TubiEnums.ServerRequests.UpdateCard;
                    ac.cardid = plCard.card_id;
                    ac.money = progressCD.money;
                    ac.level = plCard.level;
                    GameMode_Base.Get().ActionManager.SendToServerAsync(ac);
                    return true;
                }
                else
                {
                    UnityEngine.Debug.Log("No hay dinerillo");
                    SoundManager.playSound("Popup_in",0);
                    // When the spend fails, this plays the popup sound and opens the soft-currency
                    // in-app store. It skips opening the store if the player is already in the
                    // store state.
                    if (GameMode_Base.Get().Player.getCurrentStateName() != StateStore.Name)
                    {
                        GameMode_Base.Get().Player.ManageEventLoading(new ShowStoreEvent(TubiEnums.StoreType.InApps, TubiEnums.StoreIAPsType.Soft));
                    }
                    return false;
                }
            }
            else
            {
                // Too few cards or already at the max level. Nothing is spent or changed.
                UnityEngine.Debug.Log("No hay Cartas suficientes para hacer esta accion");
                return false;
            }
        }





        /// <summary>
        /// Devuelve todos los que cumplan un criterio en una lista
        /// </summary>
        public  List<Ccard_items> getByLevelAndAvailable(int _level, int _available)
        {
            // Requires an exact level match, unlike fillBylevelAndQualityAndCharacter, which takes
            // every level up to the given one.
            List<Ccard_items> ret = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.level==_level && entry.Value.available==_available)
                    ret.Add(entry.Value);
            }
            return ret;
        }




        /// TABLA EN MEMORIA
        public static bool blocked = false;



        /// <summary>
        /// Borra todos los objetos seleccionados
        /// </summary>
        public void clear()
        {
            // Empties the table and drops the snapshot. au is not reset, so new ids continue
            // upward.
            datos.Clear();
            listaDatos = null;
        }


        /// <summary>
        /// Dejar la tabla de datos como la tabla parámetro
        /// </summary>
        public void load(List<Ccard_items> tabla)
        {
            // A null list is ignored. Otherwise rows are merged through save, so a repeated id
            // keeps the last row and id-0 rows get fresh ids.
            if (tabla == null) return;
            foreach (Ccard_items busqueda in tabla)
            {
                save(busqueda);
            }
        }
        private void autoincrement(Ccard_items o)
        {
            // With au at 1, ids 0, 7 and 2 end up as 1, 7 and 2, and au ends at 8.
            if (o.id == 0)
                o.id = au++;
            else
            if (o.id >= au)
                au = o.id + 1;
        }


        /// <summary>
        /// Actualizar o insertar
        /// </summary>
        public void save(Ccard_items o)
        {
            // The id is fixed before it is used as the dictionary key. The object is changed in
            // place, so the caller sees the assigned id.
            autoincrement(o);
            datos[o.id] = o;
            listaDatos = null;
        }



        /// <summary>
        /// Borrar 
        /// </summary>
        public bool Delete(Ccard_items o)
        {
            // Removal goes by id alone. Returns false without touching the snapshot when the id is
            // absent.
            if (datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            return false;
        }



        /// <summary>
        /// Conseguir por ID
        /// </summary>
        public Ccard_items getByid(int _pk)
        {
            Ccard_items sol = null;
            // A missing key leaves sol null, so the method returns null.
            datos.TryGetValue(_pk, out sol);
            return sol;
        }

        /// <summary>
        /// Devuelve todos los valores en una lista
        /// </summary>
        public List<Ccard_items> fill()
        {
            // Rebuilt only after a change. Until then every call returns the same list instance.
            if (listaDatos == null)
                listaDatos = datos.Values.ToList();
            return listaDatos;
        }
        /// <summary>
        /// First-match scan. When several cards share the value, the one returned depends on the
        /// order the dictionary is visited.
        /// </summary>
        public Ccard_items getByavailable(int _available)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.available == _available)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_items getBytype(string _type)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.type == _type)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// Quality is compared as an exact, case-sensitive string. This is the same string that
        /// getMaxCardLevel parses into the enum.
        /// </summary>
        public Ccard_items getByquality(string _quality)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.quality == _quality)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_items getByname(string _name)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.name == _name)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_items getBycard_image(string _card_image)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.card_image == _card_image)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_items getBy_key(string __key)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value._key == __key)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_items getBydesc_key(string _desc_key)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.desc_key == _desc_key)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// Returns only one card at this level. fillBylevel returns every card at it.
        /// </summary>
        public Ccard_items getBylevel(int _level)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.level == _level)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// With 0 this finds a card that needs no character, as in
        /// fillBylevelAndQualityAndCharacter.
        /// </summary>
        public Ccard_items getBytubi(int _tubi)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.tubi == _tubi)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_items getByskill_activate(string _skill_activate)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.skill_activate == _skill_activate)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_items getByskill_type(string _skill_type)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.skill_type == _skill_type)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_items getByskill_key(string _skill_key)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.skill_key == _skill_key)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// The first card found with this default_deck value, or null.
        /// </summary>
        public Ccard_items getBydefault_deck(int _default_deck)
        {
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.default_deck == _default_deck)
                    return entry.Value;
            }
            return null;
        }


        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillByavailable(int _available)
        {
            // Each fill method returns a new list, empty rather than null when nothing matches.
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.available == _available)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillBytype(string _type)
        {
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.type == _type)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillByquality(string _quality)
        {
            // Every card whose quality string equals the argument exactly.
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.quality == _quality)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillByname(string _name)
        {
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.name == _name)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillBycard_image(string _card_image)
        {
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.card_image == _card_image)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillBy_key(string __key)
        {
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value._key == __key)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillBydesc_key(string _desc_key)
        {
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.desc_key == _desc_key)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillBylevel(int _level)
        {
            // Exact level match. Cards below the level are not included.
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.level == _level)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillBytubi(int _tubi)
        {
            // Every card tied to this tubi value. 0 collects the cards that need no character.
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.tubi == _tubi)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillByskill_activate(string _skill_activate)
        {
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.skill_activate == _skill_activate)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillByskill_type(string _skill_type)
        {
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.skill_type == _skill_type)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillByskill_key(string _skill_key)
        {
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.skill_key == _skill_key)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_items> fillBydefault_deck(int _default_deck)
        {
            // A new list of every card with this default_deck value. Editing it leaves the table
            // unchanged.
            List<Ccard_items> sol = new List<Ccard_items>();
            foreach (KeyValuePair<int, Ccard_items> entry in datos)
            {
                if (entry.Value.default_deck == _default_deck)
                    sol.Add(entry.Value);
            }
            return sol;
        }
    }




}
