/*
 * Holds one row of integer columns: an id, a level, and three amounts each of soft, hard and food,
 * with a matching rate column for each amount. Each field is private and reached only through its
 * property, whose setter runs the static check first. Rows must therefore be filled before
 * Cvideoad_rewardsDAO.blocked is set, while reading stays open at any time.
 */
namespace DB
{
    /// <summary>
    /// Static table row. Every write throws while Cvideoad_rewardsDAO.blocked is true.
    /// </summary>
    public class Cvideoad_rewards
    {
        /// <summary>
        /// The check runs before the assignment, so a refused write leaves the field as it was:
        /// with blocked true, setting id to 7 on a new row throws and id stays 0.
        /// </summary>
        int _id;
        public int id { get { return _id; } set { check(); _id = value; } }
        int _level;
        public int level { get { return _level; } set { check(); _level = value; } }
        int _soft_1;
        public int soft_1 { get { return _soft_1; } set { check(); _soft_1 = value; } }
        int _soft_2;
        public int soft_2 { get { return _soft_2; } set { check(); _soft_2 = value; } }
        int _soft_3;
        public int soft_3 { get { return _soft_3; } set { check(); _soft_3 = value; } }
        int _hard_1;
        public int hard_1 { get { return _hard_1; } set { check(); _hard_1 = value; } }
        int _hard_2;
        public int hard_2 { get { return _hard_2; } set { check(); _hard_2 = value; } }
        int _hard_3;
        public int hard_3 { get { return _hard_3; } set { check(); _hard_3 = value; } }
        int _food_1;
        public int food_1 { get { return _food_1; } set { check(); _food_1 = value; } }
        int _food_2;
        public int food_2 { get { return _food_2; } set { check(); _food_2 = value; } }
        int _food_3;
        public int food_3 { get { return _food_3; } set { check(); _food_3 = value; } }
        int _soft_1_rate;
        public int soft_1_rate { get { return _soft_1_rate; } set { check(); _soft_1_rate = value; } }
        int _soft_2_rate;
        public int soft_2_rate { get { return _soft_2_rate; } set { check(); _soft_2_rate = value; } }
        int _soft_3_rate;
        public int soft_3_rate { get { return _soft_3_rate; } set { check(); _soft_3_rate = value; } }
        int _hard_1_rate;
        public int hard_1_rate { get { return _hard_1_rate; } set { check(); _hard_1_rate = value; } }
        int _hard_2_rate;
        public int hard_2_rate { get { return _hard_2_rate; } set { check(); _hard_2_rate = value; } }
        int _hard_3_rate;
        public int hard_3_rate { get { return _hard_3_rate; } set { check(); _hard_3_rate = value; } }
        int _food_1_rate;
        public int food_1_rate { get { return _food_1_rate; } set { check(); _food_1_rate = value; } }
        int _food_2_rate;
        public int food_2_rate { get { return _food_2_rate; } set { check(); _food_2_rate = value; } }
        int _food_3_rate;
        public int food_3_rate { get { return _food_3_rate; } set { check(); _food_3_rate = value; } }

        /// <summary>
        /// Starts every column at 0 without calling check, so rows can still be created while the
        /// table is blocked, only not filled.
        /// </summary>
        public Cvideoad_rewards() {}

        /// <summary>
        /// Static and shared by every row, so one flag on the DAO locks or unlocks all rows of this
        /// table at once; getters never consult it.
        /// </summary>
        static void check()
        {
            if (Cvideoad_rewardsDAO.blocked)
                throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
        }
    }
}
