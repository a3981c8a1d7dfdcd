/*
 * An in-memory table of deco item records keyed by integer id, with lookups, filters, sprite
 * loading and an unlock-price helper. Records enter through load or save, which give them ids
 * through autoincrement and store them in the dictionary; clear and Delete take them out. Every
 * query walks the whole dictionary: the getBy style returns the first match or null, and the
 * fillBy style returns a new list of all matches. fill keeps a cached list of all records, and
 * each method that changes the dictionary drops that cache so the next fill rebuilds it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DB {
    /// <summary>
    /// Each instance has its own dictionary, id counter au and cached listaDatos, while the static
    /// blocked flag is shared by all instances.
    /// </summary>
    public class Cdeco_itemsDAO {

        //Verifica que tipo de tabla es -usado para saber que las inserciones en este nivel no están permitidas
        public static bool blocked = false;

        //datos de la tabla
        private Dictionary<int, Cdeco_items> datos;

        /// <summary>
        /// Protección para evitar modificación de BD on_line
        /// </summary>
        public const bool isReadOnly = true;

        //con la lectura de la tabla se crea el diccionario Key= pk, Cel= objeto mapeado con nombres de las columnnas
        public Cdeco_itemsDAO() {
            // The dictionary starts empty, and the constructor reads nothing; rows arrive only
            // later through load or save.
            datos = new Dictionary<int, Cdeco_items>();
        }

#region "Custom selects"

        //Obtiene la lsita de deco para un nivel
        public List<Cdeco_items> getLevelDeco(int _level) {

            List<Cdeco_items> lista = new List<Cdeco_items>();

            // Scans every record, so cost grows with table size; the list follows dictionary
            // enumeration order, and a level with no records gives an empty list, never null.
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.level == _level) {
                    lista.Add(item_deco.Value);
                }

            };

            return lista;
        }

        //Obtiene la lista de deco para una familia de deco
        public List<Cdeco_items> getLevelFamilyDeco(int _level_fam) {
            List<Cdeco_items> lista = new List<Cdeco_items>();

            // Matches on level_family, not level, so a value that means a family number here would
            // select other rows in getLevelDeco.
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.level_family == _level_fam) {
                    lista.Add(item_deco.Value);
                }

            };

            return lista;
        }

        /// <summary>
        /// Returns the first record whose level_family and deco_family both match, or null when
        /// none does; if several match, which one comes back depends on dictionary enumeration
        /// order.
        /// </summary>
        public Cdeco_items getByLevelAndFamilyDeco(int _level_fam, TubiEnums.DecoFamily _deco_fam) {

            Cdeco_items value;

            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                value = item_deco.Value;
                // The enum is compared by its member name, so DecoFamily.kitchen_wall matches only
                // a stored deco_family of exactly "kitchen_wall", case included.
                if (value.level_family == _level_fam && value.deco_family == _deco_fam.ToString()) {
                    return value;
                }
            };

            return null;
        }



        #region Devuelve el sprite del item
        /// <summary>
        /// Builds a Resources path from room type and name, for example room_type "kitchen" and
        /// name "table01" give "Room_kitchen/table01", or "Room_kitchen/table01_night" in night
        /// mode.
        /// </summary>
        public Sprite getSprite(Cdeco_items item, bool night_mode = false) {

            //Comprueba si es un horario de noche
            StringBuilder sb = new StringBuilder("Room_" + item.room_type + "/" + item.name);
            // The night variant has no fallback: if no "_night" asset exists at that path, the
            // result is null rather than the day sprite.
            if (night_mode) {
                sb.Append("_night");
            }

            //Carga el sprite en memoria
            Sprite spr = Resources.Load<Sprite>(sb.ToString());
            // Resources.Load returns null when no Sprite is found at the path, so callers must
            // handle a null result.
            if (spr != null) {
                return spr;
            }

            return null;
        }
        #endregion Sprite


        #region "Devuelve el sprite del item en modo preview"
        /// <summary>
        /// Uses the same path as the day sprite from getSprite, except that the nine wall and floor
        /// families listed below get a "_prev" suffix; no night variant is ever loaded here.
        /// </summary>
        public Sprite getSpritePreview(Cdeco_items item) {

            StringBuilder sb = new StringBuilder("Room_" + item.room_type + "/" + item.name);

            //Añadir provisionalmente una _prev a los decos de paredes y de suelos
            if (item.deco_family == TubiEnums.DecoFamily.playroom_wall.ToString() ||
                item.deco_family == TubiEnums.DecoFamily.kitchen_wall.ToString() ||
                item.deco_family == TubiEnums.DecoFamily.bathroom_wall.ToString() ||
                item.deco_family == TubiEnums.DecoFamily.bedroom_wall.ToString() ||
                item.deco_family == TubiEnums.DecoFamily.sleep_bedroom_wall.ToString() ||

                item.deco_family == TubiEnums.DecoFamily.playroom_floor.ToString() ||
                item.deco_family == TubiEnums.DecoFamily.kitchen_floor.ToString() ||
                item.deco_family == TubiEnums.DecoFamily.bathroom_floor.ToString() ||
                item.deco_family == TubiEnums.DecoFamily.bedroom_floor.ToString()
                ) {
                // Only these families get the suffix: five walls including sleep_bedroom_wall, and
                // four floors; any other family, or an unmatched string, keeps the plain path.
                sb.Append("_prev");
            }


            //Carga el sprite en memoria
            Sprite spr = Resources.Load<Sprite>(sb.ToString());
            if (spr != null) {
                return spr;
            }

            return null;

        }
        #endregion Sprite

        /// <summary>
        /// Prices an early unlock by the time left before deco.arrivalTime, scaled so the full
        /// Time_Gating span costs hmoneyunlock; arrivalTime, the server time and Time_Gating must
        /// share one time unit for the ratio to hold.
        /// </summary>
        public int getDecoItemUnlockCost(Ccharacter_deco deco) {
            // Despite the name, this is the time still remaining: arrival minus now, and it is
            // negative once arrival has passed.
            long timePassed = deco.arrivalTime - GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
            // A remaining time of zero still takes this branch and costs at least 1; only an
            // arrival already in the past returns 0.
            if (timePassed >= 0) {
                Cdeco_items deco_item = DAO.deco_items.getByid(deco.item_id);
                // Example: 1800 remaining, hmoneyunlock 10, Time_Gating 3600 gives 1800*10/3600 =
                // 5; 300 remaining gives 0.83, rounded up to 1; the product is done in float, so
                // very large times lose precision.
                int hmoneyRequested = (int)Mathf.Ceil((float)timePassed * deco_item.hmoneyunlock / deco_item.Time_Gating);				
                // Keeps the price at 1 or more, so any unlock that is not yet due is never free.
                hmoneyRequested = Mathf.Max(1, hmoneyRequested);
                return hmoneyRequested;
            }
            return 0;
        }

        #endregion
        #region "Selects Key"

        /// <summary>
        /// Both conditions must hold; an empty list comes back when no record has that level and
        /// availability together.
        /// </summary>
        public List<Cdeco_items> getByLevelAndAvailable(int _level, int _available) {
            List<Cdeco_items> lista = new List<Cdeco_items>();

            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.level == _level && item_deco.Value.available == _available) {
                    lista.Add(item_deco.Value);
                }

            };

            return lista;
        }

        /// <summary>
        /// Filters by exact deco_family string, then sorts ascending by level_family, then hmoney,
        /// then money.
        /// </summary>
        public List<Cdeco_items> getBydeco_familySortedByLevelAndMoney(string _deco_family) {
            List<Cdeco_items> list_deco = new List<Cdeco_items>();

            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.deco_family == _deco_family) {
                    list_deco.Add(item_deco.Value);
                }

            };

            //First sort by level family
            list_deco = (from di in list_deco orderby di.level_family select di)
            //Then by Hard currency
            .ThenBy(di => di.hmoney)
            //Then by Soft currency
            .ThenBy(di => di.money)
            //Get list
            .ToList();

            return list_deco;



        }

        //Extrae los deco para una habitación
        public List<Cdeco_items> getByRoomType(string _room_type) {

            // Gives the same result as fillByroom_type: every record of that room type, compared
            // as exact strings.
            List<Cdeco_items> lista = new List<Cdeco_items>();

            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.room_type == _room_type) {

                    lista.Add(item_deco.Value);

                }
            };

            return lista;
        }
        #endregion Select key
        #region "Select All"
        /// <summary>
        /// Se eliminan todos los registros de esta tabla
        /// </summary>
        public void clear() {

            // Empties the table but leaves au unchanged, so ids handed out after clear continue
            // from the old counter instead of restarting at 1.
            datos.Clear();
            // Drops the cached list so fill cannot return records that are no longer in the table.
            listaDatos = null;
        }
        /// <summary>
        /// Se cargan una lista de registros sobre la colección actual
        /// </summary>
        public void load(List<Cdeco_items> tabla) {
            // A null list is ignored, and nothing is cleared first, so load adds to or overwrites
            // what is already stored.
            if (tabla == null) {
                return;
            }

            foreach (Cdeco_items tab in tabla) {
                // Each row goes through save, so rows get ids the same way single saves do, and a
                // later row with a repeated id replaces the earlier one.
                this.save(tab);

            }

        }
        /// <summary>
        /// The next id to hand out; it only grows, and it stays above every id seen so far.
        /// </summary>
        int au = 1; //cuenta del autoincrement

        /// <summary>
        /// Changes the record passed in, so the caller's object carries its new id after save
        /// returns.
        /// </summary>
        private void autoincrement(Cdeco_items o) {

            // Example: with au 1, saving an id-0 record gives it id 1 and au becomes 2; saving id
            // 10 sets au to 11; the next id-0 record then gets 11.
            if (o.id == 0) //default value for autonumeric, new generation
            {
                // An explicit id below au, negative ones included, leaves au alone and is stored
                // as given, so it can replace an existing record with that id.
                o.id = au++;
            } else if (o.id >= au) //para actualizar el top en caso de que se le asigne un ID mayor
                au = o.id + 1;
        }

        /// <summary>
        /// Se salva o actualiza en objeto persistente
        /// </summary>
        public void save(Cdeco_items o) {
            // Must run before the store, because a record with id 0 only gets its real key here.
            autoincrement(o);
            // The indexer adds or overwrites, so save both inserts new records and replaces any
            // record already stored under the same id.
            datos[o.id] = o;
            // Every change resets the cache that fill builds.
            listaDatos = null;

        }
        /// <summary>
        /// Se elimina un objeto persistente
        /// </summary>
        public bool Delete(Cdeco_items o) {
            // Removes whatever is stored under o.id, even when that is a different object with the
            // same id; au is not lowered, so the freed id is not reused automatically.
            if (datos.ContainsKey(o.id)) {
                datos.Remove(o.id);
                listaDatos = null;
                return true;
            } else {
                return false;
            }
        }
        #endregion select all
        #region "Select Key"


        /// <summary>
        /// Se extra por PK
        /// </summary>

        public Cdeco_items getByid(int _pk) {
            // TryGetValue leaves result null for an unknown id, so a missing key gives null, not
            // an exception.
            Cdeco_items result = null;
            datos.TryGetValue(_pk, out result);
            return result;
        }

        /// <summary>
        /// Se cargan una lista de registros sobre la colección actual
        /// </summary>
        List<Cdeco_items> listaDatos;
        /// <summary>
        /// Builds the list of all records once and returns the same list instance until clear, save
        /// or Delete resets it, so a caller that edits this list changes what later callers of fill
        /// see.
        /// </summary>
        public List<Cdeco_items> fill() {
            if (listaDatos == null) {
                // The order is the dictionary's value enumeration order, not sorted by id.
                listaDatos = datos.Values.ToList<Cdeco_items>();
            }
            return listaDatos;
        }
        #endregion Select Key
        #region "Select Unique"

        /// <summary>
        /// Each method in this group returns the first record with that field value, or null; when
        /// several records share the value, which one wins depends on dictionary enumeration order,
        /// which the Dictionary type does not promise to be insertion order.
        /// </summary>
        public Cdeco_items getByavailable(int _available) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.available == _available) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// String fields are compared with ==, which is ordinal and case-sensitive, so names
        /// differing only in case do not match.
        /// </summary>
        public Cdeco_items getByname(string _name) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.name == _name) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// Matches the _key field exactly; a null argument matches only records whose _key is null.
        /// </summary>
        public Cdeco_items getBy_key(string __key) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value._key == __key) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// Returns a single record of the family; getBydeco_familySortedByLevelAndMoney or
        /// fillBydeco_family gives all of them.
        /// </summary>
        public Cdeco_items getBydeco_family(string _deco_family) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.deco_family == _deco_family) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// Returns one record of the level family, while getLevelFamilyDeco and fillBylevel_family
        /// return all of them.
        /// </summary>
        public Cdeco_items getBylevel_family(int _level_family) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.level_family == _level_family) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// Matching on a price such as money returns an arbitrary record among those with that
        /// price, so it identifies a record only when the value is unique in the data.
        /// </summary>
        public Cdeco_items getBymoney(int _money) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.money == _money) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByhmoney(int _hmoney) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.hmoney == _hmoney) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// Searches the hmoneyunlock field, the same per-item value that getDecoItemUnlockCost
        /// scales by remaining time.
        /// </summary>
        public Cdeco_items getByhmoneyunlock(int _hmoneyunlock) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.hmoneyunlock == _hmoneyunlock) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByrequires(int _requires) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.requires == _requires) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// Same match as getLevelDeco, but stops at the first hit.
        /// </summary>
        public Cdeco_items getBylevel(int _level) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.level == _level) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByplusxp(int _plusxp) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.plusxp == _plusxp) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getBycolor(int _color) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.color == _color) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByroom_type(string _room_type) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.room_type == _room_type) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByneed(int _need) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.need == _need) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByMat_01(int _Mat_01) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Mat_01 == _Mat_01) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByMat_01_qu(int _Mat_01_qu) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Mat_01_qu == _Mat_01_qu) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByMat_02(int _Mat_02) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Mat_02 == _Mat_02) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByMat_02_qu(int _Mat_02_qu) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Mat_02_qu == _Mat_02_qu) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByMat_03(int _Mat_03) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Mat_03 == _Mat_03) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByMat_03_qu(int _Mat_03_qu) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Mat_03_qu == _Mat_03_qu) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// Takes a long because Time_Gating is compared as a long, matching the wide time values
        /// used by getDecoItemUnlockCost.
        /// </summary>
        public Cdeco_items getByTime_Gating(long _Time_Gating) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Time_Gating == _Time_Gating) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getBySmoney_limit(int _Smoney_limit) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Smoney_limit == _Smoney_limit) {
                    return item_deco.Value;
                }

            return null;
        }

        public Cdeco_items getByTimetofull(int _Timetofull) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.Timetofull == _Timetofull) {
                    return item_deco.Value;
                }

            return null;
        }

        /// <summary>
        /// Last of the single-result lookups: first record with that default_deco value, or null.
        /// </summary>
        public Cdeco_items getBydefault_deco(int _default_deco) {
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos)
                if (item_deco.Value.default_deco == _default_deco) {
                    return item_deco.Value;
                }

            return null;
        }

        #endregion select Unique
        #region "Select Filter"

        /// <summary>
        /// Each method in this group builds a new list on every call, empty when nothing matches,
        /// so callers may change it without affecting the table or the fill cache.
        /// </summary>
        public List<Cdeco_items> fillByavailable(int _available) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.available == _available) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        /// <summary>
        /// Several records may share a name, and this returns all of them, while getByname returns
        /// only one.
        /// </summary>
        public List<Cdeco_items> fillByname(string _name) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.name == _name) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        /// <summary>
        /// Collects every record whose _key equals the argument exactly.
        /// </summary>
        public List<Cdeco_items> fillBy_key(string __key) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value._key == __key) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        /// <summary>
        /// Same filter as getBydeco_familySortedByLevelAndMoney but without sorting, so order
        /// follows the dictionary.
        /// </summary>
        public List<Cdeco_items> fillBydeco_family(string _deco_family) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.deco_family == _deco_family) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        /// <summary>
        /// Same result as getLevelFamilyDeco.
        /// </summary>
        public List<Cdeco_items> fillBylevel_family(int _level_family) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.level_family == _level_family) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillBymoney(int _money) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.money == _money) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByhmoney(int _hmoney) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.hmoney == _hmoney) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByhmoneyunlock(int _hmoneyunlock) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.hmoneyunlock == _hmoneyunlock) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByrequires(int _requires) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.requires == _requires) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        /// <summary>
        /// Same result as getLevelDeco.
        /// </summary>
        public List<Cdeco_items> fillBylevel(int _level) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.level == _level) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByplusxp(int _plusxp) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.plusxp == _plusxp) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillBycolor(int _color) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.color == _color) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        /// <summary>
        /// Same result as getByRoomType.
        /// </summary>
        public List<Cdeco_items> fillByroom_type(string _room_type) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.room_type == _room_type) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByneed(int _need) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.need == _need) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByMat_01(int _Mat_01) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Mat_01 == _Mat_01) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByMat_01_qu(int _Mat_01_qu) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Mat_01_qu == _Mat_01_qu) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByMat_02(int _Mat_02) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Mat_02 == _Mat_02) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByMat_02_qu(int _Mat_02_qu) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Mat_02_qu == _Mat_02_qu) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByMat_03(int _Mat_03) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Mat_03 == _Mat_03) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByMat_03_qu(int _Mat_03_qu) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Mat_03_qu == _Mat_03_qu) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        /// <summary>
        /// The parameter is long to match Time_Gating; an int argument is widened, so equal values
        /// still match.
        /// </summary>
        public List<Cdeco_items> fillByTime_Gating(long _Time_Gating) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Time_Gating == _Time_Gating) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillBySmoney_limit(int _Smoney_limit) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Smoney_limit == _Smoney_limit) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        public List<Cdeco_items> fillByTimetofull(int _Timetofull) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.Timetofull == _Timetofull) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }

        /// <summary>
        /// All records with the given default_deco value, in dictionary enumeration order.
        /// </summary>
        public List<Cdeco_items> fillBydefault_deco(int _default_deco) {
            List<Cdeco_items> lista = new List<Cdeco_items>();
            foreach (KeyValuePair<int, Cdeco_items> item_deco in datos) {
                if (item_deco.Value.default_deco == _default_deco) {
                    lista.Add(item_deco.Value);
                }

            };
            return lista;
        }
        #endregion select Filter





    }//class

}//namespace

//End of File
