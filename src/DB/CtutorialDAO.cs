/*
 * Keeps Ctutorial records in memory, keyed by their id, and answers lookups by scanning them. load
 * passes each record to save, which calls autoincrement to give an id to any record without one
 * before storing it. fill returns a cached list of every record, and save, Delete and clear drop
 * that cache so the next fill rebuilds it. The getBy and fillBy methods each walk the whole
 * dictionary comparing one field, and return either the first match or every match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DB;
namespace DB
{
	/// <summary>
	/// Class CtutorialDAO.
	/// </summary>
	public class CtutorialDAO
	{
		/// <summary>
		/// The key is the record's own id, so only one record per id can be held; a later save with
		/// the same id replaces the earlier record.
		/// </summary>
		private Dictionary<int, Ctutorial> datos; 
		public const bool isReadOnly = true;
		/// <summary>
		/// Snapshot of datos.Values that fill builds on demand; null means it is stale and must be
		/// rebuilt.
		/// </summary>
		private List<Ctutorial> listaDatos;
		/// <summary>
		/// Initializes a new instance of the <see cref="CtutorialDAO"/> class.
		/// </summary>
		public CtutorialDAO (){
			datos 		    = new Dictionary<int, Ctutorial> (); 
		}


		/// <summary>
		/// Returns every record whose tutorial and step both equal the arguments, or an empty list
		/// (not null) when none match.
		/// </summary>
		public List<Ctutorial> fillBytutorialStep (int _tutorial, int step)
		{
			List<Ctutorial> resultado = new List<Ctutorial> ();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.tutorial == _tutorial && item.Value.step == step) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		/// <summary>
		/// Returns the largest tutorial value stored, not a count of tutorials: with tutorial
		/// values 1, 3 and 2 it returns 3. It starts at 0, so an empty store, or one holding only
		/// values of 0 or below, gives 0.
		/// </summary>
		public int numtutorials ()
        {
            int num = 0;
			foreach (KeyValuePair<int, Ctutorial> item in datos)
            {
                num = Math.Max(item.Value.tutorial, num);
			} 
			return num;
		}
		/// <summary>
		/// Clears the specified data.
		/// </summary>
		public void clear(){
			// au is not reset here, so ids handed out after clear keep counting from where they
			// were.
			datos.Clear ();
			listaDatos = null;
		}
		/// <summary>
		/// Loads the specified table.
		/// </summary>
		/// <param name="tabla">The tabla.</param>
		public void load (List<Ctutorial> tabla){
			// A null table leaves the store unchanged. Records are merged into what is already
			// held rather than replacing it.
			if (tabla == null)
				return;
			// Order matters for ids. With au at 1, loading A (id 0) and then B (id 1) gives A id
			// 1, and B then replaces A under key 1. Loading B first and then A keeps both, with B
			// at 1 and A at 2.
			foreach (Ctutorial dr in tabla) {
				save (dr);
			} 
		}
		/// <summary>
		/// Autoincrements the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		private void autoincrement(Ctutorial o){
			// An id of 0 means the record has no id yet, so it takes au and the record object
			// itself is changed. For example, au 4 gives id 4 and leaves au at 5.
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
		public void save(Ctutorial o){
			autoincrement (o);
			// Indexer assignment inserts or overwrites, so saving an existing id replaces that
			// record instead of throwing.
			datos [o.id] = o;
			listaDatos = null;
		}
		/// <summary>
		/// Deletes the specified o.
		/// </summary>
		/// <param name="o">The o.</param>
		/// <returns>System.Boolean.</returns>
		public bool Delete(Ctutorial o){ 
			// Matches on id only, so whatever record is stored under o.id is removed even if it is
			// a different object. Returns false and keeps the cache when the id is absent.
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
		/// <returns>Ctutorial.</returns>
		public Ctutorial getByid(int _pk){
			Ctutorial o = null;
			// On a miss TryGetValue sets o to null, so an unknown id yields null.
			datos.TryGetValue (_pk, out o);
			return o;
		}
		/// <summary>
		/// Fills this instance.
		/// </summary>
		/// <returns>The list of all records.</returns>
		public List<Ctutorial> fill(){
			// The same list instance goes to every caller until the next save, Delete or clear, so
			// any change a caller makes to it shows up in later fill results.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList<Ctutorial>(); 
			return listaDatos;
		}
		/// <summary>
		/// Returns the first match met while enumerating the dictionary, or null. When several
		/// records share the value, which one comes back follows dictionary enumeration order; the
		/// other getBy methods work the same way.
		/// </summary>
		public Ctutorial getBytutorial(int _tutorial){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.tutorial == _tutorial) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getBystep(int _step){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.step == _step) {
					return item.Value;
				}
			} 
			return null;
		}

		/// <summary>
		/// String fields are compared with ==, which is ordinal and case-sensitive, and a null
		/// argument matches records whose field is null.
		/// </summary>
		public Ctutorial getByaction(string _action){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.action == _action) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getBypositionx(int _positionx){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.positionx == _positionx) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getBypositiony(int _positiony){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.positiony == _positiony) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getBytext(string _text){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.text == _text) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getByinvert(int _invert){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.invert == _invert) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getByhandtype(string _handtype){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.handtype == _handtype) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getBynextstep(string _nextstep){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.nextstep == _nextstep) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getByslotini(int _slotini){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.slotini == _slotini) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getByslotiniduelside(string _slotiniduelside){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.slotiniduelside == _slotiniduelside) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getByslotend(int _slotend){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.slotend == _slotend) {
					return item.Value;
				}
			} 
			return null;
		}

		public Ctutorial getByslotendduelside(string _slotendduelside){
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.slotendduelside == _slotendduelside) {
					return item.Value;
				}
			} 
			return null;
		}

		/// <summary>
		/// Each fillBy call builds a fresh list, so adding to or removing from it does not affect
		/// the store or fill's cached list.
		/// </summary>
		public List<Ctutorial> fillBytutorial(int _tutorial){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.tutorial == _tutorial) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillBystep(int _step){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.step == _step) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillByaction(string _action){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.action == _action) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillBypositionx(int _positionx){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.positionx == _positionx) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillBypositiony(int _positiony){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.positiony == _positiony) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillBytext(string _text){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.text == _text) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillByinvert(int _invert){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.invert == _invert) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillByhandtype(string _handtype){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.handtype == _handtype) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillBynextstep(string _nextstep){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.nextstep == _nextstep) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillByslotini(int _slotini){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.slotini == _slotini) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillByslotiniduelside(string _slotiniduelside){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.slotiniduelside == _slotiniduelside) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillByslotend(int _slotend){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.slotend == _slotend) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}

		public List<Ctutorial> fillByslotendduelside(string _slotendduelside){
			List<Ctutorial> resultado = new List<Ctutorial>();
			foreach (KeyValuePair<int, Ctutorial> item in datos) {
				if (item.Value.slotendduelside == _slotendduelside) {
					resultado.Add (item.Value);
				}
			} 
			return resultado;
		}
		
		/// <summary>
		/// Next id to hand out. It starts at 1, so a generated id is never 0, the value
		/// autoincrement reads as having no id.
		/// </summary>
		private int au = 1;
		/// <summary>
		/// Static, so a single value is shared by every CtutorialDAO instance.
		/// </summary>
		public static bool blocked = false;
	}//End of class CtutorialDAO
}//End of namespace DB
