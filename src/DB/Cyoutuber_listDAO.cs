/*
 * Holds Cyoutuber_list rows in memory keyed by id, using the same load, save, Delete, fill and
 * per-column lookup scheme as Cvideoad_rewardsDAO, including the counter that assigns ids and the
 * lazily cached full list. It adds helpers that turn a row or an id into a Sprite by building a
 * resource path and passing it to Unity's Resources.Load, which returns null when nothing is found
 * at that path. fillByavailableCheated widens the available filter so that, with cheatmode on,
 * rows whose real_youtuber is 1 are included whatever their availability.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DB
{
    public class Cyoutuber_listDAO
    {
        static public bool blocked = false;



        /// <summary>
        /// Main store with one row per id; saving with an id that already exists replaces that row.
        /// </summary>
        private Dictionary<int, Cyoutuber_list> datos;
 
        /// <summary>
        /// Lazily built snapshot for fill; reset to null by save, Delete and clear.
        /// </summary>
        private List<Cyoutuber_list> listaDatos;

        public const bool isReadOnly = true;

        /// <summary>
        /// Next id for rows saved with id 0, kept one above the highest id seen by autoincrement.
        /// </summary>
        private int au = 1;

 
        public Cyoutuber_listDAO()
        {
            datos = new Dictionary<int, Cyoutuber_list>();
        }

        /// <summary>
        /// Takes the folder of the country_1 resource path and appends country_ plus the row's
        /// country number. Example: if that path were Flags/country_1 and you.country is 7, the
        /// load path is Flags/country_7. A country with no sprite at that path yields null.
        /// </summary>
        public Sprite GetYoutuberCountryFlag (Cyoutuber_list you)
        {
            // Take the reference image from a country in the TS table to find the path.
            var path = System.IO.Path.GetDirectoryName (TSResources.Countries.country_1.Path) + "/country_" + you.country;
            return Resources.Load<Sprite>(path);
        }

        /// <summary>
        /// Casts the id straight to the character type enum, so the id must match an enum value.
        /// The portrait path for the given stage, Adult when omitted, comes from
        /// CharacterPartCustomizer.
        /// </summary>
        public Sprite GetCharacterPortrait(int youtubers_list_id, TubiEnums.CharStage stage = TubiEnums.CharStage.Adult)
        {
            var path = CharacterPartCustomizer.GetCharPortraitPath((TubiEnums.CharType) youtubers_list_id, stage);
            return Resources.Load<Sprite>(path);
        }

        /// <summary>
        /// Appends the fixed Portraits/full_body suffix to the character's base path; unlike
        /// GetCharacterPortrait it takes no stage.
        /// </summary>
        public Sprite GetCharacterPortraitFull(int youtubers_list_id)
        {
            var path = CharacterPartCustomizer.GetCharBasePath((TubiEnums.CharType) youtubers_list_id) + "/Portraits/full_body";
            return Resources.Load<Sprite>(path);
        }

         /// <summary>
         /// Example: with _available 1 and cheatmode true, a row with available 0 and real_youtuber
         /// 1 is included; with cheatmode false the same row is left out. Returns a new list on
         /// each call.
         /// </summary>
         public List<Cyoutuber_list> fillByavailableCheated(int _available, bool cheatmode)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.available == _available || (cheatmode && i.Value.real_youtuber == 1) )
                    lista.Add(i.Value);
            }
            return lista;
        }

 
        /// <summary>
        /// Clears the rows and the cached list but keeps au, so ids assigned after a clear continue
        /// above the earlier ones.
        /// </summary>
        public  void clear()
        {
            datos.Clear();
            listaDatos = null;
        }
        /// <summary>
        /// Routes every row through save, so ids are assigned and duplicates overwrite as for
        /// single saves; a null list does nothing.
        /// </summary>
        public void load(List<Cyoutuber_list> tabla)
        {
            if (tabla == null)
            {
                return;
            }

            foreach (Cyoutuber_list p in tabla)
            {
                save(p);
            } 
        }

        /// <summary>
        /// Example with au at 1, saving ids 0, 0, 10, 0 in that order gives 1, 2, 10, 11, and au
        /// ends at 12.
        /// </summary>
        private void autoincrement(Cyoutuber_list o)
        {
            if (o.id == 0)
            {
                o.id = au++;
            }
            else if (o.id >= au)
            {
                au = o.id + 1;
            }
        }
        /// <summary>
        /// Stores the caller's own object, whose id may have just been set, and invalidates the
        /// fill cache.
        /// </summary>
        public void save(Cyoutuber_list o)
        {
            autoincrement(o);
            datos[o.id] = o ;
            listaDatos = null;
        }
        /// <summary>
        /// Removes by id alone and resets the cache only when a row was actually removed.
        /// </summary>
        public bool Delete(Cyoutuber_list o)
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
        /// Returns null when the id is not present.
        /// </summary>
        public  Cyoutuber_list getByid(int _pk)
        {
            Cyoutuber_list o = null;
            datos.TryGetValue(_pk, out o);
            return o;
        }

 

        /// <summary>
        /// Returns the same cached list until the table changes, so changes a caller makes to it
        /// are seen by every later caller of fill.
        /// </summary>
        public  List<Cyoutuber_list> fill()
        {
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }
            return listaDatos;
        }

#region cache


        /// <summary>
        /// Uses string ==, which compares ordinally and case-sensitively; a null argument matches a
        /// row whose name is null. Returns the first match in dictionary enumeration order.
        /// </summary>
        public Cyoutuber_list getByname(string _name)
        {
            foreach (var i in datos)
            {
                if (i.Value.name == _name)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getBysex(int _sex)
        {
            foreach (var i in datos)
            {
                if (i.Value.sex == _sex)
                    return i.Value;
            }
            return null;
        }

        /// <summary>
        /// Same ordinal, case-sensitive string comparison as getByname, applied to skincolor.
        /// </summary>
        public Cyoutuber_list getByskincolor(string _skincolor)
        {
            foreach (var i in datos)
            {
                if (i.Value.skincolor == _skincolor)
                    return i.Value;
            }
            return null;
        }

        /// <summary>
        /// Returns a single row even when many share the value; use fillByavailable or
        /// fillByavailableCheated to get all of them.
        /// </summary>
        public Cyoutuber_list getByavailable(int _available)
        {
            foreach (var i in datos)
            {
                if (i.Value.available == _available)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getByminhouse(int _minhouse)
        {
            foreach (var i in datos)
            {
                if (i.Value.minhouse == _minhouse)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getByorder(int _order)
        {
            foreach (var i in datos)
            {
                if (i.Value.order == _order)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getBycountry(int _country)
        {
            foreach (var i in datos)
            {
                if (i.Value.country == _country)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getBybase_health(int _base_health)
        {
            foreach (var i in datos)
            {
                if (i.Value.base_health == _base_health)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getByreal_youtuber(int _real_youtuber)
        {
            foreach (var i in datos)
            {
                if (i.Value.real_youtuber == _real_youtuber)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getBybase_body(int _base_body)
        {
            foreach (var i in datos)
            {
                if (i.Value.base_body == _base_body)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getBydefault_torso(int _default_torso)
        {
            foreach (var i in datos)
            {
                if (i.Value.default_torso == _default_torso)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getBydefault_pants(int _default_pants)
        {
            foreach (var i in datos)
            {
                if (i.Value.default_pants == _default_pants)
                    return i.Value;
            }
            return null;
        }

        public Cyoutuber_list getBydefault_shoes(int _default_shoes)
        {
            foreach (var i in datos)
            {
                if (i.Value.default_shoes == _default_shoes)
                    return i.Value;
            }
            return null;
        }


       


        /// <summary>
        /// Collects every row whose name equals the argument under the same string comparison as
        /// getByname, into a new list each call.
        /// </summary>
        public List<Cyoutuber_list> fillByname(string _name)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.name == _name)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillBysex(int _sex)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.sex == _sex)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillByskincolor(string _skincolor)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.skincolor == _skincolor)
                    lista.Add(i.Value);
            }
            return lista;
        }

        /// <summary>
        /// Plain availability filter; unlike fillByavailableCheated, it never includes rows just
        /// because their real_youtuber is 1.
        /// </summary>
        public List<Cyoutuber_list> fillByavailable(int _available)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.available == _available)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillByminhouse(int _minhouse)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.minhouse == _minhouse)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillByorder(int _order)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.order == _order)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillBycountry(int _country)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.country == _country)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillBybase_health(int _base_health)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.base_health == _base_health)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillByreal_youtuber(int _real_youtuber)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.real_youtuber == _real_youtuber)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillBybase_body(int _base_body)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.base_body == _base_body)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillBydefault_torso(int _default_torso)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.default_torso == _default_torso)
                    lista.Add(i.Value);
            }
            return lista;
        }

        public List<Cyoutuber_list> fillBydefault_pants(int _default_pants)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.default_pants == _default_pants)
                    lista.Add(i.Value);
            }
            return lista;
        }

        /// <summary>
        /// Last of the per-column filters; it returns the stored row objects, so editing them
        /// changes the table's rows.
        /// </summary>
        public List<Cyoutuber_list> fillBydefault_shoes(int _default_shoes)
        {
            List<Cyoutuber_list> lista = new List<Cyoutuber_list>();
            foreach (var i in datos)
            {
                if (i.Value.default_shoes == _default_shoes)
                    lista.Add(i.Value);
            }
            return lista;
        }


#endregion

    }

}
