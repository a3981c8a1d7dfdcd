/*
 * Holds Ctiers_list rows in memory, keyed by id and filled through load or save. The save method
 * gives a row an id through autoincrement, stores it in the dictionary and clears the list that
 * fill caches, so save, Delete and clear all force fill to rebuild that list. Each getBy method
 * scans every row and returns the first one whose column equals the argument, or null. Each fillBy
 * method returns a new list of all matching rows.
 */
using System.Collections.Generic;
using UnityEngine;
namespace DB{
public class Ctiers_listDAO {
	private Dictionary<int, Ctiers_list> datos;
	private List<Ctiers_list> listaDatos;
	public const bool isReadOnly = true;
	/// <summary>
	/// Next id for a row saved with id 0. It stays above the largest id seen, so generated ids
	/// don't collide with ids that were loaded.
	/// </summary>
	private int au = 1;
	
	public static bool blocked = false;

    public Ctiers_listDAO (){
		datos = new Dictionary<int, Ctiers_list>();
	}

	/// <summary>
	/// Empties the table and the cache but keeps au. After rows with ids up to 7, the next row
	/// saved with id 0 still gets 8.
	/// </summary>
	public void clear() {
	   datos.Clear ();
	   listaDatos = null;
	}
	
	public void load(List<Ctiers_list> tabla) {
		if (tabla == null)
			return;
		
		for(int i = 0; i < tabla.Count; ++i) {
			this.save(tabla[i]);
		}
	}

	/// <summary>
	/// Changes the caller's row. Loading ids 5, 0, 3 with au at 1 works like this: 5 raises au to
	/// 6, 0 becomes 6 and au becomes 7, and 3 leaves au at 7. A negative id is kept and doesn't
	/// move au.
	/// </summary>
	private void autoincrement (Ctiers_list o){
		if (o.id == 0){
			o.id = au++;
		}else{
		if (o.id >= au){
			au = o.id + 1;
		}
		}
	}

	public void save (Ctiers_list o){
		autoincrement (o);
		// The indexer inserts or overwrites, so saving a row whose id is already stored replaces
		// the stored row without throwing.
		datos [o.id] = o;
		listaDatos = null;
	}

	/// <summary>
	/// Matches on id alone, so any object with the same id removes the stored row. When the id is
	/// missing it returns false and the cache stays valid.
	/// </summary>
	public bool Delete (Ctiers_list o){
	 	if (datos.ContainsKey(o.id)){
			datos.Remove(o.id);
			listaDatos = null;
			return true;
		}else		{			
			return false;
		}
	}

	public Ctiers_list getByid (int _pk  ){
		Ctiers_list o =null ;
		datos.TryGetValue(_pk, out o);
			return o;
	}

	/// <summary>
	/// Returns the same list instance until the next save, Delete or clear. Changes a caller makes
	/// to that list show up in later fill results but not in datos.
	/// </summary>
	public List < Ctiers_list > fill ()  {
		if(listaDatos == null)
			listaDatos = new List< Ctiers_list >(datos.Values);
		 
		return listaDatos;
	}

	/// <summary>
	/// When several rows share a key, which row comes back depends on the dictionary's enumeration
	/// order. String == compares values, so a null _key matches rows whose key is null.
	/// </summary>
	public Ctiers_list getBykey ( string _key   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.key == _key)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_list getBytier ( int _tier   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.tier == _tier)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_list getBypoints ( int _points   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.points == _points)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_list getByfactor ( int _factor   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.factor == _factor)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_list getBydivider ( int _divider   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.divider == _divider)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_list getBydifficulty ( int _difficulty   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.difficulty == _difficulty)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_list getByeasy ( int _easy   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.easy == _easy)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_list getBynormal ( int _normal   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.normal == _normal)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_list getByhard ( int _hard   ){
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.hard == _hard)
				return entry.Value;
		}
    	
		return null;
	}

	/// <summary>
	/// Builds a new list on every call, apart from the fill cache. When nothing matches it returns
	/// an empty list, never null.
	/// </summary>
	public List < Ctiers_list > fillBykey ( string _key   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.key == _key)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_list > fillBytier ( int _tier   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.tier == _tier)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_list > fillBypoints ( int _points   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.points == _points)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_list > fillByfactor ( int _factor   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.factor == _factor)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_list > fillBydivider ( int _divider   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.divider == _divider)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_list > fillBydifficulty ( int _difficulty   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.difficulty == _difficulty)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_list > fillByeasy ( int _easy   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.easy == _easy)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_list > fillBynormal ( int _normal   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.normal == _normal)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_list > fillByhard ( int _hard   ){
		List < Ctiers_list > lista = new List < Ctiers_list >();
		foreach(KeyValuePair<int, Ctiers_list> entry in datos) {
			if (entry.Value.hard == _hard)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

}

}
