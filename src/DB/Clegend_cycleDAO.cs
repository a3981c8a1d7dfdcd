/*
 * Keeps Clegend_cycle rows in memory by id and finds them by scoin, hcoin or mpoints. Unlike a
 * plain pass through save, load first raises the id counter past every explicit id and only then
 * stores each row through save. Changes go through save and Delete, and each one clears the cached
 * list that fill hands out. isReadOnly is true for this table.
 */
namespace DB
{
    using System.Collections.Generic;
    using System.Linq;

    public class Clegend_cycleDAO
    {
        /// <summary>
        /// One row per id, so when the loaded list repeats an id, the later row is the one kept.
        /// </summary>
        private Dictionary<int, Clegend_cycle> datos;
        private List<Clegend_cycle> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// Used both by the pre-pass in load and by autoincrement; clear does not reset it.
        /// </summary>
        private int au = 1;

        public Clegend_cycleDAO()
        {
            datos = new Dictionary<int, Clegend_cycle>();
        }

        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        /// <summary>
        /// The counter first moves past every explicit id in the list, then rows pass through
        /// save, so rows with id 0 get ids in list order that no loaded row holds. A null list
        /// does nothing.
        /// </summary>
        public void load(List<Clegend_cycle> tabla)
        {
            if (tabla == null)
                return;
            foreach (Clegend_cycle o in tabla)
            {
                if (o.id >= au)
                    au = o.id + 1;
            }
            foreach (Clegend_cycle o in tabla)
            {
                save(o);
            }
        }

        /// <summary>
        /// Example: with au = 1, loading ids 0, 0, 2 gives 3, 4 and 2.
        /// </summary>
        private void autoincrement(Clegend_cycle o)
        {
            if (o.id == 0)
                o.id = au++;
            else if (o.id >= au)
                au = o.id + 1;
        }

        /// <summary>
        /// Assigns an id if needed, then adds or replaces the row under that id and drops the
        /// cached list.
        /// </summary>
        public void save(Clegend_cycle o)
        {
            autoincrement(o);

            datos[o.id] = o;
            listaDatos = null;
        }

        /// <summary>
        /// Removes by id alone; returns false and leaves the cache unchanged when the id is absent.
        /// </summary>
        public bool Delete(Clegend_cycle o)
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
        /// Returns null for an unknown id.
        /// </summary>
        public Clegend_cycle getByid(int _pk)
        {
            Clegend_cycle p = null;
            datos.TryGetValue(_pk, out p);

            return p;
        }

        /// <summary>
        /// One shared list, reused until the next change to datos.
        /// </summary>
        public List<Clegend_cycle> fill()
        {
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }

            return listaDatos;
        }

        /// <summary>
        /// Returns the first scoin match in dictionary order, or null; getByhcoin and getBympoints
        /// work the same way.
        /// </summary>
        public Clegend_cycle getByscoin(int _scoin)
        {
            foreach (KeyValuePair<int, Clegend_cycle> p in datos)
            {
                if (p.Value.scoin == _scoin)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Clegend_cycle getByhcoin(int _hcoin)
        {
            foreach (KeyValuePair<int, Clegend_cycle> p in datos)
            {
                if (p.Value.hcoin == _hcoin)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Clegend_cycle getBympoints(int _mpoints)
        {
            foreach (KeyValuePair<int, Clegend_cycle> p in datos)
            {
                if (p.Value.mpoints == _mpoints)
                {
                    return p.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Makes a new list on each call, empty if nothing matches; the hcoin and mpoints variants
        /// below do the same.
        /// </summary>
        public List<Clegend_cycle> fillByscoin(int _scoin)
        {
            List<Clegend_cycle> lista = new List<Clegend_cycle>();
            foreach (KeyValuePair<int, Clegend_cycle> p in datos)
            {
                if (p.Value.scoin == _scoin)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Clegend_cycle> fillByhcoin(int _hcoin)
        {
            List<Clegend_cycle> lista = new List<Clegend_cycle>();
            foreach (KeyValuePair<int, Clegend_cycle> p in datos)
            {
                if (p.Value.hcoin == _hcoin)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Clegend_cycle> fillBympoints(int _mpoints)
        {
            List<Clegend_cycle> lista = new List<Clegend_cycle>();
            foreach (KeyValuePair<int, Clegend_cycle> p in datos)
            {
                if (p.Value.mpoints == _mpoints)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        /// <summary>
        /// A static flag shared across all instances, false at start.
        /// </summary>
        public static bool blocked = false;
    }
}
