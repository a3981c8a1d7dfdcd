/*
 * Keeps an in-memory table of Ctiers_rewards rows indexed by id, with the same flow as the other
 * tables. Rows come in through load, which calls save for each one; save sets the id, stores the
 * row and marks the fill cache stale. Lookups by id use the dictionary directly. Lookups by column
 * scan every row: getBy returns the first match or null, and fillBy returns every match in a new
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
namespace DB{
public class Ctiers_rewardsDAO {
	private Dictionary<int, Ctiers_rewards> datos;
	/// <summary>
	/// Built only when fill is called and reset to null on every change, so it never lags behind
	/// datos once it is rebuilt.
	/// </summary>
	private List<Ctiers_rewards> listaDatos;
	public const bool isReadOnly = true;
	/// <summary>
	/// Starts at 1, so generated ids are never 0. An id of 0 on input means the row has no id yet.
	/// </summary>
	private int au = 1;
	
	public static bool blocked = false;

    public Ctiers_rewardsDAO (){
		datos = new Dictionary<int, Ctiers_rewards>();
	}

	public void clear() {
	   datos.Clear ();
	   listaDatos = null;
	}
	
	/// <summary>
	/// A null table is ignored. Rows are saved in list order, so when two rows carry the same id
	/// the later one wins.
	/// </summary>
	public void load(List<Ctiers_rewards> tabla) {
		if (tabla == null)
			return;
		
		for(int i = 0; i < tabla.Count; ++i) {
			this.save(tabla[i]);
		}
	}

	/// <summary>
	/// If au is 4 and a row arrives with id 10, au jumps to 11. A following row with id 0 then gets
	/// 11 and au becomes 12.
	/// </summary>
	private void autoincrement (Ctiers_rewards o){
		if (o.id == 0){
			o.id = au++;
		}else{
		if (o.id >= au){
			au = o.id + 1;
		}
		}
	}

	public void save (Ctiers_rewards o){
		autoincrement (o);
		datos [o.id] = o;
		listaDatos = null;
	}

	/// <summary>
	/// Removes by key only, so the argument does not have to be the same object that was stored.
	/// </summary>
	public bool Delete (Ctiers_rewards o){
	 	if (datos.ContainsKey(o.id)){
			datos.Remove(o.id);
			listaDatos = null;
			return true;
		}else		{			
			return false;
		}
	}

	public Ctiers_rewards getByid (int _pk  ){
		Ctiers_rewards o =null ;
		// On a miss, TryGetValue leaves o as null, so an unknown id returns null.
		datos.TryGetValue(_pk, out o);
			return o;
	}

	/// <summary>
	/// Copies datos.Values into a list once and returns that same list until the table changes.
	/// </summary>
	public List < Ctiers_rewards > fill ()  {
		if(listaDatos == null)
			listaDatos = new List< Ctiers_rewards >(datos.Values);
		 
		return listaDatos;
	}

	/// <summary>
	/// Costs one full pass over the table on each call, with no index on tier. When several rows
	/// share a tier, which one is returned depends on enumeration order.
	/// </summary>
	public Ctiers_rewards getBytier ( int _tier   ){
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.tier == _tier)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_rewards getBychest_id ( int _chest_id   ){
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.chest_id == _chest_id)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_rewards getByfan_coin ( int _fan_coin   ){
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.fan_coin == _fan_coin)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_rewards getByftr_mat_c_q ( int _ftr_mat_c_q   ){
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_mat_c_q == _ftr_mat_c_q)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_rewards getByftr_mat_r_q ( int _ftr_mat_r_q   ){
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_mat_r_q == _ftr_mat_r_q)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_rewards getByftr_mat_e_q ( int _ftr_mat_e_q   ){
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_mat_e_q == _ftr_mat_e_q)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_rewards getByftr_mat_l_q ( int _ftr_mat_l_q   ){
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_mat_l_q == _ftr_mat_l_q)
				return entry.Value;
		}
    	
		return null;
	}

	public Ctiers_rewards getByftr_hmoney ( int _ftr_hmoney   ){
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_hmoney == _ftr_hmoney)
				return entry.Value;
		}
    	
		return null;
	}

	/// <summary>
	/// Collects every row whose tier equals the argument. It returns an empty list when none match,
	/// so callers can iterate without a null check.
	/// </summary>
	public List < Ctiers_rewards > fillBytier ( int _tier   ){
		List < Ctiers_rewards > lista = new List < Ctiers_rewards >();
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.tier == _tier)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_rewards > fillBychest_id ( int _chest_id   ){
		List < Ctiers_rewards > lista = new List < Ctiers_rewards >();
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.chest_id == _chest_id)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_rewards > fillByfan_coin ( int _fan_coin   ){
		List < Ctiers_rewards > lista = new List < Ctiers_rewards >();
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.fan_coin == _fan_coin)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_rewards > fillByftr_mat_c_q ( int _ftr_mat_c_q   ){
		List < Ctiers_rewards > lista = new List < Ctiers_rewards >();
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_mat_c_q == _ftr_mat_c_q)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_rewards > fillByftr_mat_r_q ( int _ftr_mat_r_q   ){
		List < Ctiers_rewards > lista = new List < Ctiers_rewards >();
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_mat_r_q == _ftr_mat_r_q)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_rewards > fillByftr_mat_e_q ( int _ftr_mat_e_q   ){
		List < Ctiers_rewards > lista = new List < Ctiers_rewards >();
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_mat_e_q == _ftr_mat_e_q)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	public List < Ctiers_rewards > fillByftr_mat_l_q ( int _ftr_mat_l_q   ){
		List < Ctiers_rewards > lista = new List < Ctiers_rewards >();
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_mat_l_q == _ftr_mat_l_q)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

	/// <summary>
	/// Matches on exact int equality, as the other fillBy methods do. Each call allocates its own
	/// list, so changing the result never touches the table.
	/// </summary>
	public List < Ctiers_rewards > fillByftr_hmoney ( int _ftr_hmoney   ){
		List < Ctiers_rewards > lista = new List < Ctiers_rewards >();
		foreach(KeyValuePair<int, Ctiers_rewards> entry in datos) {
			if (entry.Value.ftr_hmoney == _ftr_hmoney)
				lista.Add(entry.Value);
		}
    	
		return lista;
	}

}

}
