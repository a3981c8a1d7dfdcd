/*
 * Holds Clevel_rewards rows in memory by id and finds them by level, scoin or hcoin. Rows arrive
 * through load, which hands each one to save in list order. save fills id 0 from a counter, stores
 * the row by id and drops the cached list, which fill then rebuilds. Lookups scan every row, with
 * the getBy forms returning the first match and the fillBy forms returning all matches.
 */
namespace DB
{
    using System.Collections.Generic;
    using System.Linq;

    public class Clevel_rewardsDAO
    {
        private Dictionary<int, Clevel_rewards> datos;
        private List<Clevel_rewards> listaDatos;
        public const bool isReadOnly = true;
        /// <summary>
        /// Counter for rows with id 0; it is raised past any explicit id it sees and never lowered.
        /// </summary>
        private int au = 1;

        public Clevel_rewardsDAO()
        {
            datos = new Dictionary<int, Clevel_rewards>();
        }

        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        /// <summary>
        /// Has no pre-pass over explicit ids, unlike Clegend_cycleDAO.load: a list with ids 0 then
        /// 1 gives the first row id 1, and the second row then replaces it.
        /// </summary>
        public void load(List<Clevel_rewards> tabla)
        {
            if (tabla == null)
                return;
            foreach (Clevel_rewards o in tabla)
            {
                save(o);
            }
        }

        /// <summary>
        /// Example with au = 1: ids 0, 4 and 0 become 1, 4 and 5, leaving au at 6.
        /// </summary>
        private void autoincrement(Clevel_rewards o)
        {
            if (o.id == 0)
                o.id = au++;
            else if (o.id >= au)
                au = o.id + 1;
        }

        public void save(Clevel_rewards o)
        {
            autoincrement(o);

            datos[o.id] = o;
            listaDatos = null;
        }

        /// <summary>
        /// Matches by id only; an absent id returns false.
        /// </summary>
        public bool Delete(Clevel_rewards o)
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
        /// Returns null when the id is missing.
        /// </summary>
        public Clevel_rewards getByid(int _pk)
        {
            Clevel_rewards p = null;
            datos.TryGetValue(_pk, out p);

            return p;
        }

        public List<Clevel_rewards> fill()
        {
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }

            return listaDatos;
        }

        /// <summary>
        /// Several rows may share a level; this returns one of them, picked by dictionary order,
        /// while fillBylevel returns them all.
        /// </summary>
        public Clevel_rewards getBylevel(int _level)
        {
            foreach (KeyValuePair<int, Clevel_rewards> p in datos)
            {
                if (p.Value.level == _level)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Clevel_rewards getByscoin(int _scoin)
        {
            foreach (KeyValuePair<int, Clevel_rewards> p in datos)
            {
                if (p.Value.scoin == _scoin)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Clevel_rewards getByhcoin(int _hcoin)
        {
            foreach (KeyValuePair<int, Clevel_rewards> p in datos)
            {
                if (p.Value.hcoin == _hcoin)
                {
                    return p.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Puts every row with this level into a new list, which is empty if there are none.
        /// </summary>
        public List<Clevel_rewards> fillBylevel(int _level)
        {
            List<Clevel_rewards> lista = new List<Clevel_rewards>();
            foreach (KeyValuePair<int, Clevel_rewards> p in datos)
            {
                if (p.Value.level == _level)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Clevel_rewards> fillByscoin(int _scoin)
        {
            List<Clevel_rewards> lista = new List<Clevel_rewards>();
            foreach (KeyValuePair<int, Clevel_rewards> p in datos)
            {
                if (p.Value.scoin == _scoin)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Clevel_rewards> fillByhcoin(int _hcoin)
        {
            List<Clevel_rewards> lista = new List<Clevel_rewards>();
            foreach (KeyValuePair<int, Clevel_rewards> p in datos)
            {
                if (p.Value.hcoin == _hcoin)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        /// <summary>
        /// Shared by all instances and starts false.
        /// </summary>
        public static bool blocked = false;
    }
}
