/*
 * Keeps Cchest_cycle rows in memory, keyed by id, and uses them to step through a repeating
 * sequence of chest types. load and save number and store the rows. getByid and the type_id
 * queries read the dictionary, and fill returns a cached list that is rebuilt after any change.
 * getNewChestType reads the account progress record "ap_next_chest" as the id of the next row to
 * use, and can move that position forward.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Xml.Serialization;
using TubiEnums;

namespace DB{
    public class Cchest_cycleDAO
    {
        /// <summary>
        /// Rows keyed by their id. save replaces any row already stored under the same id.
        /// </summary>
        private Dictionary<int, Cchest_cycle> datos;
        private List<Cchest_cycle> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// Next id given to a row saved with id 0. It stays one above the largest id seen, and
        /// clear does not reset it.
        /// </summary>
        private int au = 1;
        static public bool blocked = false;

        public Cchest_cycleDAO()
        {
            datos = new Dictionary<int, Cchest_cycle>();
        }

        public ChestType getNewChestType(bool advancechest){
            int autilizar = DAO.account_progress.getByid("ap_next_chest").value;
            foreach(KeyValuePair<int,Cchest_cycle> kv in datos){
                // Returns the type of the row whose id equals the stored position. With
                // advancechest the stored value is raised by one in place, so a position of 2
                // yields row 2 now and row 3 on the next call.
                if (kv.Value.id == autilizar){
                    if (advancechest){
                        DAO.account_progress.getByid("ap_next_chest").value++;
                    }
                    return (ChestType)kv.Value.type_id;
                }
            }
            // There is no row for this position, for example 5 when the rows are 1..4. The cycle
            // restarts at 1 and Level1 is returned. The position is not advanced here even when
            // advancechest is true, so the next call returns row 1.
            DAO.account_progress.getByid("ap_next_chest").value =1;
            return ChestType.Level1;
        }

        public void tiofilito(){
            List<Cchest_cycle> tfilitos = new List<Cchest_cycle>();
            foreach(KeyValuePair<int,Cchest_cycle> kv in datos){
                // Writes one log line per row: the id, a space, then type_id, for example "3 2".
                UnityEngine.Debug.Log(kv.Value.id+" "+kv.Value.type_id);
            }
        }


        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        public void load(List<Cchest_cycle> tabla)
        {
            if(tabla==null) return;
            foreach (Cchest_cycle o in tabla)
            {
                save(o);
            }
        }

        private void autoincrement(Cchest_cycle o)
        {
            // Example: saving ids 3, 0 and 1 in that order sets au to 4, then gives the second row
            // id 4 and sets au to 5, and leaves au alone for id 1.
            if(o.id==0) o.id = au++;
            else if(o.id>=au) au = o.id+1;
        }

        public void save(Cchest_cycle o)
        {
            autoincrement (o);
            datos [o.id] = o;
            listaDatos = null;
        }

        public bool Delete(Cchest_cycle o)
        {
            if(datos.ContainsKey(o.id))
            {
                datos.Remove(o.id);
                listaDatos = null;
                return true;
            }
            else return false;
        }

        // Query Primary Key
        public Cchest_cycle getByid(int _pk)
        {
            Cchest_cycle o = null;
            datos.TryGetValue(_pk, out o);
            return o;
        }


        public List<Cchest_cycle> fill()
        {
            // The cached list is shared by every caller until save, Delete or clear sets it back
            // to null, so a caller that changes it changes what later fill calls return.
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }
            return listaDatos;
        }
        // Query All fields with Single index (auto)
        public Cchest_cycle getBytype_id(int _type_id)
        {
            foreach (KeyValuePair<int,Cchest_cycle> kv in datos)
            {
                if (kv.Value.type_id == _type_id) return kv.Value;
            }
            return null;
        }
        public List<Cchest_cycle> fillBytype_id(int _type_id)
        {
            List<Cchest_cycle> tabla = new List<Cchest_cycle>();
            foreach (KeyValuePair<int,Cchest_cycle> kv in datos)
            {
                if (kv.Value.type_id == _type_id) tabla.Add(kv.Value);
            }
            return tabla;
        }
    }
}
