using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace DB
{
	/// <summary>
	/// Esta es la clase Cgrind_points_itemsDAO de la tabla grind_points_items.
	/// </summary>
	public class Cgrind_points_itemsDAO
	{
		// "datos" es la estructura que utilizamos para almacenar los datos 
		Dictionary<int,Cgrind_points_items> datos;

		// "listaDatos" imita un atributo static. Es una caché de los datos almacenados en forma de lista.
		List<Cgrind_points_items> listaDatos;

		/// <summary>
		/// Static, so one flag is shared by every instance of this class. Nothing in this class
		/// reads it.
		/// </summary>
		public static bool blocked = false;
		// are these values only readable or can modify during playing?
		public const bool isReadOnly = true;

		#region constructor and static handlers
		/// <summary>
		/// Next id to hand out. It starts at 1, so a saved record never ends up with id 0. The
		/// getBy methods rely on that when they treat key 0 as "not found".
		/// </summary>
		int au = 1; // Cuando insertamos nuevos registros simulamos el autoincremento, que utilizan las bases de datos,
		// de manera que cada vez que el insert coincida con la clave primaria en "au" le damos valor desde "au".

		/// <summary>
		/// Initializes a new instance of the <see cref="DB.Cgrind_points_itemsDAO"/> class.
		/// </summary>
		public Cgrind_points_itemsDAO()
		{
			// Only the dictionary is created here. The list cache stays null until the first
			// fill() call builds it.
			datos = new Dictionary<int,Cgrind_points_items>();
		}
		#endregion // constructor

		/// <summary>
		/// Elimina todos los datos de la tabla grind_points_items
		/// </summary>
		public void clear()
		{
			// The id counter is not reset. Records saved after a clear keep numbering on from the
			// highest id seen before the clear.
			datos.Clear();
			// Drop the cached list so fill() cannot return records that were just removed.
			listaDatos = null;
		}

		/// <summary>
		/// Carga la tabla grind_points_items con el contenido de la lista de la 
		/// tabla en sesión y autoinserta las ID que no estuvieran cargadas.
		/// </summary>
		public void load(List<Cgrind_points_items> tabla)
		{
			// A null table is ignored and leaves the current contents as they are. An empty table
			// does the same, since it saves nothing.
			if (tabla == null) {
				return;
			}
			// Records are saved in list order, so later rows win on duplicate ids. For example,
			// ids 0, 0, 7, 0 become 1, 2, 7 and 8. Each loaded object is stored as the same
			// instance, not as a copy, and its id field may be rewritten.
			foreach (Cgrind_points_items o in tabla) {
				this.save(o);
			}
		}

		/// <summary>
		/// Este método marca las claves primarias autonuméricas.
		/// </summary>
		/// <param name="o">"o" representa al objeto a cambiar, que es grind_points_items</param>
		void autoincrement(Cgrind_points_items o)
		{
			// An id of 0 means "assign one". The object itself gets the new id, so the caller sees
			// the change.
			if (o.id == 0) {
				o.id = au++;
			} else if(o.id >= au) {
				au = o.id + 1;
			}

		}

		/// <summary>
		/// Guarda un objeto Cgrind_points_items, actualiza los datos internos y la caché.
		/// </summary>
		/// <param name="o">El objeto "o" es el objeto a guardar, que es un grind_points_items</param>
		public void save(Cgrind_points_items o)
		{
			// The id has to be settled before it is used as the dictionary key, or every new
			// record would go under key 0.
			this.autoincrement(o);
			//Sobreescribimos el dato que hubiera con esta ID o creamos uno nuevo.
			datos[o.id] = o;
			// eliminamos la caché
			listaDatos = null;
		}

		/// <summary>
		/// Borra el objeto Cgrind_points_items indicado de la estructura de datos.
		/// </summary>
		/// <param name="o">Objeto </param>
		public bool Delete(Cgrind_points_items o)
		{
			// The lookup is by id only. Any object that carries the id of a stored record removes
			// that record, even if it is a different instance.
			if(datos.ContainsKey(o.id)) {
				//Eliminamos el registro
				datos.Remove(o.id);
				// reset lists
				listaDatos = null;
				// The cache is only invalidated when something was actually removed.
				return true;
			}

		    // A missing id is not an error. The caller just gets false.
		    return false;
		}


		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de una clave primaria.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_pk">El parámetro _pk representa la clave primaria para cargar el objeto</param>
		public Cgrind_points_items getByid(int _pk)
		{
			// Null is returned when the id is absent. TryGetValue writes the default value for a
			// reference type, which is null.
			Cgrind_points_items result = null;
			// Only this lookup is a hash lookup. Every getBy and fillBy on other fields scans all
			// records.
			datos.TryGetValue(_pk, out result);
			return result;
		}

		
		/// <summary>
		/// Obtenemos un list con el total del DATO cargado en memoria.
		/// </summary>
		public List<Cgrind_points_items> fill()
		{
			// The cache is rebuilt lazily after any save, Delete or clear has set it to null.
			if (listaDatos == null)
			{
				// utiliza esta parte del codigo si estás seguro de que el datatable es pequeño, o si necesitas todos los datos
				// de otra manera, utlizar 'fillBy' 
				listaDatos = datos.Values.ToList();
			}
			// Callers receive the shared cached list itself. Changes they make to it go unseen by
			// the dictionary and show up in later fill() calls until the cache is rebuilt. A list
			// handed out earlier keeps its old contents after data changes.
			return listaDatos;
			
		}
		

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_time_between_activations">Atributo del tipo long</param>
		public Cgrind_points_items getBytime_between_activations(long _time_between_activations)
		{
			// This returns the first match in dictionary enumeration order, which is not
			// guaranteed to be id order. When nothing matches, FirstOrDefault yields a pair with
			// key 0 and a null value.
			var result = datos.FirstOrDefault(r => r.Value.time_between_activations == _time_between_activations);
			// Key 0 marks "no match". That works because saved records never have id 0.
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_soft_average">Atributo del tipo int</param>
		public Cgrind_points_items getBysoft_average(int _soft_average)
		{
			// As in the other getBy methods, the first match wins when several records share the
			// value.
			var result = datos.FirstOrDefault(r => r.Value.soft_average == _soft_average);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_soft_desviacion">Atributo del tipo int</param>
		public Cgrind_points_items getBysoft_desviacion(int _soft_desviacion)
		{
			var result = datos.FirstOrDefault(r => r.Value.soft_desviacion == _soft_desviacion);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_hard_average">Atributo del tipo int</param>
		public Cgrind_points_items getByhard_average(int _hard_average)
		{
			var result = datos.FirstOrDefault(r => r.Value.hard_average == _hard_average);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_hard_desviacion">Atributo del tipo int</param>
		public Cgrind_points_items getByhard_desviacion(int _hard_desviacion)
		{
			var result = datos.FirstOrDefault(r => r.Value.hard_desviacion == _hard_desviacion);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_mat_average">Atributo del tipo int</param>
		public Cgrind_points_items getBymat_average(int _mat_average)
		{
			var result = datos.FirstOrDefault(r => r.Value.mat_average == _mat_average);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_mat_desviacion">Atributo del tipo int</param>
		public Cgrind_points_items getBymat_desviacion(int _mat_desviacion)
		{
			var result = datos.FirstOrDefault(r => r.Value.mat_desviacion == _mat_desviacion);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_mat1_rate">Atributo del tipo int</param>
		public Cgrind_points_items getBymat1_rate(int _mat1_rate)
		{
			var result = datos.FirstOrDefault(r => r.Value.mat1_rate == _mat1_rate);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_mat2_rate">Atributo del tipo int</param>
		public Cgrind_points_items getBymat2_rate(int _mat2_rate)
		{
			var result = datos.FirstOrDefault(r => r.Value.mat2_rate == _mat2_rate);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un grind_points_items</returns>
		/// <param name="_mat3_rate">Atributo del tipo int</param>
		public Cgrind_points_items getBymat3_rate(int _mat3_rate)
		{
			var result = datos.FirstOrDefault(r => r.Value.mat3_rate == _mat3_rate);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_time_between_activations">Atributo del tipo long</param>
		public List<Cgrind_points_items> fillBytime_between_activations(long _time_between_activations)
		{
			// Each fillBy call builds a new list, separate from the fill() cache. If nothing
			// matches, the result is an empty list, never null.
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.time_between_activations == _time_between_activations) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_soft_average">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillBysoft_average(int _soft_average)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.soft_average == _soft_average) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_soft_desviacion">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillBysoft_desviacion(int _soft_desviacion)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.soft_desviacion == _soft_desviacion) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_hard_average">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillByhard_average(int _hard_average)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.hard_average == _hard_average) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_hard_desviacion">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillByhard_desviacion(int _hard_desviacion)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.hard_desviacion == _hard_desviacion) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_mat_average">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillBymat_average(int _mat_average)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.mat_average == _mat_average) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_mat_desviacion">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillBymat_desviacion(int _mat_desviacion)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.mat_desviacion == _mat_desviacion) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_mat1_rate">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillBymat1_rate(int _mat1_rate)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.mat1_rate == _mat1_rate) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_mat2_rate">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillBymat2_rate(int _mat2_rate)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.mat2_rate == _mat2_rate) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Cgrind_points_items a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son grind_points_items</returns>
		/// <param name="_mat3_rate">Atributo del tipo int</param>
		public List<Cgrind_points_items> fillBymat3_rate(int _mat3_rate)
		{
			var result = new List<Cgrind_points_items>();
			foreach(var entry in datos) {
			   if(entry.Value.mat3_rate == _mat3_rate) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

	}
}
