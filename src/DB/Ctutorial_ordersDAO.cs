using System;
using System.Collections.Generic;
using System.Linq;
using DB;
namespace DB
{
	/// <summary>
	/// Class Ctutorial_ordersDAO.
	/// </summary>
	public class Ctutorial_ordersDAO
	{
		/// <summary>
		/// Records keyed by id. Lookups scan this dictionary, so "first match" means first in its
		/// enumeration order.
		/// </summary>
		private Dictionary<int, Ctutorial_orders> datos; 
		public const bool isReadOnly = true;
		private List<Ctutorial_orders> listaDatos;
		/// <summary>
		/// Initializes a new instance of the <see cref="Ctutorial_ordersDAO"/> class.
		/// </summary>
		public Ctutorial_ordersDAO (){
			datos 		    = new Dictionary<int, Ctutorial_orders> (); 
		}
		/// <summary>
		/// Clears the specified data.
		/// </summary>
		public void clear(){
			datos.Clear ();
			listaDatos = null;
		}
		/// <summary>
		/// Loads the specified table.
		/// </summary>
		/// <param name="tabla">The tabla.</param>
		public void load (List<Ctutorial_orders> tabla){
			// A null table is ignored.
			if (tabla == null)
				return;
			foreach (Ctutorial_orders dr in tabla) {
				save (dr);
			} 
		}
		/// <summary>
		/// Autoincrements the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		private void autoincrement(Ctutorial_orders o){
			// An id of 0 takes the next free id and changes the passed object. A larger explicit
			// id moves the counter past it. For example, ids 2, 5 and then 0 give the last record
			// id 6.
			if (o.id == 0) {
				o.id = au++;
			} else if (o.id >= au) {
				au = o.id + 1;
			}
		}
		/// <summary>
		/// Saves the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		public void save(Ctutorial_orders o){
			autoincrement (o);
			// Saving under an existing id replaces that record.
			datos [o.id] = o;
			listaDatos = null;
		}
		/// <summary>
		/// Deletes the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <returns>System.Boolean.</returns>
		public bool Delete(Ctutorial_orders o){ 
			// Only the id is compared, and the return value tells whether a record was removed.
			if (datos.ContainsKey (o.id)){
				datos.Remove(o.id);
				listaDatos = null;
				return true;
			}
			return false;

		}
		/// <summary>
		/// Gets the ´by pk.
		/// </summary>
		/// <param name="_pk">The _pk.</param>
		/// <returns>Ctutorial_orders.</returns>
		public Ctutorial_orders getByid(int _pk){
			Ctutorial_orders o = null;
			datos.TryGetValue (_pk, out o);
			return o;
		}
		/// <summary>
		/// Fills this instance.
		/// </summary>
		/// <returns>The list of all records.</returns>
		public List<Ctutorial_orders> fill(){
			// The same cached instance is returned until the data changes. Changes a caller makes
			// to that list are seen by every later caller.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList<Ctutorial_orders>(); 
			return listaDatos;
		}
		/// <summary>
		/// Several rows can share a tutorial_num, as with one per Ronda. This returns just the
		/// first one in dictionary order, or null, so fillBytutorial_num is needed to get them all.
		/// </summary>
		public Ctutorial_orders getBytutorial_num(int _tutorial_num){
			foreach (KeyValuePair<int, Ctutorial_orders> item in datos) {
				if (item.Value.tutorial_num == _tutorial_num) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_orders getByRonda(int _Ronda){
			foreach (KeyValuePair<int, Ctutorial_orders> item in datos) {
				if (item.Value.Ronda == _Ronda) {
					return item.Value;
				}
			} 
			return null;
		}

		/// <summary>
		/// This string comparison is ordinal and case-sensitive, and null matches null.
		/// </summary>
		public Ctutorial_orders getByordenes(string _ordenes){
			foreach (KeyValuePair<int, Ctutorial_orders> item in datos) {
				if (item.Value.ordenes == _ordenes) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_orders getByvalues(string _values){
			foreach (KeyValuePair<int, Ctutorial_orders> item in datos) {
				if (item.Value.values == _values) {
					return item.Value;
				}
			} 
			return null;
		}

		/// <summary>
		/// This returns a new list, possibly empty and never null, in dictionary order rather than
		/// by Ronda.
		/// </summary>
		public List<Ctutorial_orders> fillBytutorial_num(int _tutorial_num){
			List<Ctutorial_orders> resultado = new List<Ctutorial_orders>();
			foreach (KeyValuePair<int, Ctutorial_orders> item in datos) {
				if (item.Value.tutorial_num == _tutorial_num) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_orders> fillByRonda(int _Ronda){
			List<Ctutorial_orders> resultado = new List<Ctutorial_orders>();
			foreach (KeyValuePair<int, Ctutorial_orders> item in datos) {
				if (item.Value.Ronda == _Ronda) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_orders> fillByordenes(string _ordenes){
			List<Ctutorial_orders> resultado = new List<Ctutorial_orders>();
			foreach (KeyValuePair<int, Ctutorial_orders> item in datos) {
				if (item.Value.ordenes == _ordenes) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_orders> fillByvalues(string _values){
			List<Ctutorial_orders> resultado = new List<Ctutorial_orders>();
			foreach (KeyValuePair<int, Ctutorial_orders> item in datos) {
				if (item.Value.values == _values) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}
		
		/// <summary>
		/// The next generated id. It starts at 1 because 0 means that no id is assigned.
		/// </summary>
		private int au = 1;
		public static bool blocked = false;
	}//End of class Ctutorial_ordersDAO
}//End of namespace DB
