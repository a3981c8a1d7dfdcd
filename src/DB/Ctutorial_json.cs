/*
 * Holds one row of an id, a tutorial number and a string. Each setter throws ArgumentException
 * while the static Ctutorial_jsonDAO.blocked flag is true, which also makes the copy constructor
 * fail then.
 */
using System;

#region Container

namespace DB
{
    public class Ctutorial_json
    {
		private int _id;
		private int _tutorial;
		private string _json;


		public Ctutorial_json()
        {
		}
		public Ctutorial_json(Ctutorial_json o) {

			 id = o.id;
			 tutorial = o.tutorial;
			 json = o.json;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             if (Ctutorial_jsonDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		public int tutorial{
		 get { return _tutorial; }
		 set {
             if (Ctutorial_jsonDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _tutorial = value; }
		}

		public string json{
		 get { return _json; }
		 set {
             if (Ctutorial_jsonDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             // json is kept as a raw string with no parsing and stays null until set.
             _json = value; }
		}


		#endregion
	}

}
#endregion
