/*
 * Holds one row of ten values, a string key and nine integers, each behind a setter that throws
 * ArgumentException while the static Ctiers_listDAO.blocked flag is true. Because the flag is
 * static, it governs every instance together. Values can be written only while it is false, and
 * reads are never blocked.
 */
using System;

#region Container

namespace DB
{
    public class Ctiers_list
    {
		private int _id;
		private string _key;
		private int _tier;
		private int _points;
		private int _factor;
		private int _divider;
		private int _difficulty;
		private int _easy;
		private int _normal;
		private int _hard;


		public Ctiers_list()
        {
		}
		/// <summary>
		/// Goes through the guarded setters, so a copy can be made only while
		/// Ctiers_listDAO.blocked is false. Otherwise the exception from the id setter escapes and
		/// no object is produced.
		/// </summary>
		public Ctiers_list(Ctiers_list o) {

			 id = o.id;
			 key = o.key;
			 tier = o.tier;
			 points = o.points;
			 factor = o.factor;
			 divider = o.divider;
			 difficulty = o.difficulty;
			 easy = o.easy;
			 normal = o.normal;
			 hard = o.hard;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             // This id has no write-once rule and may be changed any number of times while
             // unblocked.
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		/// <summary>
		/// key is a string and starts as null; no check is made for empty or duplicate keys.
		/// </summary>
		public string key{
		 get { return _key; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _key = value; }
		}

		public int tier{
		 get { return _tier; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _tier = value; }
		}

		public int points{
		 get { return _points; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _points = value; }
		}

		/// <summary>
		/// Each setter repeats the same flag check. A new field added here needs the same check, or
		/// it would stay writable while the table is locked.
		/// </summary>
		public int factor{
		 get { return _factor; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _factor = value; }
		}

		public int divider{
		 get { return _divider; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _divider = value; }
		}

		/// <summary>
		/// Integers default to 0, so an unfilled row reads as 0 in every numeric field.
		/// </summary>
		public int difficulty{
		 get { return _difficulty; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _difficulty = value; }
		}

		public int easy{
		 get { return _easy; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _easy = value; }
		}

		public int normal{
		 get { return _normal; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _normal = value; }
		}

		public int hard{
		 get { return _hard; }
		 set {
             if (Ctiers_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _hard = value; }
		}


		#endregion
	}

}
#endregion
