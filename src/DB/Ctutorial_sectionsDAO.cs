/*
 * Holds Ctutorial_sections records in memory, keyed by id, using the same save, load, Delete and
 * cached fill flow as the other record stores. save gives missing ids through autoincrement and
 * clears the cached list. getSectionTutorial picks the records of one tutorial section and returns
 * them ordered by step, an ordering no other lookup here provides. The getBy and fillBy methods
 * scan every record for a single field value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DB;
namespace DB
{
	/// <summary>
	/// Class Ctutorial_sectionsDAO.
	/// </summary>
	public class Ctutorial_sectionsDAO
	{
		/// <summary>
		/// One entry per id; saving a record whose id is already present replaces the stored one.
		/// </summary>
		private Dictionary<int, Ctutorial_sections> datos; 
		public const bool isReadOnly = true;
		/// <summary>
		/// Built on demand by fill and set to null by every change so that it is rebuilt.
		/// </summary>
		private List<Ctutorial_sections> listaDatos;

		/// <summary>
		/// Returns a new list on each call, so sorting or changing it does not affect the store.
		/// The list is empty when no record belongs to the section.
		/// </summary>
		public List<Ctutorial_sections> getSectionTutorial(TubiEnums.TutorialSections section)
		{
			List<Ctutorial_sections> lista = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> kp in datos)
			{
				// The enum value becomes its member name through ToString and is compared
				// ordinally with the stored string, so the stored section must spell that name
				// exactly, case included.
				if (kp.Value.section == section.ToString())
				{
					lista.Add(kp.Value);
				}
			}
			// Orders by step ascending, and by id among equal steps; the id tie-break fixes the
			// order because List.Sort is not stable. For example, (step 2, id 7), (step 1, id 9)
			// and (step 1, id 3) sort to (1, 3), (1, 9), (2, 7).
			lista.Sort((a, b) =>
			{
				if (a.step == b.step)
				{
					return a.id.CompareTo(b.id);
				}
				return a.step.CompareTo(b.step);
			});
			return lista;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Ctutorial_sectionsDAO"/> class.
		/// </summary>
		public Ctutorial_sectionsDAO (){
			datos 		    = new Dictionary<int, Ctutorial_sections> (); 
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
		public void load (List<Ctutorial_sections> tabla){
			// Null is ignored. Records are merged into the current contents, and a record whose id
			// is already present replaces the stored one.
			if (tabla == null)
				return;
			foreach (Ctutorial_sections dr in tabla) {
				save (dr);
			} 
		}
		/// <summary>
		/// Autoincrements the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		private void autoincrement(Ctutorial_sections o){
			// Id 0 marks a new record, which takes au while au moves up by one: au 3 gives id 3
			// and leaves au at 4. A nonzero id at or above au pushes au to that id plus 1, so
			// generated ids stay above every positive id seen.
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
		public void save(Ctutorial_sections o){
			autoincrement (o);
			// Inserts or overwrites by id; this runs after autoincrement, so a new record already
			// has its id.
			datos [o.id] = o;
			listaDatos = null;
		}
		/// <summary>
		/// Deletes the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <returns>System.Boolean.</returns>
		public bool Delete(Ctutorial_sections o){ 
			// Lookup is by id alone; false means nothing was stored under that id, and the cache
			// is kept.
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
		/// <returns>Ctutorial_sections.</returns>
		public Ctutorial_sections getByid(int _pk){
			Ctutorial_sections o = null;
			// An unknown id leaves o as null, so null is returned.
			datos.TryGetValue (_pk, out o);
			return o;
		}
		/// <summary>
		/// Fills this instance.
		/// </summary>
		/// <returns>The list of all records.</returns>
		public List<Ctutorial_sections> fill(){
			// One shared list is reused until the next save, Delete or clear. Its order follows
			// the dictionary's value enumeration, not step order, so use getSectionTutorial when
			// step order matters.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList<Ctutorial_sections>(); 
			return listaDatos;
		}
		/// <summary>
		/// Returns the first match in enumeration order, or null. All getBy methods here follow
		/// this pattern, comparing with ==, which is case-sensitive for strings.
		/// </summary>
		public Ctutorial_sections getBysection(string _section){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.section == _section) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getBystep(int _step){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.step == _step) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getByaction(string _action){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.action == _action) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getBypositionx(int _positionx){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.positionx == _positionx) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getBypositiony(int _positiony){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.positiony == _positiony) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getBytext(string _text){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.text == _text) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getByinvert(int _invert){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.invert == _invert) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getByhandtype(string _handtype){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.handtype == _handtype) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getBynextstep(string _nextstep){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.nextstep == _nextstep) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial_sections getBybuttonname(string _buttonname){
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.buttonname == _buttonname) {
					return item.Value;
				}
			} 
			return null;
		}

		/// <summary>
		/// Unlike getSectionTutorial, this takes the raw section string and leaves the matches
		/// unsorted.
		/// </summary>
		public List<Ctutorial_sections> fillBysection(string _section){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.section == _section) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillBystep(int _step){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.step == _step) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillByaction(string _action){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.action == _action) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillBypositionx(int _positionx){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.positionx == _positionx) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillBypositiony(int _positiony){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.positiony == _positiony) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillBytext(string _text){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.text == _text) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillByinvert(int _invert){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.invert == _invert) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillByhandtype(string _handtype){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.handtype == _handtype) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillBynextstep(string _nextstep){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.nextstep == _nextstep) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial_sections> fillBybuttonname(string _buttonname){
			List<Ctutorial_sections> resultado = new List<Ctutorial_sections>();
			foreach (KeyValuePair<int, Ctutorial_sections> item in datos) {
				if (item.Value.buttonname == _buttonname) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}
		
		/// <summary>
		/// Next generated id. clear never resets it, so ids keep rising across reloads.
		/// </summary>
		private int au = 1;
		/// <summary>
		/// Static, so every Ctutorial_sectionsDAO instance reads and writes the same value.
		/// </summary>
		public static bool blocked = false;
	}//End of class Ctutorial_sectionsDAO
}//End of namespace DB
