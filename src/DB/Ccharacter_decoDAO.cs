/*
 * Keeps characters' decoration rows (Ccharacter_deco) in memory, keyed by id, with the same load,
 * save, autoincrement and cached fill mechanics as Ccard_progressDAO. It adds queries that join
 * each row to its Cdeco_items entry through DAO.deco_items by item_id. A row counts as owned when
 * its three mat flags are set and its arrivalTime has passed the server time from GameMode_Base,
 * or, in IsMine, when its item is a default deco; fillDecoPurchased, UpdateBonusXp and
 * getBetterBedroomToy build on this. fixDecoCharacter and createCharDefaultDeco write rows through
 * save, and getNewItems rewrites purchaseTime on the rows it returns, so these calls change the
 * stored table rather than only reading it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DB
{
    public class Ccharacter_decoDAO
    {
        /// <summary>
        /// Rows by id; a save with an existing id replaces the row.
        /// </summary>
        private Dictionary<int, DB.Ccharacter_deco> datos;
        /// <summary>
        /// Cached values list for fill; every change to datos sets it to null.
        /// </summary>
        private List<DB.Ccharacter_deco> listaDatos;

        public Ccharacter_decoDAO()
        {
            datos = new Dictionary<int, DB.Ccharacter_deco>();
        }
        public const bool isReadOnly = false;

		/// <summary>
		/// Next id for rows saved with id 0, which is how fixDecoCharacter and
		/// createCharDefaultDeco add rows.
		/// </summary>
		private int au = 1;

		public static bool blocked = false;



        /// <summary>
        /// Rows of the character with equiped set to 1, across every room and family; ownership is
        /// not checked.
        /// </summary>
        public List<Ccharacter_deco> fillDecoEquiped(int _characters_id)
        {
            List<Ccharacter_deco> list = new List<Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.character_id == _characters_id && item.Value.equiped == 1)
                {
                    list.Add(item.Value);
                }
            }
            return list;
        }

        /// <summary>
        /// Rows the character has fully received: arrival time reached and all three mat flags set.
        /// Example: arrivalTime 1000 with server time 1200 gives -200 and the row counts, while
        /// arrivalTime 1300 gives 100 and it is left out. Equipped state plays no part, and unlike
        /// IsMine, default_deco is not consulted.
        /// </summary>
        public List<Ccharacter_deco> fillDecoPurchased(int _characters_id)
        {
            List<Ccharacter_deco> list = new List<Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                long time = item.Value.arrivalTime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                if (item.Value.character_id == _characters_id && time <= 0 &&
                    item.Value.mat1 == 1 && item.Value.mat2 == 1 && item.Value.mat3 == 1)
                {
                    list.Add(item.Value);
                }
            }
            return list;
        }

        /// <summary>
        /// First row of the character for that item, or null. fillDecoByItemId and
        /// getByitem_idAndChar_id apply the same match.
        /// </summary>
        public DB.Ccharacter_deco getDecoCharIdItem(int _characters_id, int _item_id)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.character_id == _characters_id)
                {
                    if (item.Value.item_id == _item_id)
                    {
                        return item.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Works in two passes. First, five fixed families each get the item that
        /// DAO.deco_items.getBydeco_family returns: an existing row for it is marked equipped,
        /// otherwise a new owned and equipped row is saved. Second, every DecoFamily value except
        /// none and visit_chest that has nothing equipped gets one of the character's owned rows in
        /// that family equipped. If there is no such row, a new row for the family's level-1 item
        /// is added instead.
        /// </summary>
        public void fixDecoCharacter(int charid)
        {
            
            // These are item ids, not row ids; each comes from the item getBydeco_family returns
            // for the family.
            List<int> decoDefault = new List<int>{
                DAO.deco_items.getBydeco_family(TubiEnums.DecoFamily.playroom_chest.ToString()).id,
                DAO.deco_items.getBydeco_family(TubiEnums.DecoFamily.kitchen_floor.ToString()).id,
                DAO.deco_items.getBydeco_family(TubiEnums.DecoFamily.bathroom_floor.ToString()).id,
                DAO.deco_items.getBydeco_family(TubiEnums.DecoFamily.bedroom_floor.ToString()).id,
                DAO.deco_items.getBydeco_family(TubiEnums.DecoFamily.bedroom_furniture.ToString()).id };

            foreach (int item in decoDefault)
            {
                
                Ccharacter_deco ch = getDecoCharIdItem(charid, item);

                // An existing row is only set to equipped; its mats and times stay as they are, so
                // IsMine may still not count it as owned.
                if (ch != null)
                {
                    ch.equiped = 1;
                }
                else
                {
                    // id 0 makes save assign the next free id. Purchase and arrival set to now,
                    // with all mats at 1, make the row count as owned at once.
                    Ccharacter_deco chard = new Ccharacter_deco();
                    chard.id = 0;
                    chard.item_id = item;
                    chard.character_id = charid;
                    chard.purchaseTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                    chard.arrivalTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                    chard.equiped = 1;
                    chard.mat1 = 1;
                    chard.mat2 = 1;
                    chard.mat3 = 1;
                    save(chard);
                }
            }

            Array arr = EnumUtil.GetValues<TubiEnums.DecoFamily>();
            foreach (TubiEnums.DecoFamily d in arr)
            {
                if (d != TubiEnums.DecoFamily.none && d != TubiEnums.DecoFamily.visit_chest)
                {
                    // Families that already have an equipped row are left alone.
                    Ccharacter_deco test = getDecoFamilyEquiped(charid, d);
                    if(test==null)
                    {
                        // The character's owned rows in the family, equipped or not. When there
                        // are none, the else branch runs.
                        List<DB.Ccharacter_deco> lis = fillBycharacter_id(charid).FindAll(x =>
                            DAO.deco_items.getByid(x.item_id) != null &&
                            DAO.deco_items.getByid(x.item_id).deco_family == d.ToString() &&
                            IsMine(x));

                        if(lis.Count>0)
                        {
                            // Picks the last match, which depends on the dictionary's enumeration
                            // order. No save call is needed because the stored row itself is
                            // changed.
                            lis[lis.Count-1].equiped =1;
                        }
                        else
                        {
                            // Reached when the character has no owned row in the family. A level-1
                            // item is then added if one exists; otherwise the family stays with
                            // nothing equipped.
                            Debug.LogError("nodeco "+d.ToString());

                            Cdeco_items itemdecofam = DAO.deco_items.getByLevelAndFamilyDeco(1, d);

                            if(itemdecofam!=null)
                            {
                                // Same new-row values as in the first pass, for the family's
                                // level-1 item.
                                Ccharacter_deco chard = new Ccharacter_deco();
                                chard.id = 0;
                                chard.item_id = itemdecofam.id;
                                chard.character_id = charid;
                                chard.purchaseTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                                chard.arrivalTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                                chard.equiped = 1;
                                chard.mat1 = 1;
                                chard.mat2 = 1;
                                chard.mat3 = 1;
                                save(chard);
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Equipped rows of the character whose item's deco_family string equals the enum name.
        /// Rows whose item_id has no Cdeco_items entry are skipped.
        /// </summary>
        public List<Ccharacter_deco> fillByDecoFamily(int _characters_id, TubiEnums.DecoFamily _decofam)
        {
            List<Ccharacter_deco> list = new List<Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                Cdeco_items deco = DAO.deco_items.getByid(item.Value.item_id);
                if (deco != null)
                {
                    string tt = DAO.deco_items.getByid(item.Value.item_id).deco_family;
                    if (item.Value.character_id == _characters_id && item.Value.equiped == 1 && tt == _decofam.ToString())
                    {
                        list.Add(item.Value);
                    }
                }

            }
            return list;
        }

        /// <summary>
        /// First such row, or null. fixDecoCharacter uses the null result to find families with
        /// nothing equipped.
        /// </summary>
        public Ccharacter_deco getDecoFamilyEquiped(int _characters_id, TubiEnums.DecoFamily _decofam)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                Cdeco_items deco = DAO.deco_items.getByid(item.Value.item_id);
                if (deco != null)
                {
                    string tt = DAO.deco_items.getByid(item.Value.item_id).deco_family;
                    if (item.Value.character_id == _characters_id && item.Value.equiped == 1 && tt == _decofam.ToString())
                    {
                        return item.Value;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Equipped rows of the character whose item's room_type string equals the room's enum
        /// name; rows with an unknown item_id are skipped.
        /// </summary>
        public List<Ccharacter_deco> fillRoomDecoEquiped(int _characters_id, TubiEnums.RoomType room)
        {
            List<Ccharacter_deco> list = new List<Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                Cdeco_items deco = DAO.deco_items.getByid(item.Value.item_id);
                if (deco != null)
                {
                    string tt = DAO.deco_items.getByid(item.Value.item_id).room_type;
                    if (item.Value.character_id == _characters_id && item.Value.equiped == 1 && tt == room.ToString())
                    {
                        list.Add(item.Value);
                    }
                }

            }
            return list;
        }

        /// <summary>
        /// Returns the first row, or null, matching both character and item, like
        /// getDecoCharIdItem.
        /// </summary>
        public DB.Ccharacter_deco fillDecoByItemId(int _characters_id, int itemid)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.character_id == _characters_id && item.Value.item_id==itemid)
                {
                    return item.Value;
                }

            }
            return null;
        }


        /// <summary>
        /// Lists unequipped rows of the character that were bought at or before the last login and
        /// arrived after it but before the current server time. Example: with last login 100 and
        /// server time 200, a row bought at 90 and arriving at 150 is listed. A row bought at 110
        /// is not, and one arriving at 250 waits for a later call. Each listed row has its stored
        /// purchaseTime set to the last login, so it still passes the purchase test on later calls
        /// with the same last login.
        /// </summary>
        public List<Ccharacter_deco> getNewItems(int _characters_id, TubiEnums.RoomType room)
        {
            long lastlogin = GameMode_Base.Get().ActionManager.ServerInstance.getLastTime();
            List<Ccharacter_deco> list = new List<Ccharacter_deco>();

            

            // A last login time of 0 is treated as missing: a warning is logged and an empty list
            // is returned.
            if (lastlogin != 0)
            {
                foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
                {
                    // Rows whose item_id has no Cdeco_items entry are skipped.
                    Cdeco_items deco = DAO.deco_items.getByid(item.Value.item_id);
                    if (deco != null)
                    {
                        string tt = DAO.deco_items.getByid(item.Value.item_id).room_type;
                        if (item.Value.character_id == _characters_id && item.Value.equiped == 0)
                        {

                            long tmserver = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();

                            // The strict comparisons leave out an arrival exactly at the last
                            // login and one exactly at the server time.
                            if (item.Value.purchaseTime <= lastlogin && item.Value.arrivalTime > lastlogin )
                            {
								//arrived after the last login and before the current server time
								if(item.Value.arrivalTime < tmserver) {
									item.Value.purchaseTime = lastlogin;
									list.Add(item.Value);
								}
                                
                            }
                        }
                    }

                }
            }
            else
            {
                Debug.LogWarning("lastlogin 0 en getNewItems Deco");
            }
            return list;
        }

        /// <summary>
        /// First equipped row of the character whose item matches both the room and the family, or
        /// null.
        /// </summary>
        public Ccharacter_deco getDecoEquiped(int _characters_id, TubiEnums.RoomType room, TubiEnums.DecoFamily familiy)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                Cdeco_items deco = DAO.deco_items.getByid(item.Value.item_id);
                if (deco != null)
                {
                    string tt = DAO.deco_items.getByid(item.Value.item_id).room_type;
                    if(item.Value.character_id == _characters_id && 
                        item.Value.equiped == 1 &&
                        tt == room.ToString() &&
                        familiy.ToString()==DAO.deco_items.getByid(item.Value.item_id).deco_family)
                    {
                        return item.Value;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Same match as getDecoCharIdItem, with the arguments in the other order.
        /// </summary>
        public Ccharacter_deco getByitem_idAndChar_id(int _item_id, int characterid)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.item_id == _item_id && characterid == item.Value.character_id)
                {
                    return item.Value;
                }
            }
            return null;
        }



        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as (all three mats set and arrival
        /// time reached) or the item is a default deco. A default item therefore counts as owned
        /// whatever its mats and arrival time.
        /// </summary>
        public bool IsMine(Ccharacter_deco chardeco)
        {
            long val = chardeco.arrivalTime;

            Cdeco_items deco = DAO.deco_items.getByid(chardeco.item_id);
            if (chardeco.mat1 == 1 && chardeco.mat2 == 1 && chardeco.mat3 == 1 && 
                val <= GameMode_Base.Get().ActionManager.ServerInstance.GetTime() || deco.default_deco==1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recomputes xp_bonus from scratch: it resets it to 0, then adds the plusxp of every item
        /// from fillDecoPurchased, equipped or not. Example: two received items with plusxp 5 and
        /// 10 give 15. A default item whose mats are not all set, or which has not yet arrived,
        /// adds nothing, because fillDecoPurchased ignores default_deco.
        /// </summary>
        public void UpdateBonusXp(Ccharacters charact)
        {
            charact.xp_bonus = 0;
            List<Ccharacter_deco> lista = fillDecoPurchased(charact.id);
            foreach (Ccharacter_deco ccharact_deco in lista)
            {
                Cdeco_items deco = DAO.deco_items.getByid(ccharact_deco.item_id);
                charact.xp_bonus = charact.xp_bonus + deco.plusxp;
            }
        }

        /// <summary>
        /// Among the character's owned bedroom_toy items whose room type is Bedroom, returns the
        /// row whose item has the highest Smoney_limit, or null if there is none. The strict &gt;
        /// keeps the first one seen on a tie, which depends on enumeration order.
        /// </summary>
        public Ccharacter_deco getBetterBedroomToy(int _characters_id)
        {
            Ccharacter_deco better = null;
            Cdeco_items betterdeco = null;
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                Cdeco_items deco = DAO.deco_items.getByid(item.Value.item_id);
                if (deco != null)
                {
                    string tt = deco.room_type;
                    if (item.Value.character_id == _characters_id)
                    {
                        if (tt == TubiEnums.RoomType.Bedroom.ToString())
                        {
                            if (TubiEnums.DecoFamily.bedroom_toy.ToString() == DAO.deco_items.getByid(item.Value.item_id).deco_family && IsMine(item.Value))
                            {
                                if (better == null)
                                {
                                    better = item.Value;
                                    betterdeco = deco;
                                }
                                else if (deco.Smoney_limit > betterdeco.Smoney_limit)
                                {
                                    better = item.Value;
                                    betterdeco = deco;
                                }
                            }
                        } 
                    }
                }
            }
            return better;
        }

        /// <summary>
        /// Saves one equipped, owned row per item from getLevelFamilyDeco(1) without checking rows
        /// the character already has, so each call adds a new row per item. fixDecoCharacter reuses
        /// existing rows instead.
        /// </summary>
        public void createCharDefaultDeco(int id_char)
        {
            List<Cdeco_items> lista = DAO.deco_items.getLevelFamilyDeco(1);
            foreach (Cdeco_items cdeco_items in lista)
            {
                Ccharacter_deco chard = new Ccharacter_deco();
                chard.id = 0;
                chard.item_id = cdeco_items.id;
                chard.character_id = id_char;
                chard.purchaseTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                chard.arrivalTime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
                chard.equiped = 1;
                chard.mat1 = 1;
                chard.mat2 = 1;
                chard.mat3 = 1;
                save(chard);
            }
        }

        /// <summary>
        /// Empties rows and cache. au keeps its value, so new ids continue past those used before.
        /// </summary>
        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        /// <summary>
        /// Null is ignored. Each row goes through save, so rows with id 0 get fresh ids and
        /// repeated ids replace earlier rows.
        /// </summary>
        public void load(List<DB.Ccharacter_deco> tabla)
        {
            if (tabla == null)
                return;
            
            foreach (DB.Ccharacter_deco item in tabla)
                save(item);
        }

        /// <summary>
        /// Example: with au at 1, a loaded row with id 8 moves au to 9, and a row later created
        /// with id 0 by fixDecoCharacter gets 9.
        /// </summary>
        private void autoincrement(DB.Ccharacter_deco o)
        {
            if (o.id == 0)
                o.id = au++;
            else if (o.id >= au)
                au = o.id + 1;
        }
        
        /// <summary>
        /// The assigned id is written into the passed object, and the cached list is dropped.
        /// </summary>
        public void save(DB.Ccharacter_deco o)
        {
            autoincrement(o);
            datos[o.id] = o;
            listaDatos = null;
        }
        
        /// <summary>
        /// Matches by id only; returns false for an id not present.
        /// </summary>
        public bool Delete(DB.Ccharacter_deco o)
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
        /// Direct key lookup; returns null for an unknown id.
        /// </summary>
        public DB.Ccharacter_deco getByid(int _pk)
        {
            DB.Ccharacter_deco tmp = null;
            datos.TryGetValue(_pk, out tmp);
            return tmp;
        }
        
        
        
        /// <summary>
        /// Returns the same list instance until save, Delete or clear runs, so changes a caller
        /// makes to it are seen by later callers.
        /// </summary>
        public List<DB.Ccharacter_deco> fill()
        {
            if (listaDatos == null)
                listaDatos = datos.Values.ToList();
            return listaDatos;
        }
        
        
        /// <summary>
        /// The getBy methods below return the first row with that field value, in enumeration
        /// order, or null. getBycharacter_id therefore returns just one of a character's rows.
        /// </summary>
        public DB.Ccharacter_deco getByitem_id(int _item_id)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.item_id == _item_id)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccharacter_deco getBycharacter_id(int _character_id)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.character_id == _character_id)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccharacter_deco getBypurchaseTime(long _purchaseTime)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.purchaseTime == _purchaseTime)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccharacter_deco getByarrivalTime(long _arrivalTime)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.arrivalTime == _arrivalTime)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccharacter_deco getByequiped(int _equiped)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.equiped == _equiped)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccharacter_deco getBymat1(int _mat1)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.mat1 == _mat1)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccharacter_deco getBymat2(int _mat2)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.mat2 == _mat2)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        public DB.Ccharacter_deco getBymat3(int _mat3)
        {
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.mat3 == _mat3)
                {
                    return item.Value;
                }
            }
            return null;
        }
        
        
        /// <summary>
        /// The fillBy methods below return a new list of every row with that field value, empty
        /// when none match. fixDecoCharacter filters the result of fillBycharacter_id to find a
        /// character's owned rows in a family.
        /// </summary>
        public List<DB.Ccharacter_deco> fillByitem_id(int _item_id)
        {
            List<DB.Ccharacter_deco> lista = new List<DB.Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.item_id == _item_id)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccharacter_deco> fillBycharacter_id(int _character_id)
        {
            List<DB.Ccharacter_deco> lista = new List<DB.Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.character_id == _character_id)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccharacter_deco> fillBypurchaseTime(long _purchaseTime)
        {
            List<DB.Ccharacter_deco> lista = new List<DB.Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.purchaseTime == _purchaseTime)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccharacter_deco> fillByarrivalTime(long _arrivalTime)
        {
            List<DB.Ccharacter_deco> lista = new List<DB.Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.arrivalTime == _arrivalTime)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccharacter_deco> fillByequiped(int _equiped)
        {
            List<DB.Ccharacter_deco> lista = new List<DB.Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.equiped == _equiped)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccharacter_deco> fillBymat1(int _mat1)
        {
            List<DB.Ccharacter_deco> lista = new List<DB.Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.mat1 == _mat1)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccharacter_deco> fillBymat2(int _mat2)
        {
            List<DB.Ccharacter_deco> lista = new List<DB.Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.mat2 == _mat2)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
        public List<DB.Ccharacter_deco> fillBymat3(int _mat3)
        {
            List<DB.Ccharacter_deco> lista = new List<DB.Ccharacter_deco>();
            foreach (KeyValuePair<int, Ccharacter_deco> item in datos)
            {
                if (item.Value.mat3 == _mat3)
                {
                    lista.Add(item.Value);
                }
            }
            return lista;
        }
        
    }
}
