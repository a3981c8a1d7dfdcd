using System;
using System.Collections.Generic;
using System.Linq;
using DB;
namespace DB
{
	/// <summary>
	/// Class Ctutorial_chest_definitionDAO.
	/// </summary>
	public class Ctutorial_chest_definitionDAO
	{
		/// <summary>
		/// Records keyed by id. Lookups scan this dictionary, so results follow its enumeration
		/// order.
		/// </summary>
		private Dictionary<int, Ctutorial_chest_definition> datos; 
		public const bool isReadOnly = true;
		private List<Ctutorial_chest_definition> listaDatos;
		/// <summary>
		/// Initializes a new instance of the <see cref="Ctutorial_chest_definitionDAO"/> class.
		/// </summary>
		public Ctutorial_chest_definitionDAO (){
			datos 		    = new Dictionary<int, Ctutorial_chest_definition> (); 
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
		public void load (List<Ctutorial_chest_definition> tabla){
			// A null table is ignored.
			if (tabla == null)
				return;
			foreach (Ctutorial_chest_definition dr in tabla) {
				save (dr);
			} 
		}
		/// <summary>
		/// Autoincrements the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		private void autoincrement(Ctutorial_chest_definition o){
			// An id of 0 takes the next free id and changes the caller's object. A larger explicit
			// id moves the counter past it. For example, ids 3 then 0 give the second record id 4.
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
		public void save(Ctutorial_chest_definition o){
			autoincrement (o);
			// A duplicate id replaces the earlier record without an error.
			datos [o.id] = o;
			listaDatos = null;
		}
		/// <summary>
		/// Deletes the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <returns>System.Boolean.</returns>
		public bool Delete(Ctutorial_chest_definition o){ 
			// The match is on id only, and the return value reports whether anything was removed.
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
		/// <returns>Ctutorial_chest_definition.</returns>
		public Ctutorial_chest_definition getByid(int _pk){
			Ctutorial_chest_definition o = null;
			datos.TryGetValue (_pk, out o);
			return o;
		}
		/// <summary>
		/// Fills this instance.
		/// </summary>
		/// <returns>The list of all records.</returns>
		public List<Ctutorial_chest_definition> fill(){
			// The same cached instance is returned until the data changes, so edits a caller makes
			// to it are shared.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList<Ctutorial_chest_definition>(); 
			return listaDatos;
		}
		/// <summary>
		/// This returns the first exact, case-sensitive match in dictionary order, or null.
		/// </summary>
		public Ctutorial_chest_definition getByjsoncad(string _jsoncad){
			foreach (KeyValuePair<int, Ctutorial_chest_definition> item in datos) {
				if (item.Value.jsoncad == _jsoncad) {
					return item.Value;
				}
			} 
			return null;
		}

		public List<Ctutorial_chest_definition> fillByjsoncad(string _jsoncad){
			List<Ctutorial_chest_definition> resultado = new List<Ctutorial_chest_definition>();
			foreach (KeyValuePair<int, Ctutorial_chest_definition> item in datos) {
				if (item.Value.jsoncad == _jsoncad) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}
		
		/// <summary>
		/// The next generated id starts at 1 because 0 means that no id is assigned.
		/// </summary>
		private int au = 1;
		public static bool blocked = false;
	}//End of class Ctutorial_chest_definitionDAO
}//End of namespace DB
