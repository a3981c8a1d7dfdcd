// Fichero autogenerado por el autogenerador de DAOs

using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace DB
{
	public class Ccharacter_followDAO
	{

		/// <summary>
		/// Rows keyed by id. All queries scan this dictionary, and fill() reads from it.
		/// </summary>
		private Dictionary<int,Ccharacter_follow> datos;
		/// <summary>
		/// Lazily built value list, reset to null by every save, Delete and clear.
		/// </summary>
		private List<Ccharacter_follow> listaDatos;
		public const bool isReadOnly = false;
		/// <summary>
		/// Next id to assign; clear() leaves it unchanged.
		/// </summary>
		private int au = 1;

		public Ccharacter_followDAO()
		{
			datos= new Dictionary<int, Ccharacter_follow>();
		}

		public void clear()
		{
			 datos.Clear();
			 listaDatos=null;
		}

		/// <summary>
		/// A null table is ignored; each row is stored through save, so its id is assigned or
		/// tracked the same way as a single save.
		/// </summary>
		public void load(List<Ccharacter_follow> tabla)
       		{
           		if (tabla == null)
				return;
			foreach (Ccharacter_follow o in tabla){
				this.save(o);
			}
		}

	    	/// <summary>
	    	/// An id of 0 takes au and then increments it; an id at or above au moves au to id + 1.
	    	/// For example, loading ids 3 and 7 leaves au at 8.
	    	/// </summary>
	    	private void autoincrement(Ccharacter_follow o)
        	{
        	    if (o.id == 0){
        	        o.id = au++;
        	    }
        	    else if (o.id >= au){
        	        au = o.id + 1;
        	    }
	        }

		public void save(Ccharacter_follow o)
		{
			this.autoincrement(o);
			// Replaces any existing row with the same id.
			datos[o.id]=o;
			listaDatos=null;
		}

		public bool Delete(Ccharacter_follow o)
		{
			if(datos.ContainsKey(o.id)){
				datos.Remove(o.id);
				listaDatos=null;
				return true;
			}
			return false;
		}

		public Ccharacter_follow getByid(int _pk)
		{
			Ccharacter_follow o=null;
			datos.TryGetValue(_pk, out o);
			return o;
		}

		/// <summary>
		/// Returns the cached list instance, and rebuilds it only after a change has invalidated
		/// it.
		/// </summary>
		public List<Ccharacter_follow> fill()
		{
			if(listaDatos==null)
				listaDatos=datos.Values.ToList();
			return listaDatos;
		}

	
		/// <summary>
		/// Returns the first match in enumeration order, or null; use fillByaccountid when an
		/// account may have several rows.
		/// </summary>
		public Ccharacter_follow getByaccountid(int _accountid)
		{
			foreach(KeyValuePair<int,Ccharacter_follow> kvp in datos){
				if(kvp.Value.accountid == _accountid) 
					return kvp.Value;
			};
			return null;
		}
		
		public Ccharacter_follow getBycharacterid(int _characterid)
		{
			foreach(KeyValuePair<int,Ccharacter_follow> kvp in datos){
				if(kvp.Value.characterid == _characterid) 
					return kvp.Value;
			};
			return null;
		}
		
			
		public List<Ccharacter_follow> fillByaccountid(int _accountid)
		{
			List<Ccharacter_follow> val=new List<Ccharacter_follow>();
			foreach(KeyValuePair<int,Ccharacter_follow> kvp in datos){
				if(kvp.Value.accountid == _accountid){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
		public List<Ccharacter_follow> fillBycharacterid(int _characterid)
		{
			List<Ccharacter_follow> val=new List<Ccharacter_follow>();
			foreach(KeyValuePair<int,Ccharacter_follow> kvp in datos){
				if(kvp.Value.characterid == _characterid){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
				public static bool blocked = false;
	}
}
