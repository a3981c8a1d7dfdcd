/*
 * Stores Ctravel_reward rows in a dictionary keyed by id and answers lookups by id or by one
 * column at a time. load sends each row through save, and save assigns missing ids from the au
 * counter. Every change clears the cached list, so the next fill call rebuilds it from the
 * dictionary. The getBy and fillBy methods don't use that cache. They walk the dictionary on every
 * call, with getBy stopping at the first exact match and fillBy collecting all of them.
 */
using System.Collections.Generic;
using UnityEngine;
namespace DB{
public class Ctravel_rewardDAO {
	/// <summary>
	/// One row per id; saving a row whose id is already present overwrites the earlier row.
	/// </summary>
	private Dictionary<int, Ctravel_reward> datos;
	/// <summary>
	/// Null means stale. save, Delete and clear set it to null, and fill rebuilds it on demand.
	/// </summary>
	private List<Ctravel_reward> listaDatos;
	public const bool isReadOnly = true;
	/// <summary>
	/// Counter for new ids. It only moves up, through autoincrement, and clear does not reset it.
	/// </summary>
	private int au = 1;
	
	public static bool blocked = false;

    public Ctravel_rewardDAO (){
		datos = new Dictionary<int, Ctravel_reward>();
	}

	public void clear() {
	   datos.Clear ();
	   listaDatos = null;
	}
	
	/// <summary>
	/// Passing null does nothing. An empty list also changes nothing, because the loop body never
	/// runs.
	/// </summary>
	public void load(List<Ctravel_reward> tabla) {
		if (tabla == null)
			return;
		
		for(int i = 0; i < tabla.Count; ++i) {
			this.save(tabla[i]);
		}
	}

	/// <summary>
	/// With au at 1 and rows arriving with ids 0, 0, 2: the first becomes 1 (au 2), the second
	/// becomes 2 (au 3), and the third keeps id 2 and replaces the second in datos. au stays 3.
	/// </summary>
	private void autoincrement (Ctravel_reward o){
		if (o.id == 0){
			o.id = au++;
		}else{
		if (o.id >= au){
			au = o.id + 1;
		}
		}
	}

	/// <summary>
	/// Order matters: the id has to be final before it is used as the key. The row object itself
	/// keeps the id it was given.
	/// </summary>
	public void save (Ctravel_reward o){
		autoincrement (o);
		datos [o.id] = o;
		listaDatos = null;
	}

	/// <summary>
	/// Returns true only when a row with that id was present and removed. A false result leaves the
	/// cache as it was.
	/// </summary>
	public bool Delete (Ctravel_reward o){
	 	if (datos.ContainsKey(o.id)){
			datos.Remove(o.id);
			listaDatos = null;
			return true;
		}else		{			
			return false;
		}
	}

	/// <summary>
	/// A direct dictionary lookup with no scan. An id that was never stored, or was deleted,
	/// returns null.
	/// </summary>
	public Ctravel_reward getByid (int _pk  ){
		Ctravel_reward o =null ;
		datos.TryGetValue(_pk, out o);
			return o;
	}

	/// <summary>
	/// Callers share the returned list until the next change. Sorting it or adding to it affects
	/// other fill callers but not the dictionary.
	/// </summary>
	public List < Ctravel_reward > fill ()  {
		if(listaDatos == null)
			listaDatos = new List< Ctravel_reward >(datos.Values);
		 
		return listaDatos;
	}

	/// <summary>
	/// Returns the first row whose level equals the argument in enumeration order, or null. When
	/// levels repeat, use fillBylevel to get all of them.
	/// </summary>
	public Ctravel_reward getBylevel ( int _level   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.level == _level)
				return entry.Value;
		}
    	
		return null;
	}

	/// <summary>
	/// Exact int comparison. Passing 0 returns some row whose soft_1 is 0, if any exists.
	/// </summary>
	public Ctravel_reward getBysoft_1 ( int _soft_1   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_1 == _soft_1)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBysoft_2 ( int _soft_2   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_2 == _soft_2)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBysoft_3 ( int _soft_3   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_3 == _soft_3)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBysoft_4 ( int _soft_4   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_4 == _soft_4)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBysoft_5 ( int _soft_5   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_5 == _soft_5)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBymat_01 ( int _mat_01   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_01 == _mat_01)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBymat_02 ( int _mat_02   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_02 == _mat_02)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBymat_03 ( int _mat_03   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_03 == _mat_03)
				return entry.Value;
		}
    	
		return null;
	}

	/// <summary>
	/// The rate columns are plain ints here and are compared for exact equality, with no tolerance
	/// or range matching.
	/// </summary>
	public Ctravel_reward getBysoft_1_rate ( int _soft_1_rate   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_1_rate == _soft_1_rate)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBysoft_2_rate ( int _soft_2_rate   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_2_rate == _soft_2_rate)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBysoft_3_rate ( int _soft_3_rate   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_3_rate == _soft_3_rate)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBysoft_4_rate ( int _soft_4_rate   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_4_rate == _soft_4_rate)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBysoft_5_rate ( int _soft_5_rate   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_5_rate == _soft_5_rate)
				return entry.Value;
		}
    	
		return null;
	}

	/// <summary>
	/// Same scan as the other rate lookups: every call walks all rows, so the cost grows with table
	/// size.
	/// </summary>
	public Ctravel_reward getBymat_01_rate ( int _mat_01_rate   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_01_rate == _mat_01_rate)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBymat_02_rate ( int _mat_02_rate   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_02_rate == _mat_02_rate)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctravel_reward getBymat_03_rate ( int _mat_03_rate   ){
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_03_rate == _mat_03_rate)
				return entry.Value;
		}
    	
		return null;
	}

	/// <summary>
	/// Builds a new list of every row at the given level. When no row matches it returns an empty
	/// list, never null.
	/// </summary>
	public List < Ctravel_reward > fillBylevel ( int _level   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.level == _level)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_1 ( int _soft_1   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_1 == _soft_1)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_2 ( int _soft_2   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_2 == _soft_2)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_3 ( int _soft_3   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_3 == _soft_3)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_4 ( int _soft_4   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_4 == _soft_4)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_5 ( int _soft_5   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_5 == _soft_5)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBymat_01 ( int _mat_01   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_01 == _mat_01)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBymat_02 ( int _mat_02   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_02 == _mat_02)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBymat_03 ( int _mat_03   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_03 == _mat_03)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	/// <summary>
	/// Collects rows whose soft_1_rate equals the argument exactly. The result is a new list, so
	/// removing items from it leaves datos unchanged.
	/// </summary>
	public List < Ctravel_reward > fillBysoft_1_rate ( int _soft_1_rate   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_1_rate == _soft_1_rate)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_2_rate ( int _soft_2_rate   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_2_rate == _soft_2_rate)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_3_rate ( int _soft_3_rate   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_3_rate == _soft_3_rate)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_4_rate ( int _soft_4_rate   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_4_rate == _soft_4_rate)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBysoft_5_rate ( int _soft_5_rate   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.soft_5_rate == _soft_5_rate)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBymat_01_rate ( int _mat_01_rate   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_01_rate == _mat_01_rate)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctravel_reward > fillBymat_02_rate ( int _mat_02_rate   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_02_rate == _mat_02_rate)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	/// <summary>
	/// Same exact-match collection as the other fillBy methods. No index is kept, so each call
	/// rescans the whole table.
	/// </summary>
	public List < Ctravel_reward > fillBymat_03_rate ( int _mat_03_rate   ){
		List < Ctravel_reward > lista = new List < Ctravel_reward >();
		foreach(KeyValuePair<int, Ctravel_reward> entry in datos) {
			if (entry.Value.mat_03_rate == _mat_03_rate)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

}

}
