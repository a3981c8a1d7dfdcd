using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace DB
{
	/// <summary>
	/// Esta es la clase Chouse_progressDAO de la tabla house_progress.
	/// </summary>
	public class Chouse_progressDAO
	{
		// "datos" es la estructura que utilizamos para almacenar los datos 
		Dictionary<int,Chouse_progress> datos;

		// "listaDatos" imita un atributo static. Es una caché de los datos almacenados en forma de lista.
		List<Chouse_progress> listaDatos;

		/// <summary>
		/// Static, so one flag is shared by every instance. Nothing in this class reads it.
		/// </summary>
		public static bool blocked = false;
		// are these values only readable or can modify during playing?
		public const bool isReadOnly = true;

		#region constructor and static handlers
		/// <summary>
		/// Next id to hand out. It starts at 1, so saved records never have id 0, which is what
		/// getBy relies on to mean "not found".
		/// </summary>
		int au = 1; // Cuando insertamos nuevos registros simulamos el autoincremento, que utilizan las bases de datos,
		// de manera que cada vez que el insert coincida con la clave primaria en "au" le damos valor desde "au".

		/// <summary>
		/// Initializes a new instance of the <see cref="DB.Chouse_progressDAO"/> class.
		/// </summary>
		public Chouse_progressDAO()
		{
			datos = new Dictionary<int,Chouse_progress>();
		}
		#endregion // constructor

		/// <summary>
		/// Elimina todos los datos de la tabla house_progress
		/// </summary>
		public void clear()
		{
			// The id counter survives a clear, so numbering carries on from the last high id.
			datos.Clear();
			listaDatos = null;
		}

		/// <summary>
		/// Carga la tabla house_progress con el contenido de la lista de la 
		/// tabla en sesión y autoinserta las ID que no estuvieran cargadas.
		/// </summary>
		public void load(List<Chouse_progress> tabla)
		{
			// A null or empty table is a no-op. Rows are saved in order, so a later duplicate id
			// replaces an earlier one. Each row's id field may be rewritten.
			if (tabla == null) {
				return;
			}
			foreach (Chouse_progress o in tabla) {
				this.save(o);
			}
		}

		/// <summary>
		/// Este método marca las claves primarias autonuméricas.
		/// </summary>
		/// <param name="o">"o" representa al objeto a cambiar, que es house_progress</param>
		void autoincrement(Chouse_progress o)
		{
			// An id of 0 gets a fresh id written into the caller's object. An explicit id at or
			// above the counter moves it forward. For example, saving id 4 when au is 2 makes au
			// 5.
			if (o.id == 0) {
				o.id = au++;
			} else if(o.id >= au) {
				au = o.id + 1;
			}

		}

		/// <summary>
		/// Guarda un objeto Chouse_progress, actualiza los datos internos y la caché.
		/// </summary>
		/// <param name="o">El objeto "o" es el objeto a guardar, que es un house_progress</param>
		public void save(Chouse_progress o)
		{
			// The id has to be assigned before it becomes the dictionary key.
			this.autoincrement(o);
			//Sobreescribimos el dato que hubiera con esta ID o creamos uno nuevo.
			datos[o.id] = o;
			// eliminamos la caché
			listaDatos = null;
		}

		/// <summary>
		/// Borra el objeto Chouse_progress indicado de la estructura de datos.
		/// </summary>
		/// <param name="o">Objeto </param>
		public bool Delete(Chouse_progress o)
		{
			// Removal goes by id, not by instance.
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
		/// Cargamos un objeto Chouse_progress a partir de una clave primaria.
		/// </summary>
		/// <returns>El objeto, que es un house_progress</returns>
		/// <param name="_pk">El parámetro _pk representa la clave primaria para cargar el objeto</param>
		public Chouse_progress getByid(int _pk)
		{
			// Returns null when the id is missing.
			Chouse_progress result = null;
			datos.TryGetValue(_pk, out result);
			return result;
		}

		
		/// <summary>
		/// Obtenemos un list con el total del DATO cargado en memoria.
		/// </summary>
		public List<Chouse_progress> fill()
		{
			// The list is built again only after a save, Delete or clear has invalidated it.
			if (listaDatos == null)
			{
				// utiliza esta parte del codigo si estás seguro de que el datatable es pequeño, o si necesitas todos los datos
				// de otra manera, utlizar 'fillBy' 
				listaDatos = datos.Values.ToList();
			}
			// The same list instance is returned until the data changes. Treat it as shared.
			return listaDatos;
			
		}
		

		/// <summary>
		/// Cargamos un objeto Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un house_progress</returns>
		/// <param name="_name">Atributo del tipo string</param>
		public Chouse_progress getByname(string _name)
		{
			// String equality compares by value. A null argument matches records whose name is
			// null. The first match is in dictionary enumeration order.
			var result = datos.FirstOrDefault(r => r.Value.name == _name);
			// No match gives a default pair with key 0. Saved ids are never 0, so this means "not
			// found".
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un house_progress</returns>
		/// <param name="__key">Atributo del tipo string</param>
		public Chouse_progress getBy_key(string __key)
		{
			var result = datos.FirstOrDefault(r => r.Value._key == __key);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un house_progress</returns>
		/// <param name="_tubis">Atributo del tipo int</param>
		public Chouse_progress getBytubis(int _tubis)
		{
			var result = datos.FirstOrDefault(r => r.Value.tubis == _tubis);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un house_progress</returns>
		/// <param name="_level">Atributo del tipo int</param>
		public Chouse_progress getBylevel(int _level)
		{
			var result = datos.FirstOrDefault(r => r.Value.level == _level);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos un objeto Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>El objeto, que es un house_progress</returns>
		/// <param name="_hcoin">Atributo del tipo int</param>
		public Chouse_progress getByhcoin(int _hcoin)
		{
			var result = datos.FirstOrDefault(r => r.Value.hcoin == _hcoin);
			if (result.Key == 0){
				return null;
			}
			return result.Value;
		}

		/// <summary>
		/// Cargamos una lista de objetos Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son house_progress</returns>
		/// <param name="_name">Atributo del tipo string</param>
		public List<Chouse_progress> fillByname(string _name)
		{
			// The result is a fresh list every call, and it is empty rather than null when nothing
			// matches.
			var result = new List<Chouse_progress>();
			foreach(var entry in datos) {
			   if(entry.Value.name == _name) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son house_progress</returns>
		/// <param name="__key">Atributo del tipo string</param>
		public List<Chouse_progress> fillBy_key(string __key)
		{
			var result = new List<Chouse_progress>();
			foreach(var entry in datos) {
			   if(entry.Value._key == __key) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son house_progress</returns>
		/// <param name="_tubis">Atributo del tipo int</param>
		public List<Chouse_progress> fillBytubis(int _tubis)
		{
			var result = new List<Chouse_progress>();
			foreach(var entry in datos) {
			   if(entry.Value.tubis == _tubis) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son house_progress</returns>
		/// <param name="_level">Atributo del tipo int</param>
		public List<Chouse_progress> fillBylevel(int _level)
		{
			var result = new List<Chouse_progress>();
			foreach(var entry in datos) {
			   if(entry.Value.level == _level) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

		/// <summary>
		/// Cargamos una lista de objetos Chouse_progress a partir de sus atributos.
		/// </summary>
		/// <returns>Lista con los objetos, que son house_progress</returns>
		/// <param name="_hcoin">Atributo del tipo int</param>
		public List<Chouse_progress> fillByhcoin(int _hcoin)
		{
			var result = new List<Chouse_progress>();
			foreach(var entry in datos) {
			   if(entry.Value.hcoin == _hcoin) {
			       result.Add(entry.Value);
			   }
			}
			return result;
		}

	}
}
