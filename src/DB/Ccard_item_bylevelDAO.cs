// Generado automáticamente
using System.Collections.Generic;
using System.Linq;

namespace DB
{
    /// <summary>
    /// Holds rows of Ccard_item_bylevel in memory, keyed by id, and answers every query by scanning
    /// that table in a loop. Only save (and load, which calls it), Delete and clear change the
    /// table. Each of these three also drops the cached list, so fill never returns rows from
    /// before a change.
    /// </summary>
    public class Ccard_item_bylevelDAO
    {
        /// <summary>
        /// This is the main store, keyed by each row's id. Saving a row whose id is already present
        /// replaces the earlier row under that key.
        /// </summary>
        private Dictionary<int, Ccard_item_bylevel> datos;
        /// <summary>
        /// Cached snapshot of datos.Values, built lazily by fill. Each method that changes datos
        /// sets it to null, so the next fill call rebuilds it.
        /// </summary>
        private List<Ccard_item_bylevel> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// The next id to hand out to a row saved with id 0. It is kept one above the largest
        /// positive id seen so far. For example, after loading ids 4 and 9, au is 10, and the next
        /// id-0 row gets 10.
        /// </summary>
        private int au = 1;

        /// <summary>
        /// Starts with an empty table. Rows arrive only through load or save.
        /// </summary>
        public Ccard_item_bylevelDAO()
        { 
            datos = new Dictionary<int, Ccard_item_bylevel>();
        }



        /// SELECTORES
        
        /// <summary>
        /// Devuelve un objeto Ccard_item_bylevel con un card_id y un level Concretos
        /// </summary>
        public Ccard_item_bylevel getBycard_idAndLevel(int _card_id, int level)
        {
            // Scans every row and returns the first one whose card_id and card_level both match.
            // Returns null when no row matches, including when the table is empty.
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.card_id==_card_id && entry.Value.card_level == level)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// Devuelve el nivel máximo que puede alcanzar la carta
        /// </summary>
        public int getCardMaxLevel(int _card_id)
        {
            // Starts at 0, so a card with no rows, or only rows at level 0 or below, reports 0.
            // For example, rows for card 7 at levels 1, 3 and 2 give 3, whatever order they are
            // visited in.
            int maxlevel = 0;
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.card_id == _card_id)
                    maxlevel = UnityEngine.Mathf.Max(entry.Value.card_level, maxlevel);
            }
            return maxlevel;
        }
        /// TABLA EN MEMORIA
        public static bool blocked = false;



        /// <summary>
        /// Borra todos los objetos seleccionados
        /// </summary>
        public void clear()
        {
            // Empties the table and drops the cached list. au keeps its value, so ids assigned
            // after a clear continue from the last one handed out.
            datos.Clear();
            listaDatos = null;
        }


        /// <summary>
        /// Dejar la tabla de datos como la tabla parámetro
        /// </summary>
        public void load(List<Ccard_item_bylevel> tabla)
        {
            // A null list returns at once and leaves the table as it was. Otherwise each row goes
            // through save and is merged into the current contents. A duplicate id keeps the later
            // row, and an id-0 row receives a fresh id.
            if (tabla == null) return;
            foreach (Ccard_item_bylevel busqueda in tabla)
            {
                save(busqueda);
            }
        }
        /// <summary>
        /// Trace: with au at 1, saving id 0 sets the id to 1 and au to 2. Saving id 5 keeps 5 and
        /// moves au to 6. Saving id 3 then changes nothing. Negative ids are kept as they are and
        /// do not move au.
        /// </summary>
        private void autoincrement(Ccard_item_bylevel o)
        {
            if (o.id == 0)
                o.id = au++;
            else
            if (o.id >= au)
                au = o.id + 1;
        }


        /// <summary>
        /// Actualizar o insertar
        /// </summary>
        public void save(Ccard_item_bylevel o)
        {
            // The id must be settled before the write because it is the dictionary key. The object
            // passed in is changed in place, so the caller sees any id assigned here.
            autoincrement(o);
            datos[o.id] = o;
            // Invalidates the snapshot so that the next fill includes this row.
            listaDatos = null;
        }



        /// <summary>
        /// Borrar 
        /// </summary>
        public bool Delete(Ccard_item_bylevel o)
        {
            // Matches on id only. A different object carrying the same id removes the stored row.
            // Returns false and changes nothing when the id is absent.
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
        public Ccard_item_bylevel getByid(int _pk)
        {
            Ccard_item_bylevel sol = null;
            // TryGetValue leaves sol null when the key is missing, so a missing id returns null.
            datos.TryGetValue(_pk, out sol);
            return sol;
        }

        /// <summary>
        /// Devuelve todos los valores en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fill()
        {
            // Returns the same list instance until the next change. A caller that edits it alters
            // what later fill calls receive, but not datos.
            if (listaDatos == null)
                listaDatos = datos.Values.ToList();
            return listaDatos;
        }
        /// <summary>
        /// First-match scan. A card normally has one row per level, so the row returned here is
        /// whichever of its levels is met first. getBycard_idAndLevel picks a specific level.
        /// </summary>
        public Ccard_item_bylevel getBycard_id(int _card_id)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.card_id == _card_id)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// Many cards share a level, so this returns only one of them. fillBycard_level returns all
        /// of them.
        /// </summary>
        public Ccard_item_bylevel getBycard_level(int _card_level)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.card_level == _card_level)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getByhealth(int _health)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.health == _health)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getByattack(int _attack)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.attack == _attack)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getByaction(int _action)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.action == _action)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getByskill(int _skill)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.skill == _skill)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// string == compares by value, ordinally and case-sensitively. A null argument matches
        /// rows whose activationSkill is null.
        /// </summary>
        public Ccard_item_bylevel getByactivationSkill(string _activationSkill)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.activationSkill == _activationSkill)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// Like the other single getters: the first match found, or null.
        /// </summary>
        public Ccard_item_bylevel getByleft_up(int _left_up)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.left_up == _left_up)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getByup(int _up)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.up == _up)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getByright_up(int _right_up)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.right_up == _right_up)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getByleft(int _left)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.left == _left)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getBydown(int _down)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.down == _down)
                    return entry.Value;
            }
            return null;
        }

        public Ccard_item_bylevel getByright(int _right)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.right == _right)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// The first row found with this elixir_cost, or null. When several cards share a cost,
        /// fillByelixir_cost returns them all.
        /// </summary>
        public Ccard_item_bylevel getByelixir_cost(int _elixir_cost)
        {
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.elixir_cost == _elixir_cost)
                    return entry.Value;
            }
            return null;
        }


        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillBycard_id(int _card_id)
        {
            // Each fill method builds a new list on every call. The list is empty, never null,
            // when nothing matches.
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.card_id == _card_id)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillBycard_level(int _card_level)
        {
            // Collects the rows of every card at this level.
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.card_level == _card_level)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByhealth(int _health)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.health == _health)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByattack(int _attack)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.attack == _attack)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByaction(int _action)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.action == _action)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByskill(int _skill)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.skill == _skill)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByactivationSkill(string _activationSkill)
        {
            // Uses the same ordinal string equality as getByactivationSkill, so a null argument
            // collects rows with a null activationSkill.
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.activationSkill == _activationSkill)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByleft_up(int _left_up)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.left_up == _left_up)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByup(int _up)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.up == _up)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByright_up(int _right_up)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.right_up == _right_up)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByleft(int _left)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.left == _left)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillBydown(int _down)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.down == _down)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByright(int _right)
        {
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.right == _right)
                    sol.Add(entry.Value);
            }
            return sol;
        }
        /// <summary>
        /// Conseguir todos que cumplan un criterio en una lista
        /// </summary>
        public List<Ccard_item_bylevel> fillByelixir_cost(int _elixir_cost)
        {
            // A new list of every row at this elixir_cost. Changing it does not affect the table.
            List<Ccard_item_bylevel> sol = new List<Ccard_item_bylevel>();
            foreach (KeyValuePair<int, Ccard_item_bylevel> entry in datos)
            {
                if (entry.Value.elixir_cost == _elixir_cost)
                    sol.Add(entry.Value);
            }
            return sol;
        }
    }




}
