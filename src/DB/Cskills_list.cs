/*
 * Holds one row of twelve values and guards every setter with the static flag
 * Cskills_listDAO.blocked. While that flag is true, any assignment throws ArgumentException, so
 * rows can be filled only while it is false and refuse changes for as long as it stays true. The
 * flag is shared by all instances, so flipping it locks or unlocks every row at once. The copy
 * constructor assigns through these same setters, so copying also fails while the flag is true.
 */
using System;

#region Container

namespace DB
{
    public class Cskills_list
    {
		/// <summary>
		/// Integer fields default to 0 and string fields to null until a setter or the copy
		/// constructor fills them.
		/// </summary>
		private int _id;
		private int _available;
		private string _name;
		private string _description;
		private string _pos_req;
		private string _target_type;
		private string _turn_type;
		private int _duration;
		private string _active;
		private int _attack;
		private int _life;
		private int _elixir;


		public Cskills_list()
        {
		}
		/// <summary>
		/// Copies field by field through the setters. If Cskills_listDAO.blocked is true, the first
		/// one, id, throws, and the half-built object is never returned. A null o throws
		/// NullReferenceException on the first read.
		/// </summary>
		public Cskills_list(Cskills_list o) {

			 id = o.id;
			 available = o.available;
			 name = o.name;
			 description = o.description;
			 pos_req = o.pos_req;
			 target_type = o.target_type;
			 turn_type = o.turn_type;
			 duration = o.duration;
			 active = o.active;
			 attack = o.attack;
			 life = o.life;
			 elixir = o.elixir;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             // Unlike the write-once id of the record classes, this id can be reassigned freely,
             // including back to 0, as long as the flag is false.
             if (Cskills_listDAO.blocked)
             {
                 // The second argument becomes the exception's parameter name; it is not a real
                 // parameter of this setter.
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		public int available{
		 get { return _available; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _available = value; }
		}

		public string name{
		 get { return _name; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _name = value; }
		}

		public string description{
		 get { return _description; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _description = value; }
		}

		public string pos_req{
		 get { return _pos_req; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _pos_req = value; }
		}

		public string target_type{
		 get { return _target_type; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _target_type = value; }
		}

		public string turn_type{
		 get { return _turn_type; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _turn_type = value; }
		}

		public int duration{
		 get { return _duration; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _duration = value; }
		}

		public string active{
		 get { return _active; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _active = value; }
		}

		public int attack{
		 get { return _attack; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _attack = value; }
		}

		public int life{
		 get { return _life; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _life = value; }
		}

		/// <summary>
		/// The check runs before the store, so a rejected assignment leaves the old value in place.
		/// </summary>
		public int elixir{
		 get { return _elixir; }
		 set {
             if (Cskills_listDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _elixir = value; }
		}


		#endregion
	}

}
#endregion
