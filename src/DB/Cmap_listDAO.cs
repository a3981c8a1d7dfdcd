using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
 
namespace DB
{
	/// <summary>
	/// Class that represents the table MapList
	/// </summary>
	public class Cmap_listDAO
	{
		/// <summary>
		/// Rows are keyed by id; a save with an id already present replaces the earlier row instead
		/// of adding a second one.
		/// </summary>
		private Dictionary<int, Cmap_list> datos;
		/// <summary>
		/// Cached snapshot of the values for fill(); every change to datos sets it back to null so
		/// the next fill() rebuilds it.
		/// </summary>
		private List<Cmap_list> listaDatos;
		public const bool isReadOnly = true;
		
		/// <summary>
		/// Next id to hand out. It always stays above the largest id saved so far, so a row saved
		/// with id 0 never takes the key of an existing row.
		/// </summary>
		private int au = 1;
		
		public Cmap_listDAO()
		{
			datos = new Dictionary<int, Cmap_list>();

		}

		public bool isBuildingActive(TubiEnums.MapBuildingType type)
		{
			// The enum value is used directly as the row id, so each MapBuildingType member must
			// equal the id of its row in this table.
			Cmap_list element = DAO.map_list.getByid ((int)type);
			if (element != null) {				
				// A building counts as active once its unlock level is at or below the highest
				// character level; an unknown id counts as inactive.
				if (element.level <= DAO.characters.getMaxCharLevel ()) {
					return true;				
				}
			}
			return false;
		}
		
		/*
		 * Return elements of MapList per level
		 */
		public List<Cmap_list> getBuildingsPerLevel (int _level)
		{
			List<Cmap_list> list = new List<Cmap_list>();
			// Scans every row, so the cost grows with the table size. Result order follows the
			// dictionary and is not guaranteed.
			foreach (var element in datos) {
				if (element.Value.level == _level) {
					list.Add (element.Value);			
				}
			}
			return list;
		}

		/*
		 * Return only houses elements of MapList
		 */
		public List<Cmap_list> getHouses(){
			List<Cmap_list> list = new List<Cmap_list> ();
			foreach (var element in datos) {
				// Matches by substring, so any building whose name contains this text counts as a
				// house, whatever comes before or after it.
				if (element.Value.name.Contains("Map_Local_house")) 
				{				
					list.Add (element.Value);				
				}
			}
			return list;
		}

		public TubiEnums.MarketType getMaxShopTypeActive()
		{
			// The two lists are parallel: marketTypes[i] belongs to names[i], so both must keep
			// the same order and length.
			List<TubiEnums.MarketType> marketTypes = new List<TubiEnums.MarketType>(){
				TubiEnums.MarketType.Baby,
				TubiEnums.MarketType.Fruit,
				TubiEnums.MarketType.Candy,
				TubiEnums.MarketType.FastFood,
				TubiEnums.MarketType.Delicatessen
			};

			List<TubiEnums.MapBuildingType> names = new List<TubiEnums.MapBuildingType>(){
				TubiEnums.MapBuildingType.Map_Local_shop_baby,
				TubiEnums.MapBuildingType.Map_Local_shop_fruit,
				TubiEnums.MapBuildingType.Map_Local_shop_candy,
				TubiEnums.MapBuildingType.Map_Local_shop_fast,
				TubiEnums.MapBuildingType.Map_Local_shop_delicatesse
				};

			int playerLevel = DAO.characters.getMaxCharLevel ();
			// Starts at 1 because the first shop is always open. The first
			// shop still locked at the player's level gives the one before it; for example, if
			// fruit (i = 1) unlocks at level 5 and the player is at level 3, the result is Baby.
			for (int i = 1; i < names.Count; i++) {
				// The row is found by the enum name as a string, so a missing row leaves mapList
				// null and the next line throws.
				Cmap_list mapList = getByname (names[i].ToString ());
				if(mapList.level > playerLevel)
				{
					return marketTypes[i-1];
				}
			}
			return marketTypes[marketTypes.Count - 1];
		}

		/*
		 * Remove all elements from the collection
		 */
		public void clear()
		{
			datos.Clear();
			// Dropping the cache keeps fill() from handing back rows that have been cleared.
			listaDatos = null;
		}
		
		/*
		 * Populates the collection from a list of elements
		 */
		public void load(List<Cmap_list> tabla)
		{
			
			// A null table adds nothing and does not clear rows already loaded.
			if (tabla == null)
				return;
			foreach (var o in tabla){
				// Each row goes through save, so rows with id 0 get new ids, and a duplicate id
				// later in the list overwrites the earlier row.
				this.save(o);
			}
		}
		
		/*
		 * Assigns the autoincrementable key
		 */
		private void autoincrement(Cmap_list o)
		{
			// Id 0 means "no id yet"; the object itself is changed to take the next free id.
			if (o.id == 0)
			{
				o.id = au++;
			}
			else
			{
				// Explicit ids push the counter forward. For example, after saving ids 7 and 3,
				// the next row with id 0 gets 8.
				if (o.id >= au)
					au = o.id + 1;
			}
		}
		
		/*
		 * Save an element in the database
		 */
		public void save(Cmap_list o)
		{
			autoincrement(o);
				datos[o.id] = o;					
			    // Must follow the dictionary write so the cached list never misses the row just
			    // saved.
			    listaDatos = null;				
		}
		
		/*
		 * Remove an element from the database
		 */
		public bool Delete(Cmap_list o)
		{
			// Matches by id only, so any object carrying the same id removes the stored row.
			if (datos.ContainsKey(o.id))
			{
				datos.Remove(o.id);
				listaDatos = null;
				return true;
			}
			else
				return false;
		}
		
		/*
		 * Read an element from the database by _pk
		 */
		public Cmap_list getByid(int _pk)
		{
			Cmap_list dato = null;
			// An id that is not present leaves dato null, so callers get null instead of an
			// exception.
			datos.TryGetValue(_pk, out dato);
			
			return (dato);
		}
		
		/*
		 * Fill a list with elements from a table
		 */
		public List<Cmap_list> fill()
		{
			// The list is shared and not copied per call. A caller changing it also changes what
			// later fill() calls return, until the next save or delete.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList();

			return listaDatos;
		}		
	
	
		/*
		 * Read the first element from the table filtered by name
		 */
		public Cmap_list getByname(string _name)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.name == _name) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by __key
		 */
		public Cmap_list getBy_key(string __key)
		{
			foreach (var prop in datos)
			{
				if (prop.Value._key == __key) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by localization_type
		 */
		public Cmap_list getBylocalization_type(string _localization_type)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.localization_type == _localization_type) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by level
		 */
		public Cmap_list getBylevel(int _level)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.level == _level) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by money
		 */
		public Cmap_list getBymoney(int _money)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.money == _money) return prop.Value;
			}
			return null;
		}		
		
		
		/*
		 * Read all elements from the table filtered by name
		 */
		public List<Cmap_list> fillByname(string _name)
		{
			List<Cmap_list> list = new List<Cmap_list>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.name == _name) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by __key
		 */
		public List<Cmap_list> fillBy_key(string __key)
		{
			List<Cmap_list> list = new List<Cmap_list>();
			
			foreach (var prop in datos)
			{
				if (prop.Value._key == __key) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by localization_type
		 */
		public List<Cmap_list> fillBylocalization_type(string _localization_type)
		{
			List<Cmap_list> list = new List<Cmap_list>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.localization_type == _localization_type) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by level
		 */
		public List<Cmap_list> fillBylevel(int _level)
		{
			List<Cmap_list> list = new List<Cmap_list>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.level == _level) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by money
		 */
		public List<Cmap_list> fillBymoney(int _money)
		{
			List<Cmap_list> list = new List<Cmap_list>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.money == _money) list.Add(prop.Value);
			}
			return list;
		}		
		

		public static bool blocked = false;
	}
}
