/*
 * Holds one row of nine integers; every setter throws ArgumentException while the static
 * Ctiers_rewardsDAO.blocked flag is true, and getters are unguarded. Rows are built by setting
 * properties or by copying, and both work only while the flag is false. Once the flag is true,
 * every instance refuses writes until it is cleared.
 */
using System;

#region Container

namespace DB
{
    public class Ctiers_rewards
    {
		private int _id;
		private int _tier;
		private int _chest_id;
		private int _fan_coin;
		private int _ftr_mat_c_q;
		private int _ftr_mat_r_q;
		private int _ftr_mat_e_q;
		private int _ftr_mat_l_q;
		private int _ftr_hmoney;


		public Ctiers_rewards()
        {
		}
		/// <summary>
		/// Assigns all nine values through the setters in declaration order. With the flag true,
		/// the id assignment throws first and the constructor fails.
		/// </summary>
		public Ctiers_rewards(Ctiers_rewards o) {

			 id = o.id;
			 tier = o.tier;
			 chest_id = o.chest_id;
			 fan_coin = o.fan_coin;
			 ftr_mat_c_q = o.ftr_mat_c_q;
			 ftr_mat_r_q = o.ftr_mat_r_q;
			 ftr_mat_e_q = o.ftr_mat_e_q;
			 ftr_mat_l_q = o.ftr_mat_l_q;
			 ftr_hmoney = o.ftr_hmoney;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             // The check sits before the assignment, so a throw leaves _id unchanged. There is no
             // write-once rule, so id may be reassigned while unblocked.
             if (Ctiers_rewardsDAO.blocked)
             {
                 // The second argument becomes the exception's ParamName, so callers see that name
                 // rather than a real parameter.
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		public int tier{
		 get { return _tier; }
		 set {
             if (Ctiers_rewardsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _tier = value; }
		}

		public int chest_id{
		 get { return _chest_id; }
		 set {
             if (Ctiers_rewardsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _chest_id = value; }
		}

		public int fan_coin{
		 get { return _fan_coin; }
		 set {
             if (Ctiers_rewardsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _fan_coin = value; }
		}

		/// <summary>
		/// The four ftr_mat_*_q fields share the same guard and are stored as plain integers with
		/// no range check, so negative values are kept as given.
		/// </summary>
		public int ftr_mat_c_q{
		 get { return _ftr_mat_c_q; }
		 set {
             if (Ctiers_rewardsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _ftr_mat_c_q = value; }
		}

		public int ftr_mat_r_q{
		 get { return _ftr_mat_r_q; }
		 set {
             if (Ctiers_rewardsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _ftr_mat_r_q = value; }
		}

		public int ftr_mat_e_q{
		 get { return _ftr_mat_e_q; }
		 set {
             if (Ctiers_rewardsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _ftr_mat_e_q = value; }
		}

		public int ftr_mat_l_q{
		 get { return _ftr_mat_l_q; }
		 set {
             if (Ctiers_rewardsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _ftr_mat_l_q = value; }
		}

		public int ftr_hmoney{
		 get { return _ftr_hmoney; }
		 set {
             if (Ctiers_rewardsDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _ftr_hmoney = value; }
		}


		#endregion
	}

}
#endregion
