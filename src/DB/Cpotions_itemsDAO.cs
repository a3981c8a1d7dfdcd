using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using DB;
namespace DB
{
    /// <summary>
    /// In-memory table of potion items keyed by their string id, with named fields for six fixed
    /// ids. isReadOnly is true, yet save and Delete still change the table.
    /// </summary>
    public class Cpotions_itemsDAO
    {
        private Dictionary<string, Cpotions_items> datos;
        private List<Cpotions_items> listaDatos;
        public const Boolean isReadOnly = true;
        public static Boolean blocked = false;
        /// <summary>
        /// These are filled only by load(). save, Delete and clear do not update them, so after
        /// those calls a field can still point at a row that has been removed or replaced.
        /// </summary>
        public Cpotions_items Potion_Adult;
        public Cpotions_items Potion_Baby;
        public Cpotions_items Potion_Zombie;
        public Cpotions_items Potion_Fatigue;
        public Cpotions_items Potion_Hunger;
        public Cpotions_items Potion_Full;
        private int au = 1;
        public Cpotions_itemsDAO()
        {
            // String keys use the default ordinal comparison, so "potion_adult" does not find
            // "Potion_Adult".
            datos = new Dictionary<string, Cpotions_items>();
        }
        /// <summary>
        /// Borra los datos
        /// </summary>
        public void clear()
        {
            // The named Potion_ fields keep their rows after this, until the next load.
            datos.Clear();
            listaDatos = null;
        }
        /// <summary>
        /// Carga una tabla, está pensado en cargar un nuevo setup en caliente
        /// </summary>
        public void load(List<Cpotions_items> tabla)
        {
            if (tabla == null)
                return;

            // Like the Coffers table, load merges rows and lets duplicate ids overwrite. A null
            // list returns before the named fields are refreshed.
            foreach (Cpotions_items o in tabla)
            {
                this.save(o);
            }
            // Each id missing from the table leaves its field null, so callers reading these
            // fields must handle null.
            Potion_Adult = this.getByid("Potion_Adult");
            Potion_Baby = this.getByid("Potion_Baby");
            Potion_Zombie = this.getByid("Potion_Zombie");
            Potion_Fatigue = this.getByid("Potion_Fatigue");
            Potion_Hunger = this.getByid("Potion_Hunger");
            Potion_Full = this.getByid("Potion_Full");
        }
        /// <summary>
        /// Modifica el autoincrement de la tabla
        /// </summary>
        private void autoincrement(Cpotions_items o)
        {
        }
        /// <summary>
        /// Guarda un objeto en la tabla
        /// </summary>
        public void save(Cpotions_items o)
        {
            this.autoincrement(o);
            // Overwrites any row already stored under the same string id.
            datos[o.id] = o;
            listaDatos = null;
        }
        /// <summary>
        /// Borra un objeto en la tabla
        /// </summary>
        public Boolean Delete(Cpotions_items o)
        {

            // Like the Coffers table, rows are matched by id only. The named Potion_ fields are
            // not cleared when their row is deleted.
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
        public Cpotions_items getByid(string _pk)
        {
            Cpotions_items o = null;
            // Returns null for an unknown id. A null _pk throws from TryGetValue.
            datos.TryGetValue(_pk, out o);
            return o;
        }
        /// <summary>
        /// Dame todos los datos de la tabla
        /// </summary>
        public List<Cpotions_items> fill()
        {
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }
            return listaDatos;
        }
        /// <summary>
        /// Find a Cpotions_items on the '_key' field -- _key: to easy find in code
        /// </summary>
        /// <param name="__key">string</param>
        /// <returns>Cpotions_items</returns>
        public Cpotions_items getBy_key(string __key)
        {
            foreach (KeyValuePair<string, Cpotions_items> _entry in datos)
            {
                // Compares with string equality, so the match is exact and case-sensitive. Rows
                // whose _key is null match only a null argument.
                if (_entry.Value._key == __key)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find a Cpotions_items on the 'hmoney' field -- hmoney: Hard Currency Cost
        /// </summary>
        /// <param name="_hmoney">int</param>
        /// <returns>Cpotions_items</returns>
        public Cpotions_items getByhmoney(int _hmoney)
        {
            foreach (KeyValuePair<string, Cpotions_items> _entry in datos)
            {
                // Several items can share a cost. This returns the first one in enumeration order,
                // so use fillByhmoney to get all of them.
                if (_entry.Value.hmoney == _hmoney)
                {
                    return _entry.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Find all Cpotions_items on the '_key' field -- _key: to easy find in code
        /// </summary>
        /// <param name="__key">string</param>
        /// <returns>Lista de Cpotions_items</returns>
        public List<Cpotions_items> fillBy_key(string __key)
        {
            List<Cpotions_items> _lista = new List<Cpotions_items>();
            foreach (KeyValuePair<string, Cpotions_items> _entry in datos)
            {
                if (_entry.Value._key == __key)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
        /// <summary>
        /// Find all Cpotions_items on the 'hmoney' field -- hmoney: Hard Currency Cost
        /// </summary>
        /// <param name="_hmoney">int</param>
        /// <returns>Lista de Cpotions_items</returns>
        public List<Cpotions_items> fillByhmoney(int _hmoney)
        {
            List<Cpotions_items> _lista = new List<Cpotions_items>();
            foreach (KeyValuePair<string, Cpotions_items> _entry in datos)
            {
                if (_entry.Value.hmoney == _hmoney)
                {
                    _lista.Add(_entry.Value);
                }
            }
            return _lista;
        }
    }
}
