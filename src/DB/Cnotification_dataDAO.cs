/*
 * Stores notification records in memory keyed by integer id and offers lookups on each column.
 * Records arrive through load or save, where autoincrement assigns the next id to records with id
 * 0 and raises the counter past any explicit id. fill returns a cached list of all records that
 * save, Delete and clear invalidate; the other get and fill methods scan every record and compare
 * one field.
 */
using System.Linq;
using System.Collections.Generic;
namespace DB
{
	public class Cnotification_dataDAO 
    {
		private Dictionary<int,Cnotification_data> datos;
		private List<Cnotification_data> _listaDatos;
		public const bool isReadOnly = false;
		public static bool blocked = false;

				
		/// <summary>
		/// Next id for a record saved with id 0; example: after saving ids 4 and 0 in that order,
		/// the second record gets 5 and au becomes 6.
		/// </summary>
		private int au = 1;
		
	    public Cnotification_dataDAO()
		{
			this.datos = new Dictionary<int, Cnotification_data>();
		}
		
		public void clear()
		{
			this.datos.Clear();
			this._listaDatos = null;
		}
		
		public void load(List<Cnotification_data> tabla) 
		{
			if(tabla == null) return;
			
			foreach(Cnotification_data o in tabla)
			{
				this.save(o);
			}
		}

		private void autoincrement(Cnotification_data o)
		{
			if(o.id == 0) o.id = au++;
            else
                if(o.id >= au)
                    au = o.id + 1;
		}

		
		public void save(Cnotification_data o) 
		{
			autoincrement(o);
			
            // Assignment through the indexer replaces an existing record with the same id.
            datos[o.id] = o;
			this._listaDatos = null;
		}

		public bool Delete(Cnotification_data o)
		{
			if(this.datos.ContainsKey(o .id))
			{
				this.datos.Remove(o.id);
				this._listaDatos = null;
				
				return true;
			}
			
			return false;
		}

		public Cnotification_data getByid(int _pk) 
		{
			Cnotification_data result = null;
			datos.TryGetValue(_pk, out result);
			return result;
		}
		
		
		public List<Cnotification_data> fill()
		{
		   
			// Rebuilt only after a change; every caller shares one list instance.
			if(this._listaDatos == null)
			{
			    this._listaDatos = datos.Values.ToList();
			}
			return this._listaDatos;
		}

		
		public Cnotification_data getBytype(string _type)
		{
			foreach(KeyValuePair<int, Cnotification_data> pair in this.datos)
			{
				if(pair.Value.type == _type)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cnotification_data getBytext(string _text)
		{
			foreach(KeyValuePair<int, Cnotification_data> pair in this.datos)
			{
				if(pair.Value.text == _text)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cnotification_data getBydisplayTime(float _displayTime)
		{
			foreach(KeyValuePair<int, Cnotification_data> pair in this.datos)
			{
				// Exact float comparison, so a stored 2.5 is found only by passing 2.5 itself.
				if(pair.Value.displayTime == _displayTime)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cnotification_data getByread(int _read)
		{
			// First match in Dictionary enumeration order, which is not guaranteed; fillByread
			// returns all matches.
			foreach(KeyValuePair<int, Cnotification_data> pair in this.datos)
			{
				if(pair.Value.read == _read)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}

		
		public List<Cnotification_data> fillBytype(string _type)
		{
		    // New list per call, empty when nothing matches.
		    List<Cnotification_data> listaResult = new List<Cnotification_data>();

			foreach(KeyValuePair<int, Cnotification_data> pair in this.datos)
			{
				if(pair.Value.type == _type)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cnotification_data> fillBytext(string _text)
		{
		    List<Cnotification_data> listaResult = new List<Cnotification_data>();

			foreach(KeyValuePair<int, Cnotification_data> pair in this.datos)
			{
				if(pair.Value.text == _text)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cnotification_data> fillBydisplayTime(float _displayTime)
		{
		    List<Cnotification_data> listaResult = new List<Cnotification_data>();

			foreach(KeyValuePair<int, Cnotification_data> pair in this.datos)
			{
				if(pair.Value.displayTime == _displayTime)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cnotification_data> fillByread(int _read)
		{
		    List<Cnotification_data> listaResult = new List<Cnotification_data>();

			foreach(KeyValuePair<int, Cnotification_data> pair in this.datos)
			{
				if(pair.Value.read == _read)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}

	}
}
