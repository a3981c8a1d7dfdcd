using UnityEngine;
using System.Collections.Generic;
using System.Linq;
 
namespace DB
{
	/// <summary>
	/// Class that represents the table MapRandomMaterials
	/// </summary>
	public class Cmap_random_materialsDAO 
	{
		/// <summary>
		/// Rows are keyed by id; a save with an id already present replaces the earlier row.
		/// </summary>
		private Dictionary<int, Cmap_random_materials> datos;
		/// <summary>
		/// Cache for fill(); it is set back to null on every save, delete and clear.
		/// </summary>
		private List<Cmap_random_materials> listaDatos;
		public const bool isReadOnly = false;
		
		/// <summary>
		/// Next free id, kept above the largest id seen. For example, after loading ids 4 and 9,
		/// the next new row gets 10.
		/// </summary>
		private int au = 1;
		
		public Cmap_random_materialsDAO()
		{
			datos = new Dictionary<int, Cmap_random_materials>();
		}
		
		/*
		 * Remove all elements from the collection
		 */
		public void clear()
		{
			datos.Clear();
			listaDatos = null;
		}
		
		/*
		 * Populates the collection from a list of elements
		 */
		public void load(List<Cmap_random_materials> tabla)
		{
			
			// A null table is ignored and the rows already loaded are kept.
			if (tabla == null)
				return;
			foreach (var o in tabla){
				this.save(o);
			}
		}
		
		/*
		 * Assigns the autoincrementable key
		 */
		private void autoincrement(Cmap_random_materials o)
		{
			// Id 0 marks an unsaved row; the row object itself is given the next id.
			if (o.id == 0)
			{
				o.id = au++;
			}
			else
			{
				if (o.id >= au)
					au = o.id + 1;
			}
		}
		
		/*
		 * Save an element in the database
		 */
		public void save(Cmap_random_materials o)
		{
			autoincrement(o);
				datos[o.id] = o;					
			    // Invalidating after the write keeps fill() in step with datos.
			    listaDatos = null;				
		}
		
		/*
		 * Remove an element from the database
		 */
		public bool Delete(Cmap_random_materials o)
		{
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
		public Cmap_random_materials getByid(int _pk)
		{
			Cmap_random_materials dato = null;
			// An id that is not present gives null.
			datos.TryGetValue(_pk, out dato);
			
			return (dato);
		}
		
		/*
		 * Fill a list with elements from a table
		 */
		public List<Cmap_random_materials> fill()
		{
			// The same list instance is returned until the next change, so it should be treated as
			// read-only.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList();

			return listaDatos;
		}		
	
	
		/*
		 * Read the first element from the table filtered by material_id
		 */
		public Cmap_random_materials getBymaterial_id(int _material_id)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.material_id == _material_id) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by last_time_open
		 */
		public Cmap_random_materials getBylast_time_open(long _last_time_open)
		{
			// Exact match on the stored tick value; the first match in dictionary order is
			// returned.
			foreach (var prop in datos)
			{
				if (prop.Value.last_time_open == _last_time_open) return prop.Value;
			}
			return null;
		}		
		
		
		/*
		 * Read all elements from the table filtered by material_id
		 */
		public List<Cmap_random_materials> fillBymaterial_id(int _material_id)
		{
			List<Cmap_random_materials> list = new List<Cmap_random_materials>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.material_id == _material_id) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by last_time_open
		 */
		public List<Cmap_random_materials> fillBylast_time_open(long _last_time_open)
		{
			List<Cmap_random_materials> list = new List<Cmap_random_materials>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.last_time_open == _last_time_open) list.Add(prop.Value);
			}
			return list;
		}		
		

		public static bool blocked = false;
	}
}
