using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using DB;
namespace DB
{
    /// <summary>
    /// In-memory table of Coffers rows keyed by their int id. Lookups other than getByid scan every
    /// row, so their cost grows with the table size. fill() serves a cached list that every change
    /// to the table discards.
    /// </summary>
    public class CoffersDAO
    {
        private Dictionary<int, Coffers> datos;
        private List<Coffers> listaDatos;
        public const Boolean isReadOnly = false;
        public static Boolean blocked = false;
        /// <summary>
        /// Next id handed to a row saved with id 0. clear() does not reset it, so ids keep counting
        /// up across reloads instead of restarting at 1.
        /// </summary>
        private int au = 1;
        public CoffersDAO()
        {
            datos = new Dictionary<int, Coffers>();
        }
        /// <summary>
        /// Metodo que te añade las ofertas compradas
        /// </summary>
        /// <param name="soft_amount">Soft currency gained after the purchase</param>
        /// <param name="hard_amount">Hard currency gained after the purchase</param>
        /// <param name="item_amount">Item amount (Material or Card)</param>
        /// <param name="material_id">Material ID reward (or 0 if the reward is a card)</param>
        /// <param name="card_id">Card ID reward (or 0 if the reward is a material)</param>
        public void AddOffer(int soft_amount, int hard_amount, int item_amount, int material_id, int card_id)
        {
            Debug.Log("entrando en el AddOffer");
            Debug.Log("AddOffer soft_amount " + soft_amount);
            Debug.Log("AddOffer hard_amount " + hard_amount);
            Debug.Log("AddOffer item_amount " + item_amount);
            Debug.Log("AddOffer material_id " + material_id);
            Debug.Log("AddOffer card_id " + card_id);
            //Si la oferta de material es >0 , o sea que nos han enviado un material_id, nos toca por un lado darle el oro y los diamantes y por el otro darle el material
            if (material_id > 0)
            {
                // Zero skips the call entirely. Any non-zero value is passed on unchanged,
                // including a negative one; this method does no sign check.
                if (soft_amount != 0)
                {
                    DAO.accounts.spendSoftCurrency(soft_amount, TubiEnums.CurrencyItemType.materialOffer, "Material Offer Purchased");
                }
                if (hard_amount != 0)
                {
                    DAO.accounts.spendHardCurrency(hard_amount, TubiEnums.CurrencyItemType.materialOffer, "Material Offer Purchased");
                }
                // When item_amount is zero or negative, the material is not granted and no
                // analytics event is sent, but the currency above has already been applied.
                if (item_amount > 0)
                {
                    bool hasInventoryItem = GameMode_Base.Get().DataManager.inventory.AddMaterialOffer(material_id, item_amount);
                    // A false result is only logged. Execution continues, so the purchase event
                    // below is still tracked for a material the inventory did not confirm.
                    if (!hasInventoryItem)
                    {
                        Debug.LogError("No deberia darse este caso");
                    }
                    // The event label joins the prefix and the id, so material 7 is tracked as
                    // "Material_7". The quantity is sent as the event value.
                    Tracker.trackEvent("OFFERS", "PURCHASE", "Material_" + material_id, item_amount);
                }
            }
            else if (card_id > 0)
            {
                if (soft_amount != 0)
                {
                    DAO.accounts.spendSoftCurrency(soft_amount, TubiEnums.CurrencyItemType.cardOffer, "Card Offer Purchased");
                }
                if (hard_amount != 0)
                {
                    DAO.accounts.spendHardCurrency(hard_amount, TubiEnums.CurrencyItemType.cardOffer, "Card Offer Purchased");
                }
                if (item_amount > 0)
                {
                    // The account's card is looked up twice, once to test and once to write. Both
                    // calls must return the same row for the assignment to land on the card that
                    // was checked.
                    if (DAO.account_cards.getBycard_id(card_id) != null)
                    {
                        DAO.account_cards.getBycard_id(card_id).amount += item_amount;
                        Tracker.trackEvent("OFFERS", "PURCHASE", "OldCard_" + card_id, item_amount);
                    }
                    else
                    {
                        // The player has no row for this card yet; one copy unlocks it at level 1.
                        Caccount_cards card = new Caccount_cards();
                        card.card_id = card_id;
                        card.amount = item_amount - 1;
                        card.level = 1;
                        DAO.account_cards.save(card);
                        // The PlayerPrefs key is the prefix followed by the card id, so card 12
                        // sets "New_Card_Alert12" to 1. The value persists across sessions until
                        // other code changes it.
                        PlayerPrefs.SetInt("New_Card_Alert" + card.card_id, 1); //El poner alerta de nueva carta en el store_detail_panel permite el feedback para que si compras un cofre o chollo de la carta no queden esos avisos
                        Tracker.trackEvent("OFFERS", "PURCHASE", "NewCard_" + card_id, item_amount);
                    }
                }
            }
            else
            {
                // Reached when both ids are zero or negative. No currency has been spent on this
                // path.
                Debug.LogError("Material y Carta a 0 en Add Offer!!!");
            }
        }
        /// <summary>
        /// Borra los datos
        /// </summary>
        public void clear()
        {
            // Empties the table but keeps au. After clearing a table whose highest id was 9, the
            // next row saved with id 0 gets 10.
            datos.Clear();
            listaDatos = null;
        }
        /// <summary>
        /// Carga una tabla, está pensado en cargar un nuevo setup en caliente
        /// </summary>
        public void load(List<Coffers> tabla)
        {
            if (tabla == null)
                return;

            // Rows are saved in list order, which decides the ids given to rows with id 0. For
            // example, starting with au 1, the rows [5, 0] become [5, 6] and au ends at 7, while
            // [0, 5] become [1, 5] and au ends at 6.
            foreach (Coffers o in tabla)
            {
                this.save(o);
            }
        }
        /// <summary>
        /// Modifica el autoincrement de la tabla
        /// </summary>
        private void autoincrement(Coffers o)
        {
            // Id 0 means "assign one" and the row's id field is overwritten in place. An explicit
            // id at or above au moves au past it, so later generated ids never reuse it. A
            // negative or lower explicit id is kept as given and does not move au.
            if (o.id == 0)
                o.id = au++;
            else if (o.id >= au)
                au = o.id + 1;
        }
        /// <summary>
        /// Guarda un objeto en la tabla
        /// </summary>
        public void save(Coffers o)
        {
            // Must run before the dictionary write, because it may change o.id, and the row has to
            // be stored under the final id.
            this.autoincrement(o);
            // The indexer inserts or overwrites, so saving a row whose id already exists silently
            // replaces the stored row.
            datos[o.id] = o;
            // Discards the cached list so the next fill() includes this row.
            listaDatos = null;
        }
        /// <summary>
        /// Borra un objeto en la tabla
        /// </summary>
        public Boolean Delete(Coffers o)
        {

            // Matching is by id only. Any object carrying the same id removes the stored row, even
            // if it is a different instance. A null argument throws when its id is read.
            if (datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Te búsca un objeto de la tabla con la llave id
        /// </summary>
        public Coffers getByid(int _pk)
        {
            Coffers o = null;
            // TryGetValue leaves o null when the id is absent, so a missing key returns null
            // instead of throwing.
            datos.TryGetValue(_pk, out o);
            return o;
        }
        /// <summary>
        /// Dame todos los datos de la tabla
        /// </summary>
        public List<Coffers> fill()
        {
            // The same list instance is returned on every call until save, Delete or clear
            // discards it. Callers share that list, and its order is the dictionary's enumeration
            // order, not id order.
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }
            return listaDatos;
        }
        /// <summary>
        /// Find a Coffers on the 'account_id' field -- account_id: Unique Account ID 
        /// </summary>
        /// <param name="_account_id">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByaccount_id(int _account_id)
        {
            // Returns the first row found in dictionary enumeration order. When several rows
            // match, which one comes back is not defined by id. Returns null when none match.
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.account_id == _account_id)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'date' field -- date: Date when the coffers become available for the user
        /// </summary>
        /// <param name="_date">long</param>
        /// <returns>Coffers</returns>
        public Coffers getBydate(long _date)
        {
            // Exact match on the long value. Rows with nearby dates are not returned.
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.date == _date)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot1_card_id' field -- slot1_card_id: Slot1 Card_Id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot1_card_id">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot1_card_id(int _slot1_card_id)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                // The field comment says zero means an empty slot, so passing 0 matches rows where
                // this slot has no card.
                if (_entry.Value.slot1_card_id == _slot1_card_id)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot1_soft' field -- slot1_soft: Slot1 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot1_soft">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot1_soft(int _slot1_soft)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot1_soft == _slot1_soft)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot1_hard' field -- slot1_hard: Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot1_hard">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot1_hard(int _slot1_hard)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot1_hard == _slot1_hard)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot1_amount' field -- slot1_amount: Slot1 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot1_amount">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot1_amount(int _slot1_amount)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot1_amount == _slot1_amount)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot2_card_id' field -- slot2_card_id: Slot2 Card_Id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot2_card_id">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot2_card_id(int _slot2_card_id)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_card_id == _slot2_card_id)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot2_soft' field -- slot2_soft: Slot2 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot2_soft">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot2_soft(int _slot2_soft)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_soft == _slot2_soft)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot2_hard' field -- slot2_hard: Slot2 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot2_hard">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot2_hard(int _slot2_hard)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_hard == _slot2_hard)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot2_amount' field -- slot2_amount: Slot2 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot2_amount">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot2_amount(int _slot2_amount)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_amount == _slot2_amount)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot3_card_id' field -- slot3_card_id: Slot3 Card_Id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot3_card_id">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot3_card_id(int _slot3_card_id)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_card_id == _slot3_card_id)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot3_soft' field -- slot3_soft: Slot3 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot3_soft">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot3_soft(int _slot3_soft)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_soft == _slot3_soft)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot3_hard' field -- slot3_hard: Slot3 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot3_hard">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot3_hard(int _slot3_hard)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_hard == _slot3_hard)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot3_amount' field -- slot3_amount: Slot3 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot3_amount">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot3_amount(int _slot3_amount)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_amount == _slot3_amount)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot4_material_id' field -- slot4_material_id: Slot4 Material_Id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot4_material_id">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot4_material_id(int _slot4_material_id)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                // Slots 4 to 6 carry a material id where slots 1 to 3 carry a card id.
                if (_entry.Value.slot4_material_id == _slot4_material_id)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot4_soft' field -- slot4_soft: Slot4 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot4_soft">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot4_soft(int _slot4_soft)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot4_soft == _slot4_soft)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot4_hard' field -- slot4_hard: Slot4 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot4_hard">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot4_hard(int _slot4_hard)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot4_hard == _slot4_hard)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot4_amount' field -- slot4_amount: SLot4 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot4_amount">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot4_amount(int _slot4_amount)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot4_amount == _slot4_amount)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot5_material_id' field -- slot5_material_id: Slot5 Material_id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot5_material_id">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot5_material_id(int _slot5_material_id)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_material_id == _slot5_material_id)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot5_soft' field -- slot5_soft: Slot5 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot5_soft">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot5_soft(int _slot5_soft)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_soft == _slot5_soft)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot5_hard' field -- slot5_hard: Slot5 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot5_hard">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot5_hard(int _slot5_hard)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_hard == _slot5_hard)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot5_amount' field -- slot5_amount: Slot5 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot5_amount">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot5_amount(int _slot5_amount)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_amount == _slot5_amount)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot6_material_id' field -- slot6_material_id: Slot6 Material_id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot6_material_id">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot6_material_id(int _slot6_material_id)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_material_id == _slot6_material_id)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot6_soft' field -- slot6_soft: Slot6 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot6_soft">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot6_soft(int _slot6_soft)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_soft == _slot6_soft)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot6_hard' field -- slot6_hard: Slot6 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot6_hard">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot6_hard(int _slot6_hard)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_hard == _slot6_hard)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot6_amount' field -- slot6_amount: Slot6 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot6_amount">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot6_amount(int _slot6_amount)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_amount == _slot6_amount)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot1_comprada' field -- slot1_comprada: Slot1 Compra was resolved 
        /// </summary>
        /// <param name="_slot1_comprada">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot1_comprada(int _slot1_comprada)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                // Same first-match rule as the other single-row lookups. Use fillByslot1_comprada
                // to get every row with this value.
                if (_entry.Value.slot1_comprada == _slot1_comprada)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot2_comprada' field -- slot2_comprada: Slot2 Compra was resolved 
        /// </summary>
        /// <param name="_slot2_comprada">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot2_comprada(int _slot2_comprada)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_comprada == _slot2_comprada)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot3_comprada' field -- slot3_comprada: Slot3 Compra was resolved
        /// </summary>
        /// <param name="_slot3_comprada">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot3_comprada(int _slot3_comprada)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_comprada == _slot3_comprada)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot4_comprada' field -- slot4_comprada: Slot4 Compra was resolved
        /// </summary>
        /// <param name="_slot4_comprada">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot4_comprada(int _slot4_comprada)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot4_comprada == _slot4_comprada)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot5_comprada' field -- slot5_comprada: Slot5 Compra was resolved 
        /// </summary>
        /// <param name="_slot5_comprada">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot5_comprada(int _slot5_comprada)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_comprada == _slot5_comprada)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Coffers on the 'slot6_comprada' field -- slot6_comprada: Slot6 Compra was resolved 
        /// </summary>
        /// <param name="_slot6_comprada">int</param>
        /// <returns>Coffers</returns>
        public Coffers getByslot6_comprada(int _slot6_comprada)
        {
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_comprada == _slot6_comprada)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find all Coffers on the 'account_id' field -- account_id: Unique Account ID 
        /// </summary>
        /// <param name="_account_id">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByaccount_id(int _account_id)
        {
            // Always returns a new list, which is empty rather than null when nothing matches, so
            // callers can modify it without touching the table.
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.account_id == _account_id)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'date' field -- date: Date when the coffers become available for the user
        /// </summary>
        /// <param name="_date">long</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillBydate(long _date)
        {
            // Exact match on the long value, collected in dictionary enumeration order.
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.date == _date)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot1_card_id' field -- slot1_card_id: Slot1 Card_Id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot1_card_id">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot1_card_id(int _slot1_card_id)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                // Passing 0 collects every row whose slot 1 is empty, according to the field
                // comment.
                if (_entry.Value.slot1_card_id == _slot1_card_id)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot1_soft' field -- slot1_soft: Slot1 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot1_soft">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot1_soft(int _slot1_soft)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot1_soft == _slot1_soft)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot1_hard' field -- slot1_hard: Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot1_hard">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot1_hard(int _slot1_hard)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot1_hard == _slot1_hard)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot1_amount' field -- slot1_amount: Slot1 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot1_amount">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot1_amount(int _slot1_amount)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot1_amount == _slot1_amount)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot2_card_id' field -- slot2_card_id: Slot2 Card_Id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot2_card_id">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot2_card_id(int _slot2_card_id)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_card_id == _slot2_card_id)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot2_soft' field -- slot2_soft: Slot2 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot2_soft">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot2_soft(int _slot2_soft)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_soft == _slot2_soft)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot2_hard' field -- slot2_hard: Slot2 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot2_hard">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot2_hard(int _slot2_hard)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_hard == _slot2_hard)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot2_amount' field -- slot2_amount: Slot2 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot2_amount">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot2_amount(int _slot2_amount)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_amount == _slot2_amount)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot3_card_id' field -- slot3_card_id: Slot3 Card_Id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot3_card_id">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot3_card_id(int _slot3_card_id)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_card_id == _slot3_card_id)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot3_soft' field -- slot3_soft: Slot3 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot3_soft">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot3_soft(int _slot3_soft)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_soft == _slot3_soft)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot3_hard' field -- slot3_hard: Slot3 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot3_hard">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot3_hard(int _slot3_hard)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_hard == _slot3_hard)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot3_amount' field -- slot3_amount: Slot3 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot3_amount">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot3_amount(int _slot3_amount)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_amount == _slot3_amount)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot4_material_id' field -- slot4_material_id: Slot4 Material_Id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot4_material_id">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot4_material_id(int _slot4_material_id)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                // Passing 0 collects every row whose slot 4 has no material, according to the
                // field comment.
                if (_entry.Value.slot4_material_id == _slot4_material_id)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot4_soft' field -- slot4_soft: Slot4 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot4_soft">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot4_soft(int _slot4_soft)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot4_soft == _slot4_soft)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot4_hard' field -- slot4_hard: Slot4 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot4_hard">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot4_hard(int _slot4_hard)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot4_hard == _slot4_hard)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot4_amount' field -- slot4_amount: SLot4 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot4_amount">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot4_amount(int _slot4_amount)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot4_amount == _slot4_amount)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot5_material_id' field -- slot5_material_id: Slot5 Material_id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot5_material_id">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot5_material_id(int _slot5_material_id)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_material_id == _slot5_material_id)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot5_soft' field -- slot5_soft: Slot5 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot5_soft">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot5_soft(int _slot5_soft)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_soft == _slot5_soft)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot5_hard' field -- slot5_hard: Slot5 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot5_hard">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot5_hard(int _slot5_hard)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_hard == _slot5_hard)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot5_amount' field -- slot5_amount: Slot5 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot5_amount">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot5_amount(int _slot5_amount)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_amount == _slot5_amount)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot6_material_id' field -- slot6_material_id: Slot6 Material_id Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot6_material_id">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot6_material_id(int _slot6_material_id)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_material_id == _slot6_material_id)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot6_soft' field -- slot6_soft: Slot6 Amount of Soft Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot6_soft">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot6_soft(int _slot6_soft)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_soft == _slot6_soft)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot6_hard' field -- slot6_hard: Slot6 Amount of Hard Currency Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot6_hard">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot6_hard(int _slot6_hard)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_hard == _slot6_hard)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot6_amount' field -- slot6_amount: Slot6 Amount of Cards Reward [if zero nothing]
        /// </summary>
        /// <param name="_slot6_amount">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot6_amount(int _slot6_amount)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_amount == _slot6_amount)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot1_comprada' field -- slot1_comprada: Slot1 Compra was resolved 
        /// </summary>
        /// <param name="_slot1_comprada">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot1_comprada(int _slot1_comprada)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                // Gathers every row whose slot 1 has this comprada value. The value is compared as
                // a plain int, so any encoding beyond equality is up to the callers.
                if (_entry.Value.slot1_comprada == _slot1_comprada)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot2_comprada' field -- slot2_comprada: Slot2 Compra was resolved 
        /// </summary>
        /// <param name="_slot2_comprada">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot2_comprada(int _slot2_comprada)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot2_comprada == _slot2_comprada)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot3_comprada' field -- slot3_comprada: Slot3 Compra was resolved 
        /// </summary>
        /// <param name="_slot3_comprada">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot3_comprada(int _slot3_comprada)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot3_comprada == _slot3_comprada)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot4_comprada' field -- slot4_comprada: Slot4 Compra was resolved 
        /// </summary>
        /// <param name="_slot4_comprada">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot4_comprada(int _slot4_comprada)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot4_comprada == _slot4_comprada)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot5_comprada' field -- slot5_comprada: Slot5 Compra was resolved 
        /// </summary>
        /// <param name="_slot5_comprada">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot5_comprada(int _slot5_comprada)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot5_comprada == _slot5_comprada)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Coffers on the 'slot6_comprada' field -- slot6_comprada: Slot6 Compra was resolved 
        /// </summary>
        /// <param name="_slot6_comprada">int</param>
        /// <returns>Lista de Coffers</returns>
        public List<Coffers> fillByslot6_comprada(int _slot6_comprada)
        {
            List<Coffers> _lista = new List<Coffers>();
            foreach (KeyValuePair<int, Coffers> _entry in datos)
            {
                if (_entry.Value.slot6_comprada == _slot6_comprada)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
    }
}
