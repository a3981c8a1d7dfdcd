/*
 * Keeps Cinventory_upgrade rows in memory, keyed by id, and answers lookups on them. load passes
 * each row of a list through save, which gives a row with id 0 the next counter value and then
 * stores or replaces it under its id; Delete removes by id. The dictionary, a lazily built list
 * copy and the id counter are the shared state, and every change drops the cached list so fill
 * rebuilds it on its next call. The getBy methods return the first row whose field equals the
 * value, and the fillBy methods return every such row, both by scanning all rows.
 */
namespace DB
{
    using System.Collections.Generic;
    using System.Linq;

    public class Cinventory_upgradeDAO
    {
        /// <summary>
        /// Primary store with one row per id, so saving a second row with an id already present
        /// replaces the first.
        /// </summary>
        private Dictionary<int, Cinventory_upgrade> datos;
        /// <summary>
        /// Cache of datos.Values built by fill; null means stale, and every method that changes
        /// datos sets it back to null.
        /// </summary>
        private List<Cinventory_upgrade> listaDatos;
        public const bool isReadOnly = false;
        /// <summary>
        /// Next id handed to a row saved with id 0; it only grows, and neither clear nor Delete
        /// lowers it.
        /// </summary>
        private int au = 1;

        public Cinventory_upgradeDAO()
        {
            datos = new Dictionary<int, Cinventory_upgrade>();
        }

        /// <summary>
        /// Empties the store and the cache but keeps au, so after ids 1 to 3 and a clear, the next
        /// row saved with id 0 gets 4.
        /// </summary>
        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        /// <summary>
        /// A null list is ignored. Rows are stored in list order and each passes through the id
        /// counter, so a row with id 0 takes the counter's current value even when a later row in
        /// the same list carries that id explicitly; the later row then replaces it under that key.
        /// </summary>
        public void load(List<Cinventory_upgrade> tabla)
        {
            if (tabla == null)
                return;
            foreach (Cinventory_upgrade o in tabla)
            {
                save(o);
            }
        }

        /// <summary>
        /// Id 0 means unassigned. Example with au = 1: saving ids 5 then 0 moves au to 6, then
        /// gives the second row id 6 and leaves au at 7. A negative id matches neither branch, so
        /// it is kept and au does not move.
        /// </summary>
        private void autoincrement(Cinventory_upgrade o)
        {
            if (o.id == 0)
                o.id = au++;
            else if (o.id >= au)
                au = o.id + 1;
        }

        /// <summary>
        /// Writes the assigned id back into the passed object before storing it, so the caller sees
        /// the new id. A null row throws when its id is read.
        /// </summary>
        public void save(Cinventory_upgrade o)
        {
            autoincrement(o);

            // The indexer adds or overwrites, so an existing row with this id is replaced without
            // any check.
            datos[o.id] = o;
            // Drop the cached list so the next fill includes this change.
            listaDatos = null;
        }

        /// <summary>
        /// Matches on id alone, so any object carrying a stored id removes the stored row, even if
        /// it is a different instance. Returns false and leaves the cache as it is when the id is
        /// absent.
        /// </summary>
        public bool Delete(Cinventory_upgrade o)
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
        /// TryGetValue leaves p at null when the key is missing, so an unknown id returns null
        /// rather than throwing.
        /// </summary>
        public Cinventory_upgrade getByid(int _pk)
        {
            Cinventory_upgrade p = null;
            datos.TryGetValue(_pk, out p);

            return p;
        }

        /// <summary>
        /// Returns the same list instance on every call until a save, Delete or clear resets the
        /// cache, so a caller that adds to or removes from it changes what later callers see. The
        /// order follows the dictionary's enumeration.
        /// </summary>
        public List<Cinventory_upgrade> fill()
        {
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }

            return listaDatos;
        }

        /// <summary>
        /// Linear scan over every row that returns the first match in dictionary enumeration order,
        /// or null when none match. The other getBy methods below follow the same pattern for their
        /// own fields.
        /// </summary>
        public Cinventory_upgrade getBymat1(int _mat1)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat1 == _mat1)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cinventory_upgrade getBymat1qu(int _mat1qu)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat1qu == _mat1qu)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cinventory_upgrade getBymat1done(int _mat1done)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat1done == _mat1done)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cinventory_upgrade getBymat2(int _mat2)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat2 == _mat2)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cinventory_upgrade getBymat2qu(int _mat2qu)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat2qu == _mat2qu)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cinventory_upgrade getBymat2done(int _mat2done)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat2done == _mat2done)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cinventory_upgrade getBymat3(int _mat3)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat3 == _mat3)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cinventory_upgrade getBymat3qu(int _mat3qu)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat3qu == _mat3qu)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cinventory_upgrade getBymat3done(int _mat3done)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat3done == _mat3done)
                {
                    return p.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns one row only; when several rows share the value, which one comes back depends on
        /// dictionary order, so fillByhmoney is the way to get them all.
        /// </summary>
        public Cinventory_upgrade getByhmoney(int _hmoney)
        {
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.hmoney == _hmoney)
                {
                    return p.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a fresh list on each call by scanning every row; no match gives an empty list,
        /// never null. The fillBy methods after this one work the same way on their own fields.
        /// </summary>
        public List<Cinventory_upgrade> fillBymat1(int _mat1)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat1 == _mat1)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cinventory_upgrade> fillBymat1qu(int _mat1qu)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat1qu == _mat1qu)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cinventory_upgrade> fillBymat1done(int _mat1done)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat1done == _mat1done)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cinventory_upgrade> fillBymat2(int _mat2)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat2 == _mat2)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cinventory_upgrade> fillBymat2qu(int _mat2qu)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat2qu == _mat2qu)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cinventory_upgrade> fillBymat2done(int _mat2done)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat2done == _mat2done)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cinventory_upgrade> fillBymat3(int _mat3)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat3 == _mat3)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cinventory_upgrade> fillBymat3qu(int _mat3qu)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat3qu == _mat3qu)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cinventory_upgrade> fillBymat3done(int _mat3done)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.mat3done == _mat3done)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        /// <summary>
        /// Like every fillBy method, its cost grows with the row count, because these fields have
        /// no index of their own.
        /// </summary>
        public List<Cinventory_upgrade> fillByhmoney(int _hmoney)
        {
            List<Cinventory_upgrade> lista = new List<Cinventory_upgrade>();
            foreach (KeyValuePair<int, Cinventory_upgrade> p in datos)
            {
                if (p.Value.hmoney == _hmoney)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        /// <summary>
        /// Static, so one flag is shared by every instance of this class; it starts false.
        /// </summary>
        public static bool blocked = false;
    }
}
