/*
 * Holds one row of the pet list: an id, the text columns name and skincolor, and integer columns
 * for the rest. Every setter runs the static check before storing, so rows are filled while
 * Cyoutuber_listDAO.blocked is false and read freely afterwards.
 */
namespace DB
{
    /// <summary>
    /// Static table row (the pets). Every write throws while Cyoutuber_listDAO.blocked is true.
    /// </summary>
    public class Cyoutuber_list
    {
        int _id;
        public int id { get { return _id; } set { check(); _id = value; } }
        /// <summary>
        /// The string columns start as null on a new row, not empty, and a refused write keeps that
        /// null.
        /// </summary>
        string _name;
        public string name { get { return _name; } set { check(); _name = value; } }
        int _sex;
        public int sex { get { return _sex; } set { check(); _sex = value; } }
        string _skincolor;
        public string skincolor { get { return _skincolor; } set { check(); _skincolor = value; } }
        int _available;
        public int available { get { return _available; } set { check(); _available = value; } }
        int _minhouse;
        public int minhouse { get { return _minhouse; } set { check(); _minhouse = value; } }
        int _order;
        public int order { get { return _order; } set { check(); _order = value; } }
        int _country;
        public int country { get { return _country; } set { check(); _country = value; } }
        int _base_health;
        public int base_health { get { return _base_health; } set { check(); _base_health = value; } }
        int _real_youtuber;
        public int real_youtuber { get { return _real_youtuber; } set { check(); _real_youtuber = value; } }
        int _base_body;
        public int base_body { get { return _base_body; } set { check(); _base_body = value; } }
        int _default_torso;
        public int default_torso { get { return _default_torso; } set { check(); _default_torso = value; } }
        int _default_pants;
        public int default_pants { get { return _default_pants; } set { check(); _default_pants = value; } }
        int _default_shoes;
        public int default_shoes { get { return _default_shoes; } set { check(); _default_shoes = value; } }

        /// <summary>
        /// Creates a row of zeros and nulls without calling check, so construction works even while
        /// the table is blocked.
        /// </summary>
        public Cyoutuber_list() {}

        /// <summary>
        /// Reads one flag shared by every row of this table; only the setters call it.
        /// </summary>
        static void check()
        {
            if (Cyoutuber_listDAO.blocked)
                throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
        }
    }
}
