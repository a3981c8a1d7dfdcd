/*
 * Holds one row of eighteen integers: an id, a level, eight amount fields (soft_1 to soft_5 and
 * mat_01 to mat_03) and a matching _rate field for each of them. Every setter throws
 * ArgumentException while the static Ctravel_rewardDAO.blocked flag is true, so the row can be
 * filled only while the flag is false, whether through property assignments or the copy
 * constructor. Reading is always allowed. Since the flag is static, setting it locks all rows at
 * once, including ones built earlier.
 */
using System;

#region Container

namespace DB
{
    public class Ctravel_reward
    {
		private int _id;
		private int _level;
		/// <summary>
		/// soft_1 to soft_5 and mat_01 to mat_03 pair by name with the _rate fields below. Nothing
		/// in this class ties a value to its rate, so keeping each pair consistent is up to whoever
		/// fills the row.
		/// </summary>
		private int _soft_1;
		private int _soft_2;
		private int _soft_3;
		private int _soft_4;
		private int _soft_5;
		private int _mat_01;
		private int _mat_02;
		private int _mat_03;
		/// <summary>
		/// The _rate fields are plain integers with no range check, and this class enforces no
		/// total across them.
		/// </summary>
		private int _soft_1_rate;
		private int _soft_2_rate;
		private int _soft_3_rate;
		private int _soft_4_rate;
		private int _soft_5_rate;
		private int _mat_01_rate;
		private int _mat_02_rate;
		private int _mat_03_rate;


		public Ctravel_reward()
        {
		}
		/// <summary>
		/// Copies all eighteen values through the setters. With the flag true, the first
		/// assignment, id, throws and no copy is returned; with a null o, the first read of o.id
		/// throws NullReferenceException.
		/// </summary>
		public Ctravel_reward(Ctravel_reward o) {

			 id = o.id;
			 level = o.level;
			 soft_1 = o.soft_1;
			 soft_2 = o.soft_2;
			 soft_3 = o.soft_3;
			 soft_4 = o.soft_4;
			 soft_5 = o.soft_5;
			 mat_01 = o.mat_01;
			 mat_02 = o.mat_02;
			 mat_03 = o.mat_03;
			 soft_1_rate = o.soft_1_rate;
			 soft_2_rate = o.soft_2_rate;
			 soft_3_rate = o.soft_3_rate;
			 soft_4_rate = o.soft_4_rate;
			 soft_5_rate = o.soft_5_rate;
			 mat_01_rate = o.mat_01_rate;
			 mat_02_rate = o.mat_02_rate;
			 mat_03_rate = o.mat_03_rate;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             // id has no write-once rule here, unlike the record classes whose id locks after the
             // first nonzero value, so while unblocked it can be changed at will.
             if (Ctravel_rewardDAO.blocked)
             {
                 // Each refusal builds a new exception with the same second argument as ParamName,
                 // so every refusal reports the same name regardless of which field was set.
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		/// <summary>
		/// level is stored as given with no bounds check, and it is 0 until filled.
		/// </summary>
		public int level{
		 get { return _level; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _level = value; }
		}

		public int soft_1{
		 get { return _soft_1; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_1 = value; }
		}

		public int soft_2{
		 get { return _soft_2; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_2 = value; }
		}

		public int soft_3{
		 get { return _soft_3; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_3 = value; }
		}

		public int soft_4{
		 get { return _soft_4; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_4 = value; }
		}

		public int soft_5{
		 get { return _soft_5; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_5 = value; }
		}

		public int mat_01{
		 get { return _mat_01; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _mat_01 = value; }
		}

		public int mat_02{
		 get { return _mat_02; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _mat_02 = value; }
		}

		public int mat_03{
		 get { return _mat_03; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _mat_03 = value; }
		}

		/// <summary>
		/// The guard runs before the store, so a rejected write keeps the previous value. For
		/// example, soft_1_rate stays at 40 if a later assignment of 50 throws.
		/// </summary>
		public int soft_1_rate{
		 get { return _soft_1_rate; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_1_rate = value; }
		}

		public int soft_2_rate{
		 get { return _soft_2_rate; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_2_rate = value; }
		}

		public int soft_3_rate{
		 get { return _soft_3_rate; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_3_rate = value; }
		}

		public int soft_4_rate{
		 get { return _soft_4_rate; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_4_rate = value; }
		}

		public int soft_5_rate{
		 get { return _soft_5_rate; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _soft_5_rate = value; }
		}

		public int mat_01_rate{
		 get { return _mat_01_rate; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _mat_01_rate = value; }
		}

		public int mat_02_rate{
		 get { return _mat_02_rate; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _mat_02_rate = value; }
		}

		/// <summary>
		/// A new field must also be added to the copy constructor; a field left out would silently
		/// stay 0 or null in copies.
		/// </summary>
		public int mat_03_rate{
		 get { return _mat_03_rate; }
		 set {
             if (Ctravel_rewardDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _mat_03_rate = value; }
		}


		#endregion
	}

}
#endregion
