using System;
using System.Collections.Generic;
using System.Linq;
using DB;
namespace DB
{
	/// <summary>
	/// Class Ctutorial_jsonDAO.
	/// </summary>
	public class Ctutorial_jsonDAO
	{
		/// <summary>
		/// Records keyed by id. Searches scan this dictionary in its enumeration order.
		/// </summary>
		private Dictionary<int, Ctutorial_json> datos; 
		public const bool isReadOnly = true;
		private List<Ctutorial_json> listaDatos;
		/// <summary>
		/// Initializes a new instance of the <see cref="Ctutorial_jsonDAO"/> class.
		/// </summary>
		public Ctutorial_jsonDAO (){
			datos 		    = new Dictionary<int, Ctutorial_json> (); 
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
		public void load (List<Ctutorial_json> tabla){
			// A null table is ignored and leaves the current records as they are.
			if (tabla == null)
				return;
			foreach (Ctutorial_json dr in tabla) {
				save (dr);
			} 
		}
		/// <summary>
		/// Autoincrements the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		private void autoincrement(Ctutorial_json o){
			// An id of 0 takes the next free id and writes it back onto the caller's object. An
			// explicit id at or above au moves au to that id plus 1. For example, ids 10 then 0
			// give the second record id 11.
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
		public void save(Ctutorial_json o){
			autoincrement (o);
			// A duplicate id silently replaces the earlier record.
			datos [o.id] = o;
			listaDatos = null;
		}
		/// <summary>
		/// Deletes the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <returns>System.Boolean.</returns>
		public bool Delete(Ctutorial_json o){ 
			// Removal is by id only, so a different object with the same id still removes the
			// stored record.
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
		/// <returns>Ctutorial_json.</returns>
		public Ctutorial_json getByid(int _pk){
			Ctutorial_json o = null;
			datos.TryGetValue (_pk, out o);
			return o;
		}
		/// <summary>
		/// Fills this instance.
		/// </summary>
		/// <returns>The list of all records.</returns>
		public List<Ctutorial_json> fill(){
			// The cached list is shared between callers and is rebuilt only after a save, Delete
			// or clear.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList<Ctutorial_json>(); 
			return listaDatos;
		}
		/// <summary>
		/// This returns the first record with that tutorial in dictionary order, or null. If there
		/// may be several, use fillBytutorial.
		/// </summary>
		public Ctutorial_json getBytutorial(int _tutorial){
			foreach (KeyValuePair<int, Ctutorial_json> item in datos) {
				if (item.Value.tutorial == _tutorial) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_json getByjson(string _json){
			foreach (KeyValuePair<int, Ctutorial_json> item in datos) {
				if (item.Value.json == _json) {
					return item.Value;
				}
			} 
			return null;
		}

		public List<Ctutorial_json> fillBytutorial(int _tutorial){
			List<Ctutorial_json> resultado = new List<Ctutorial_json>();
			foreach (KeyValuePair<int, Ctutorial_json> item in datos) {
				if (item.Value.tutorial == _tutorial) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_json> fillByjson(string _json){
			List<Ctutorial_json> resultado = new List<Ctutorial_json>();
			foreach (KeyValuePair<int, Ctutorial_json> item in datos) {
				if (item.Value.json == _json) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}
		
		/// <summary>
		/// Ids start at 1 because 0 marks a record that has no id assigned.
		/// </summary>
		private int au = 1;
		public static bool blocked = false;
	}//End of class Ctutorial_jsonDAO
}//End of namespace DB
