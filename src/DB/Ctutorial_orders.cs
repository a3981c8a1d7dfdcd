/*
 * Holds one row of an id, a tutorial number, the Ronda integer and two strings. Every setter
 * throws ArgumentException while the static Ctutorial_ordersDAO.blocked flag is true, but reading
 * is never blocked.
 */
using System;

#region Container

namespace DB
{
    public class Ctutorial_orders
    {
		private int _id;
		private int _tutorial_num;
		private int _Ronda;
		private string _ordenes;
		private string _values;


		public Ctutorial_orders()
        {
		}
		/// <summary>
		/// Copies through the setters, so it works only while the flag is false. With the flag
		/// true, the id assignment throws before any other field is copied.
		/// </summary>
		public Ctutorial_orders(Ctutorial_orders o) {

			 id = o.id;
			 tutorial_num = o.tutorial_num;
			 Ronda = o.Ronda;
			 ordenes = o.ordenes;
			 values = o.values;
		}


		#region Get-set

		public int id{
		 get { return _id; }
		 set {
             if (Ctutorial_ordersDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _id = value; }
		}

		public int tutorial_num{
		 get { return _tutorial_num; }
		 set {
             if (Ctutorial_ordersDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _tutorial_num = value; }
		}

		public int Ronda{
		 get { return _Ronda; }
		 set {
             if (Ctutorial_ordersDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _Ronda = value; }
		}

		/// <summary>
		/// ordenes and values are separate strings set independently, and nothing here checks that
		/// they match each other in length or format.
		/// </summary>
		public string ordenes{
		 get { return _ordenes; }
		 set {
             if (Ctutorial_ordersDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _ordenes = value; }
		}

		public string values{
		 get { return _values; }
		 set {
             if (Ctutorial_ordersDAO.blocked)
             {
                 throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
             }
             _values = value; }
		}


		#endregion
	}

}
#endregion
