/*
 * Holds Cjumper_score rows in memory by id and computes maxima over them. Rows enter through load
 * or save, where the id counter fills id 0 and the dictionary keeps one row per id; Delete removes
 * by id, and every change drops the cached list that fill returns. getMaxDistanceByChar builds on
 * fillBycharacter_id, while getMaxDistance and getMaxScore scan every row directly. The remaining
 * getBy and fillBy methods match a single field by equality, returning either the first row or all
 * rows.
 */
namespace DB
{
    using System.Collections.Generic;
    using System.Linq;

    public class Cjumper_scoreDAO
    {
        /// <summary>
        /// Rows by id; saving a row whose id is already present replaces the earlier row.
        /// </summary>
        private Dictionary<int, Cjumper_score> datos;
        /// <summary>
        /// The cached copy of the rows that fill returns; null whenever datos has changed since it
        /// was built.
        /// </summary>
        private List<Cjumper_score> listaDatos;
        public const bool isReadOnly = false;
        /// <summary>
        /// Next id for rows saved with id 0; it is only ever raised and never reset, not even by
        /// clear.
        /// </summary>
        private int au = 1;

        public Cjumper_scoreDAO()
        {
            datos = new Dictionary<int, Cjumper_score>();
        }

        /// <summary>
        /// Takes all rows of one character and keeps the largest distance. Example: distances 120,
        /// 340 and 90 give 340. Because the maximum starts at 0, a character with no rows, or with
        /// only distances at or below 0, yields 0, so a result of 0 does not tell those cases
        /// apart.
        /// </summary>
        public int getMaxDistanceByChar(int character_id)
        {
            List<Cjumper_score> jumpers = fillBycharacter_id(character_id);
            int maxdis = 0;

            foreach (Cjumper_score p in jumpers)
            {
                if (p.distance > maxdis)
                    maxdis = p.distance;
            }

            return maxdis;
        }

        /// <summary>
        /// Same 0 floor as getMaxDistanceByChar, but over every row; an empty store returns 0.
        /// </summary>
        public int getMaxDistance()
        {
            int maxdis = 0;

            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.distance > maxdis)
                    maxdis = p.Value.distance;
            }

            return maxdis;
        }

        /// <summary>
        /// Highest score over all rows, floored at 0: scores 15 and 7 give 15, while an empty store
        /// or only negative scores give 0.
        /// </summary>
        public int getMaxScore()
        {
            int maxscr = 0;

            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.score > maxscr)
                    maxscr = p.Value.score;
            }

            return maxscr;
        }

        /// <summary>
        /// True exactly when the dictionary holds no rows; the cached list plays no part.
        /// </summary>
        public bool isEmpty()
        {
            if (datos.Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Keeps au, so ids handed out after clear continue from where they were rather than
        /// restarting at 1.
        /// </summary>
        public void clear()
        {
            datos.Clear();
            listaDatos = null;
        }

        /// <summary>
        /// A null list does nothing. Rows go through save one by one in list order, so a row with
        /// id 0 ahead of a row with an explicit id can take that same id from the counter and then
        /// be replaced by that row.
        /// </summary>
        public void load(List<Cjumper_score> tabla)
        {
            if (tabla == null)
                return;
            foreach (Cjumper_score o in tabla)
            {
                save(o);
            }
        }

        /// <summary>
        /// Id 0 gets au and bumps it, and a larger explicit id pushes au past itself. Example with
        /// au = 3: id 0 becomes 3 and au becomes 4, then id 10 moves au to 11. Negative ids change
        /// nothing.
        /// </summary>
        private void autoincrement(Cjumper_score o)
        {
            if (o.id == 0)
                o.id = au++;
            else if (o.id >= au)
                au = o.id + 1;
        }

        /// <summary>
        /// Changes the caller's object when it assigns an id, stores the row by id, and invalidates
        /// the list cache so fill picks up the change.
        /// </summary>
        public void save(Cjumper_score o)
        {
            autoincrement(o);

            datos[o.id] = o;
            listaDatos = null;
        }

        /// <summary>
        /// Looks up by id only, and returns false without touching the cache when no row has that
        /// id.
        /// </summary>
        public bool Delete(Cjumper_score o)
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
        /// A missing id returns null, because TryGetValue resets p to default.
        /// </summary>
        public Cjumper_score getByid(int _pk)
        {
            Cjumper_score p = null;
            datos.TryGetValue(_pk, out p);

            return p;
        }

        /// <summary>
        /// Built once from datos.Values and then reused, so callers share this one list until the
        /// next save, Delete or clear.
        /// </summary>
        public List<Cjumper_score> fill()
        {
            if (listaDatos == null)
            {
                listaDatos = datos.Values.ToList();
            }

            return listaDatos;
        }

        /// <summary>
        /// Returns the first matching row in dictionary enumeration order, or null; each getBy
        /// method here scans all rows the same way.
        /// </summary>
        public Cjumper_score getBymoney(int _money)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.money == _money)
                {
                    return p.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// date is compared as a plain int, so the caller must pass it in the same integer form the
        /// rows store.
        /// </summary>
        public Cjumper_score getBydate(int _date)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.date == _date)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getByaccount_id(int _account_id)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.account_id == _account_id)
                {
                    return p.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns only one of a character's rows; getMaxDistanceByChar calls fillBycharacter_id
        /// instead because it needs all of them.
        /// </summary>
        public Cjumper_score getBycharacter_id(int _character_id)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.character_id == _character_id)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getByspring(int _spring)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.spring == _spring)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getByshoes(int _shoes)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.shoes == _shoes)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getByrocket(int _rocket)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.rocket == _rocket)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getByshield(int _shield)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.shield == _shield)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getBydistance(int _distance)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.distance == _distance)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getByoneeyekilled(int _oneeyekilled)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.oneeyekilled == _oneeyekilled)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getByrobotkilled(int _robotkilled)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.robotkilled == _robotkilled)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public Cjumper_score getByscore(int _score)
        {
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.score == _score)
                {
                    return p.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Makes a fresh list on each call, empty when nothing matches; each fillBy method below
        /// repeats this scan for its own field.
        /// </summary>
        public List<Cjumper_score> fillBymoney(int _money)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.money == _money)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillBydate(int _date)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.date == _date)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillByaccount_id(int _account_id)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.account_id == _account_id)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        /// <summary>
        /// Feeds getMaxDistanceByChar, and returns the rows in dictionary enumeration order.
        /// </summary>
        public List<Cjumper_score> fillBycharacter_id(int _character_id)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.character_id == _character_id)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillByspring(int _spring)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.spring == _spring)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillByshoes(int _shoes)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.shoes == _shoes)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillByrocket(int _rocket)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.rocket == _rocket)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillByshield(int _shield)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.shield == _shield)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillBydistance(int _distance)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.distance == _distance)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillByoneeyekilled(int _oneeyekilled)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.oneeyekilled == _oneeyekilled)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        public List<Cjumper_score> fillByrobotkilled(int _robotkilled)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.robotkilled == _robotkilled)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        /// <summary>
        /// Matches score exactly; getMaxScore gives the highest score instead.
        /// </summary>
        public List<Cjumper_score> fillByscore(int _score)
        {
            List<Cjumper_score> lista = new List<Cjumper_score>();
            foreach (KeyValuePair<int, Cjumper_score> p in datos)
            {
                if (p.Value.score == _score)
                {
                    lista.Add(p.Value);
                }
            }

            return lista;
        }

        /// <summary>
        /// Static, so every instance shares this one flag; it starts false.
        /// </summary>
        public static bool blocked = false;
    }
}
