using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
 

namespace DB
{

	/// <summary>
	/// Class that represents the table MaterialItems
	/// </summary>
	public class Cmaterial_itemsDAO {
		/// <summary>
		/// Rows are keyed by id, and later saves with the same id replace earlier rows.
		/// </summary>
		private Dictionary<int, Cmaterial_items> datos;
		/// <summary>
		/// Cached result of fill(); it is set back to null on every change.
		/// </summary>
		private List<Cmaterial_items> listaDatos;
		public const bool isReadOnly = true;

		/// <summary>
		/// Next free id, always one above the largest id seen so far.
		/// </summary>
		private int au = 1;

		public Cmaterial_itemsDAO ()
		{
			datos = new Dictionary<int, Cmaterial_items> ();		
		}

		public string GetMaterialName(Cmaterial_items material){
			return LocaleManager.getLiteral (material._key);
		}

		public string GetMaterialName(int materialid){
			// An unknown id makes getByid return null, and reading _key on it throws.
			return LocaleManager.getLiteral (getByid (materialid)._key);
		}

		public Sprite GetMaterialSprite(Cmaterial_items material){
			// The sprite must sit under a Resources folder at Materials/<name>. Resources.Load
			// gives null when no such asset exists.
			System.Text.StringBuilder sb = new System.Text.StringBuilder ("Materials/").Append (material.name);
			Debug.Log(sb.ToString ());
			return Resources.Load<Sprite> (sb.ToString());
		}

		public Sprite GetMaterialSprite(int materialid){
			// An unknown material id throws here, before any load is tried.
			System.Text.StringBuilder sb = new System.Text.StringBuilder ("Materials/").Append (getByid (materialid).name);
			return Resources.Load<Sprite> (sb.ToString());
		}

		public Cmaterial_items getRandomMaterial(int _level, bool is_chest, bool is_grind){
			List<Cmaterial_items> forgeables = new List<Cmaterial_items> ();
			foreach (var prop in datos)
			{
				// Keeps rows unlocked at or below the level that can come from the requested
				// source: a chest, a grind, or either one when both flags are set.
				if (prop.Value.level <= _level) {
					if((is_chest && prop.Value.chest > 0) || (is_grind && prop.Value.grind > 0))
						forgeables.Add(prop.Value);
				}
			}

			//Calculate total drop chance
			int totalChance = 0;
			foreach (var item in forgeables) {
				totalChance += item.chance;
			}
			//Calculate equivalent random drop chance
			int randomChance = UnityEngine.Random.Range(0, totalChance);

			totalChance = 0;

			foreach (var item in forgeables) {
				totalChance += item.chance;
				if (randomChance < totalChance)
					return item;
			}
			
			// Reached when the total is 0: all chances zero gives the last candidate, and no
			// candidates at all gives null, as the quality overload does.
			return forgeables.Count > 0 ? forgeables[forgeables.Count-1] : null;
		}

		public List<TubiEnums.matquality> avaibleQualitys(int _level){
			List<TubiEnums.matquality> list = new List<TubiEnums.matquality> ();
			foreach (var prop in datos)
			{
				// The quality text must match a matquality member name exactly, or Enum.Parse
				// throws. Each quality is listed once, in the order first seen.
				if (prop.Value.level <= _level && !list.Contains((TubiEnums.matquality)Enum.Parse(typeof(TubiEnums.matquality),prop.Value.quality))) {
					list.Add((TubiEnums.matquality)Enum.Parse(typeof(TubiEnums.matquality),prop.Value.quality));
				}			
			}
			return list;
		}

		public Cmaterial_items getRandomMaterial(TubiEnums.matquality matq, int _level, bool is_chest, bool is_grind){
			List<Cmaterial_items> forgeables = new List<Cmaterial_items> ();
			foreach (var prop in datos)
			{
				// Compares against the enum name as text, so the quality strings in the data must
				// use exactly the enum spelling.
				if (prop.Value.level <= _level && prop.Value.quality == matq.ToString()) {
					if((is_chest && prop.Value.chest > 0) || (is_grind && prop.Value.grind > 0))
						forgeables.Add(prop.Value);
				}
			}
		
			//Calculate total drop chance
			int totalChance = 0;
			foreach (var item in forgeables) {
				totalChance += item.chance;
			}
			//Calculate equivalent random drop chance
			int randomChance = UnityEngine.Random.Range(0, totalChance);
		
			totalChance = 0;
		
			foreach (var item in forgeables) {
				totalChance += item.chance;
				if (randomChance < totalChance)
					return item;
			}

			// An empty candidate list is logged; both the empty case and the all-zero-chance case
			// return null.
			if (forgeables.Count == 0) {
				Debug.Log ("Error en getRandomMaterial: _level:" + _level + " is_chest: " + is_chest + " is_grind:" + is_grind + " quality:" + matq.ToString());
			}
			return null;		
		}

		public int getHardPriceByQuality(Cmaterial_items material_item){
			int price = 0;
			
			
			// Only these four strings get a price; any other quality gives 0.
			if (material_item.quality == "common") {
				price = DAO.game_balance.getByid ("gb_hmoney_common").value;
			} else if (material_item.quality == "rare") {
				price = DAO.game_balance.getByid ("gb_hmoney_rare").value;
			} else if (material_item.quality == "epic") {
				price = DAO.game_balance.getByid ("gb_hmoney_epic").value;
			} else if (material_item.quality == "legendary") {
				price = DAO.game_balance.getByid ("gb_hmoney_legend").value;
			}		
			return price;
		}

		public List<Cmaterial_items> getByLevelAndAvailable(int _level, int _available){
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			foreach (var prop in datos)
			{
				if (prop.Value.level == _level && prop.Value.available == _available) {
					list.Add(prop.Value);
				}			
			}
			return list;
		}

 		/// <summary>
 		/// Gives 1 to 4 by rising quality, 1 for any other parsed value, and 0 when the id is not
 		/// found.
 		/// </summary>
 		public int getQualityIndex(int material_id){
			Cmaterial_items mat = getByid (material_id);
			if (mat != null) {
				// Throws if the stored quality string is not a matquality member name.
				switch ((TubiEnums.matquality)Enum.Parse (typeof(TubiEnums.matquality), mat.quality)) {
				case TubiEnums.matquality.common:
					return 1;
				case TubiEnums.matquality.rare:
					return 2;
				case TubiEnums.matquality.epic:
					return 3;
				case TubiEnums.matquality.legendary:
					return 4;
				default:
					return 1;
				}
			} else {
				return 0;
			}
		}
	
		/*
		 * Remove all elements from the collection
		 */
		public void clear ()
		{
			datos.Clear ();
			listaDatos = null;
		}
	
		/*
		 * Populates the collection from a list of elements
		 */
		public void load (List<Cmaterial_items> tabla)
		{
		
			// A null table is ignored and the existing rows are kept.
			if (tabla == null)
				return;
			foreach (var o in tabla) {
				this.save (o);
			}
		}
	
		/*
		 * Assigns the autoincrementable key
		 */
		private void autoincrement (Cmaterial_items o)
		{
			// Id 0 gets the next id and changes the passed object; an explicit id moves the
			// counter past itself.
			if (o.id == 0) {
				o.id = au++;
			} else {
				if (o.id >= au)
					au = o.id + 1;
			}
		}
	
		/*
		 * Save an element in the database
		 */
		public void save (Cmaterial_items o)
		{
			autoincrement (o);
			
			datos [o.id] = o;		
			// Invalidated after the write so the next fill() includes this row.
			listaDatos = null;		
			
		}
	
		/*
		 * Remove an element from the database
		 */
		public bool Delete (Cmaterial_items o)
		{
			if (datos.ContainsKey (o.id)) {
				datos.Remove (o.id);
				listaDatos = null;
				return true;
			} else
				return false;
		}
	
		/*
		 * Read an element from the database by _pk
		 */
		public Cmaterial_items getByid (int _pk)
		{
			Cmaterial_items dato = null;
			// A missing id gives null; callers such as GetMaterialName(int) do not check for it.
			datos.TryGetValue (_pk, out dato);
		
			return (dato);
		}
	
		/*
		 * Fill a list with elements from a table
		 */
		public List<Cmaterial_items> fill ()
		{
			// The list instance is shared between calls until the table changes.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList ();
		
			return listaDatos;
		}		
	
	
		/*
		 * Read the first element from the table filtered by available
		 */
		public Cmaterial_items getByavailable (int _available)
		{
			foreach (var prop in datos) {
				if (prop.Value.available == _available)
					return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by name
		 */
		public Cmaterial_items getByname (string _name)
		{
			foreach (var prop in datos) {
				if (prop.Value.name == _name)
					return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by __key
		 */
		public Cmaterial_items getBy_key (string __key)
		{
			foreach (var prop in datos) {
				if (prop.Value._key == __key)
					return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by quality
		 */
		public Cmaterial_items getByquality (string _quality)
		{
			foreach (var prop in datos) {
				if (prop.Value.quality == _quality)
					return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by level
		 */
		public Cmaterial_items getBylevel (int _level)
		{
			foreach (var prop in datos) {
				if (prop.Value.level == _level)
					return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by chance
		 */
		public Cmaterial_items getBychance (int _chance)
		{
			foreach (var prop in datos) {
				if (prop.Value.chance == _chance)
					return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by chest
		 */
		public Cmaterial_items getBychest (int _chest)
		{
			foreach (var prop in datos) {
				if (prop.Value.chest == _chest)
					return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by grind
		 */
		public Cmaterial_items getBygrind (int _grind)
		{
			foreach (var prop in datos) {
				if (prop.Value.grind == _grind)
					return prop.Value;
			}
			return null;
		}		
		
		
		/*
		 * Read all elements from the table filtered by available
		 */
		public List<Cmaterial_items> fillByavailable (int _available)
		{
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			
			foreach (var prop in datos) {
				if (prop.Value.available == _available)
					list.Add (prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by name
		 */
		public List<Cmaterial_items> fillByname (string _name)
		{
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			
			foreach (var prop in datos) {
				if (prop.Value.name == _name)
					list.Add (prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by __key
		 */
		public List<Cmaterial_items> fillBy_key (string __key)
		{
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			
			foreach (var prop in datos) {
				if (prop.Value._key == __key)
					list.Add (prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by quality
		 */
		public List<Cmaterial_items> fillByquality (string _quality)
		{
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			
			foreach (var prop in datos) {
				if (prop.Value.quality == _quality)
					list.Add (prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by level
		 */
		public List<Cmaterial_items> fillBylevel (int _level)
		{
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			
			foreach (var prop in datos) {
				if (prop.Value.level == _level)
					list.Add (prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by chance
		 */
		public List<Cmaterial_items> fillBychance (int _chance)
		{
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			
			foreach (var prop in datos) {
				if (prop.Value.chance == _chance)
					list.Add (prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by chest
		 */
		public List<Cmaterial_items> fillBychest (int _chest)
		{
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			
			foreach (var prop in datos) {
				if (prop.Value.chest == _chest)
					list.Add (prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by grind
		 */
		public List<Cmaterial_items> fillBygrind (int _grind)
		{
			List<Cmaterial_items> list = new List<Cmaterial_items> ();
			
			foreach (var prop in datos) {
				if (prop.Value.grind == _grind)
					list.Add (prop.Value);
			}
			return list;
		}		
		

		public static bool blocked = false;
	}
}
