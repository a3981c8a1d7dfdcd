using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace DB
{
	/// <summary>
	/// Esta es la clase Cinappstore_itemsDAO de la tabla inappstore_items.
	/// </summary>
	public class Cinappstore_itemsDAO
	{
		// "datos" es la estructura que utilizamos para almacenar los datos 
		Dictionary<int,Cinappstore_items> datos;

		// "listaDatos" imita un atributo static. Es una caché de los datos almacenados en forma de lista.
		List<Cinappstore_items> listaDatos;

		/// <summary>
		/// Static and shared by all instances. This class never reads it.
		/// </summary>
		public static bool blocked = false;
		// are these values only readable or can modify during playing?
		public const bool isReadOnly = true;

		#region constructor and static handlers
		/// <summary>
		/// Next id to assign. It starts at 1, so id 0 never appears among saved records. The getBy
		/// methods use key 0 to detect "not found".
		/// </summary>
		int au = 1; // Cuando insertamos nuevos registros simulamos el autoincremento, que utilizan las bases de datos,
		// de manera que cada vez que el insert coincida con la clave primaria en "au" le damos valor desde "au".

		/// <summary>
		/// Initializes a new instance of the <see cref="DB.Cinappstore_itemsDAO"/> class.
		/// </summary>
		public Cinappstore_itemsDAO()
		{
			// The loot struct below does not use this dictionary. LootChest reads only other
			// tables.
			datos = new Dictionary<int,Cinappstore_items>();
		}

		/// <summary>
		/// Important Chest IAP structure with the minimum to know matchs and stuff
		/// </summary>
		public struct chestlootIAP {
			/// <summary>
			/// Every field is an int, so a chest created with new() and never filled has all fields
			/// at 0.
			/// </summary>
			public int softAverage;
			public int softDesviacion;
			public int numCards;
			public int rareGuaran;
			public int epicGuaran;
			public int legendaGuaran;
			public int matRate;
			public int mat2Rate;
			public int mat3Rate;
		}

		/// <summary>
		/// Return chest loot object Chestlootiap
		/// </summary>
		public Cinappstore_itemsDAO.chestlootIAP LootChest(int type)
		{
			// The struct is a value type, so each caller gets its own copy of the result.
			Cinappstore_itemsDAO.chestlootIAP chest;

			chest = new Cinappstore_itemsDAO.chestlootIAP();

			// Loot settings follow the level returned by DAO.characters.getMaxCharLevel, not the
			// level of any one character.
			int level = DAO.characters.getMaxCharLevel();
			// The lookup is by that level together with the requested chest type. The call returns
			// null when no row matches.
			var cl = DAO.chest_loot.getByEvolutionType(level, type);
			if (cl != null) {
				// The field names differ between the two types. total_cards feeds numCards and
				// mat_rate feeds matRate, so mapping by name alone would be wrong.
				chest.softAverage = cl.soft_average;
				chest.softDesviacion = cl.soft_desviacion;
				chest.numCards = cl.total_cards;
				chest.rareGuaran = cl.rare_guaran;
				chest.epicGuaran = cl.epic_guaran;
				chest.legendaGuaran = cl.legenda_guaran;
				chest.matRate = cl.mat_rate;
				chest.mat2Rate = cl.mat2_rate;
				chest.mat3Rate = cl.mat3_rate;
			} else {
				// With no matching row, only a log line is written. The caller still gets a chest
				// with every value 0 and cannot tell it apart from a real row whose values are all
				// 0.
				Debug.Log ("Chest Loot IAP NULL");
			}
			return chest;
		}
		#endregion // constructor

		/// <summary>
		/// Elimina todos los datos de la tabla inappstore_items
		/// </summary>
		public void clear()
		{
			// The id counter is not reset here. Later inserts keep numbering from the previous
			// maximum.
			datos.Clear();
			listaDatos = null;
		}

		/// <summary>
		/// Carga la tabla inappstore_items con el contenido de la lista de la 
		/// tabla en sesión y autoinserta las ID que no estuvieran cargadas.
		/// </summary>
		public void load(List<Cinappstore_items> tabla)
		{
			// Null or empty input changes nothing. Rows are saved in list order, so a repeated id
			// keeps the last row.
			if (tabla == null) {
				return;
			}
			foreach (Cinappstore_items o in tabla) {
				this.save(o);
			}
		}

		/// <summary>
		/// Este método marca las claves primarias autonuméricas.
		/// </summary>
		/// <param name="o">"o" representa al objeto a cambiar, que es inappstore_items</param>
		void autoincrement(Cinappstore_items o)
		{
			// An id of 0 is replaced with the next counter value, written into the caller's
			// object. An explicit id at or above the counter pushes it past that id. For example,
			// saving id 12 makes the next automatic id 13.
			if (o.id == 0) {
				o.id = au++;
			} else if(o.id >= au) {
				au = o.id + 1;
			}

		}

		/// <summary>
		/// Guarda un objeto Cinappstore_items, actualiza los datos internos y la caché.
		/// </summary>
		/// <param name="o">El objeto "o" es el objeto a guardar, que es un inappstore_items</param>
		public void save(Cinappstore_items o)
		{
			// The id has to be assigned before it is used as the key.
			this.autoincrement(o);
			//Sobreescribimos el dato que hubiera con esta ID o creamos uno nuevo.
			datos[o.id] = o;
			// eliminamos la caché
			listaDatos = null;
		}

		/// <summary>
		/// Borra el objeto Cinappstore_items indicado de la estructura de datos.
		/// </summary>
		/// <param name="o">Objeto </param>
		public bool Delete(Cinappstore_items o)
		{
			// The match is on id alone. Any object with a stored id deletes that record.
			if(datos.ContainsKey(o.id)) {
				//Eliminamos el registro
				datos.Remove(o.id);
				// reset lists
				listaDatos = null;
				return true;
			}

		    return false;
		}


		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de una clave primaria.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_pk">El parámetro _pk representa la clave primaria para cargar el objeto</param>
		public Cinappstore_items getByid(int _pk)
		{
			// Returns null for an unknown id.
			Cinappstore_items result = null;
			datos.TryGetValue(_pk, out result);
			return result;
		}

		
		/// <summary>
		/// Obtenemos un list con el total del DATO cargado en memoria.
		/// </summary>
		public List<Cinappstore_items> fill()
		{
			// The list is rebuilt only after a save, Delete or clear. Otherwise the same instance
			// is returned each time.
			if (listaDatos == null)
			{
				// utiliza esta parte del codigo si estás seguro de que el datatable es pequeño, o si necesitas todos los datos
				// de otra manera, utlizar 'fillBy' 
				listaDatos = datos.Values.ToList();
			}
			// This list is shared with every other caller of fill(), so editing it affects them
			// too.
			return listaDatos;
			
		}
		

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_key">Atributo del tipo string</param>
		public Cinappstore_items getBykey(string _key)
		{
			// The first match is taken in dictionary enumeration order. With duplicates, which
			// record comes back is not defined by id. A null argument matches a null key.
			var result = datos.FirstOrDefault(r => r.Value.key == _key);
			// Key 0 is the default pair FirstOrDefault returns when nothing matches. Saved ids are
			// never 0.
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_hmoney">Atributo del tipo int</param>
		public Cinappstore_items getByhmoney(int _hmoney)
		{
			var result = datos.FirstOrDefault(r => r.Value.hmoney == _hmoney);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_hmoney_upgrade">Atributo del tipo int</param>
		public Cinappstore_items getByhmoney_upgrade(int _hmoney_upgrade)
		{
			var result = datos.FirstOrDefault(r => r.Value.hmoney_upgrade == _hmoney_upgrade);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_quantity">Atributo del tipo int</param>
		public Cinappstore_items getByquantity(int _quantity)
		{
			var result = datos.FirstOrDefault(r => r.Value.quantity == _quantity);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_chest_type">Atributo del tipo int</param>
		public Cinappstore_items getBychest_type(int _chest_type)
		{
			// If several items share a chest_type, only one of them is returned. Use
			// fillBychest_type to get them all.
			var result = datos.FirstOrDefault(r => r.Value.chest_type == _chest_type);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_id_google_play">Atributo del tipo string</param>
		public Cinappstore_items getByid_google_play(string _id_google_play)
		{
			// Store product ids are compared as exact strings, so case and surrounding spaces must
			// match.
			var result = datos.FirstOrDefault(r => r.Value.id_google_play == _id_google_play);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_id_ios">Atributo del tipo string</param>
		public Cinappstore_items getByid_ios(string _id_ios)
		{
			var result = datos.FirstOrDefault(r => r.Value.id_ios == _id_ios);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_itemIdAnalytics">Atributo del tipo string</param>
		public Cinappstore_items getByitemIdAnalytics(string _itemIdAnalytics)
		{
			var result = datos.FirstOrDefault(r => r.Value.itemIdAnalytics == _itemIdAnalytics);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_item_min">Atributo del tipo int</param>
		public Cinappstore_items getByitem_min(int _item_min)
		{
			var result = datos.FirstOrDefault(r => r.Value.item_min == _item_min);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_item_max">Atributo del tipo int</param>
		public Cinappstore_items getByitem_max(int _item_max)
		{
			var result = datos.FirstOrDefault(r => r.Value.item_max == _item_max);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_chance">Atributo del tipo int</param>
		public Cinappstore_items getBychance(int _chance)
		{
			var result = datos.FirstOrDefault(r => r.Value.chance == _chance);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un inappstore_items</returns>
		/// <param name="_smoney">Atributo del tipo int</param>
		public Cinappstore_items getBysmoney(int _smoney)
		{
			var result = datos.FirstOrDefault(r => r.Value.smoney == _smoney);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_key">Atributo del tipo string</param>
		public List<Cinappstore_items> fillBykey(string _key)
		{
			// The result is always a new list and is empty when nothing matches. Changing it does
			// not touch the stored data, though the objects inside it are the stored instances.
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.key == _key) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_hmoney">Atributo del tipo int</param>
		public List<Cinappstore_items> fillByhmoney(int _hmoney)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.hmoney == _hmoney) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_hmoney_upgrade">Atributo del tipo int</param>
		public List<Cinappstore_items> fillByhmoney_upgrade(int _hmoney_upgrade)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.hmoney_upgrade == _hmoney_upgrade) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_quantity">Atributo del tipo int</param>
		public List<Cinappstore_items> fillByquantity(int _quantity)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.quantity == _quantity) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_chest_type">Atributo del tipo int</param>
		public List<Cinappstore_items> fillBychest_type(int _chest_type)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.chest_type == _chest_type) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_id_google_play">Atributo del tipo string</param>
		public List<Cinappstore_items> fillByid_google_play(string _id_google_play)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.id_google_play == _id_google_play) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_id_ios">Atributo del tipo string</param>
		public List<Cinappstore_items> fillByid_ios(string _id_ios)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.id_ios == _id_ios) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_itemIdAnalytics">Atributo del tipo string</param>
		public List<Cinappstore_items> fillByitemIdAnalytics(string _itemIdAnalytics)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.itemIdAnalytics == _itemIdAnalytics) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_item_min">Atributo del tipo int</param>
		public List<Cinappstore_items> fillByitem_min(int _item_min)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.item_min == _item_min) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_item_max">Atributo del tipo int</param>
		public List<Cinappstore_items> fillByitem_max(int _item_max)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.item_max == _item_max) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_chance">Atributo del tipo int</param>
		public List<Cinappstore_items> fillBychance(int _chance)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.chance == _chance) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cinappstore_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son inappstore_items</returns>
		/// <param name="_smoney">Atributo del tipo int</param>
		public List<Cinappstore_items> fillBysmoney(int _smoney)
		{
			var result = new List<Cinappstore_items>();
			foreach(var entry in datos) {
			   if(entry.Value.smoney == _smoney) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

	}
}
