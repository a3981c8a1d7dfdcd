/*
 * Holds one record: an integer id, money, time, account and character ids, and a description. Only
 * id has a rule; the others accept any value. The copy constructor sets all six through the
 * setters.
 */
using System;

#region Container

namespace DB
{
    public class Csoft_grind
    {
		private int _id;
		private int _money;
		private int _time;
		private int _account_id;
		private string _description;
		private int _character_id;


		public Csoft_grind()
        {
		}
		/// <summary>
		/// On a fresh copy _id is 0, so copying id succeeds. If o.id is 0, the copy's id stays open
		/// for one later assignment.
		/// </summary>
		public Csoft_grind(Csoft_grind o) {

			 id = o.id;
			 money = o.money;
			 time = o.time;
			 account_id = o.account_id;
			 description = o.description;
			 character_id = o.character_id;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             if (_id == 0)
             {
                 _id = value;
             }
             else
             {
                 throw new System.ArgumentException("no puedes cambiar el id una vez establecido", "original");
             }
         }
		}

		public int money{
		 get { return _money; }
		 set { _money = value; }
		}

		public int time{
		 get { return _time; }
		 set { _time = value; }
		}

		public int account_id{
		 get { return _account_id; }
		 set { _account_id = value; }
		}

		public string description{
		 get { return _description; }
		 set { _description = value; }
		}

		public int character_id{
		 get { return _character_id; }
		 set { _character_id = value; }
		}


		#endregion
	}

}
#endregion
