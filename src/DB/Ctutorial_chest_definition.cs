/*
 * Holds one row of an id and a string, both behind setters that throw ArgumentException while the
 * static Ctutorial_chest_definitionDAO.blocked flag is true.
 */
using System;

#region Container

namespace DB
{
    public class Ctutorial_chest_definition
    {
		private int _id;
		private string _jsoncad;


		public Ctutorial_chest_definition()
        {
		}
		public Ctutorial_chest_definition(Ctutorial_chest_definition o) {

			 id = o.id;
			 jsoncad = o.jsoncad;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             if (Ctutorial_chest_definitionDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		public string jsoncad{
		 get { return _jsoncad; }
		 set {
             if (Ctutorial_chest_definitionDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             // jsoncad is stored as given. Nothing here parses or validates it, so malformed or
             // empty text is kept.
             _jsoncad = value; }
		}


		#endregion
	}

}
#endregion
