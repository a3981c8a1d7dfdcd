// Fichero autogenerado por el autogenerador de DAOs

using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using TubiEnums;

namespace DB
{
	public class Ccharacter_dressDAO
	{

		/// <summary>
		/// In-memory rows keyed by id; every lookup and query in this class scans or reads this
		/// dictionary.
		/// </summary>
		private Dictionary<int,Ccharacter_dress> datos;
		/// <summary>
		/// Cached snapshot of the dictionary's values, built lazily by fill() and set to null by
		/// save, Delete and clear so the next fill() rebuilds it.
		/// </summary>
		private List<Ccharacter_dress> listaDatos;
		public const bool isReadOnly = false;
		/// <summary>
		/// Next id to hand out. It only grows, and clear() does not reset it.
		/// </summary>
		private int au = 1;

		public Ccharacter_dressDAO()
		{
			datos= new Dictionary<int, Ccharacter_dress>();
		}

        /// <summary>
        /// Returns every record of the character whose equiped flag is exactly 1. Any other value,
        /// such as 0 or 2, counts as not equipped. The result is a new list, so changing it does
        /// not touch the stored rows.
        /// </summary>
        public List<Ccharacter_dress> fillDressEquiped(int _characters_id)
        {
            List<Ccharacter_dress> val = new List<Ccharacter_dress>();
            foreach (KeyValuePair<int, Ccharacter_dress> kvp in datos)
            {
                if (kvp.Value.character_id == _characters_id && kvp.Value.equiped == 1)
                {
                    val.Add(kvp.Value);
                }

            }

            return val;
        }

        /// <summary>
        /// Returns all records of the character, equipped or not, in a new list; it behaves the
        /// same as fillBycharacter_id.
        /// </summary>
        public List<Ccharacter_dress> fillDress(int _characters_id)
        {
            List<Ccharacter_dress> val = new List<Ccharacter_dress>();
            foreach (KeyValuePair<int, Ccharacter_dress> kvp in datos)
            {
                if (kvp.Value.character_id == _characters_id)
                {
                    val.Add(kvp.Value);
                }

            }

            return val;
        }
        
        
        /// <summary>
        /// Returns the first record that matches both character and item, or null. A character
        /// holding the same item twice yields only one of those records.
        /// </summary>
        public Ccharacter_dress fillDressByItemId(int _characters_id, int itemid)
        {
            foreach (KeyValuePair<int, Ccharacter_dress> kvp in datos)
            {
                if (kvp.Value.character_id == _characters_id && kvp.Value.item_id == itemid)
                {
                    return kvp.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a map from dress family to item data for the character's equipped records. Each
        /// item is looked up in DAO.dress_items, and records whose item is not found there are
        /// skipped. Only one item is kept per family: the first one reached in dictionary
        /// enumeration order wins, and later ones of the same family are dropped silently.
        /// </summary>
        public Dictionary<DressFamily, Cdress_items> fillDictionaryDressEquiped(int _character_id)
        {
            List<Ccharacter_dress> dress = this.fillDressEquiped(_character_id);
            Dictionary<DressFamily, Cdress_items> dictionaryDress = new Dictionary<DressFamily, Cdress_items>();

            foreach (Ccharacter_dress chardress in dress)
            {
                Cdress_items dress2 = DAO.dress_items.getByid(chardress.item_id);

                // Enum.Parse throws ArgumentException if dress_family is not a DressFamily member
                // name, and that aborts the whole map.
                if (dress2 != null && !dictionaryDress.ContainsKey((DressFamily) System.Enum.Parse(typeof(DressFamily), dress2.dress_family)))
                {
                    dictionaryDress.Add((DressFamily) System.Enum.Parse(typeof(DressFamily), dress2.dress_family), dress2);
                    
                }
            }

            return dictionaryDress;
        }
        
        
         /// <summary>
         /// Same family map, but built from a list of item ids rather than stored records, with the
         /// first id in list order winning each family.
         /// </summary>
         public Dictionary<DressFamily, Cdress_items> fillDictionaryDressEquiped(List<int> dress, int id_youtuber)
        {
            // A null or empty list falls back to the default items of id_youtuber, so the result
            // is empty only when those defaults are empty too or none of them can be found.
            if (dress == null || dress.Count == 0)
                dress = getCharDefaultDress(id_youtuber);
            Dictionary<DressFamily, Cdress_items> dictionaryDress = new Dictionary<DressFamily, Cdress_items>();

            foreach (int id_dress in dress)
             {
               // As in the other overload, a missing item is skipped.
               Cdress_items dress2 = DAO.dress_items.getByid(id_dress);
               if (dress2 == null)
                   continue;

                // A second item of an already-filled family is not added; it is only logged by
                // name.
                if (dictionaryDress == null || !dictionaryDress.ContainsKey((DressFamily) System.Enum.Parse(typeof(DressFamily), dress2.dress_family)))
                {
                    dictionaryDress.Add((DressFamily) System.Enum.Parse(typeof(DressFamily), dress2.dress_family), dress2);
                }
                    else
                        Debug.Log("elemento repetido encontrado:"+dress2.name);
            }

            return dictionaryDress;
        }


        /// <summary>
        /// Creates one equipped record for each default item of id_youtuber. Calling it twice adds
        /// a second set of records, because nothing is checked for existing rows.
        /// </summary>
        public void createCharDefaultDress(int id_char, int id_youtuber)
        {
            List<Cdress_items> dress = DAO.dress_items.fillDefaultDress(id_youtuber);

            foreach (Cdress_items dressI in dress)
            {
                Ccharacter_dress new_dress = new Ccharacter_dress();
                // Leaving the id at 0 makes autoincrement assign a fresh id on save.
                new_dress.id = 0;
                new_dress.item_id = dressI.id;
                new_dress.character_id = id_char;
                new_dress.purchaseTime = 0;
                new_dress.arrivalTime = 0;
                // Setting the flag to 1 is what makes fillDressEquiped and
                // fillDictionaryDressEquiped pick these records up.
                new_dress.equiped = 1;

                this.save(new_dress);
            }
        }
        
        
         /// <summary>
         /// Returns the ids of the default items in the order fillDefaultDress gives them. This is
         /// the fallback list used by the list-based fillDictionaryDressEquiped.
         /// </summary>
         public List<int> getCharDefaultDress(int id_youtuber)
        {
            List<Cdress_items> dress = DAO.dress_items.fillDefaultDress(id_youtuber);

            List<int> defDress = new List<int>();
            
            foreach (Cdress_items dressI in dress)
            {
             defDress.Add(dressI.id);
            }

            return defDress;
        }

        

        /// <summary>
        /// Empties the rows and the cache but keeps au. For example, with au at 8, the next new row
        /// after clear() still gets id 8.
        /// </summary>
        public void clear()
        {
             datos.Clear();
             listaDatos = null;
        }

        /// <summary>
        /// A null table is ignored. Every row goes through save, so a row with id 0 gets a new id,
        /// a higher id raises au, and a later row with a repeated id replaces the earlier one.
        /// </summary>
        public void load(List<Ccharacter_dress> tabla)
        {
            if (tabla == null)
                return;
            foreach (Ccharacter_dress o in tabla){
                this.save(o);
            }
        }

	    /// <summary>
	    /// Gives an id-0 row the next counter value, and otherwise makes sure the counter stays
	    /// above the row's id. Example: with au=1, saving id 0 gives id 1 and au=2; saving id 5
	    /// sets au=6; the next id-0 row then gets 6. An id below au is kept as it is.
	    /// </summary>
	    private void autoincrement(Ccharacter_dress o)
        {
            if (o.id == 0){
                    o.id = au++;
                }
                else if (o.id >= au){
                    au = o.id + 1;
                }
        }

		public void save(Ccharacter_dress o)
		{
			this.autoincrement(o);
			// The indexer inserts or replaces, so saving an id that already exists overwrites the
			// stored object.
			datos[o.id]=o;
			listaDatos=null;
		}

		public bool Delete(Ccharacter_dress o)
		{
			// Matching is by id only, so any object carrying a stored id removes that row.
			if(datos.ContainsKey(o.id)){
				datos.Remove(o.id);
				listaDatos=null;
				return true;
			}
			return false;
		}

		public Ccharacter_dress getByid(int _pk)
		{
			Ccharacter_dress o=null;
			datos.TryGetValue(_pk, out o);
			return o;
		}

		/// <summary>
		/// Returns the shared cached list, not a copy; it stays the same instance until the next
		/// save, Delete or clear.
		/// </summary>
		public List<Ccharacter_dress> fill()
		{
			if(listaDatos==null)
				listaDatos=datos.Values.ToList();
			return listaDatos;
		}

	
		/// <summary>
		/// This and the getBy methods below scan every row and return the first match in dictionary
		/// enumeration order, or null if nothing matches.
		/// </summary>
		public Ccharacter_dress getByitem_id(int _item_id)
		{
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.item_id == _item_id) 
					return kvp.Value;
			};
			return null;
		}
		
		public Ccharacter_dress getBycharacter_id(int _character_id)
		{
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.character_id == _character_id) 
					return kvp.Value;
			};
			return null;
		}
		
		public Ccharacter_dress getBypurchaseTime(long _purchaseTime)
		{
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.purchaseTime == _purchaseTime) 
					return kvp.Value;
			};
			return null;
		}
		
		public Ccharacter_dress getByarrivalTime(long _arrivalTime)
		{
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.arrivalTime == _arrivalTime) 
					return kvp.Value;
			};
			return null;
		}
		
		public Ccharacter_dress getByequiped(int _equiped)
		{
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.equiped == _equiped) 
					return kvp.Value;
			};
			return null;
		}
		
			
		/// <summary>
		/// This and the fillBy methods below return a new list of all matches, which is empty if
		/// nothing matches.
		/// </summary>
		public List<Ccharacter_dress> fillByitem_id(int _item_id)
		{
			List<Ccharacter_dress> val=new List<Ccharacter_dress>();
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.item_id == _item_id){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
		public List<Ccharacter_dress> fillBycharacter_id(int _character_id)
		{
			List<Ccharacter_dress> val=new List<Ccharacter_dress>();
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.character_id == _character_id){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
		public List<Ccharacter_dress> fillBypurchaseTime(long _purchaseTime)
		{
			List<Ccharacter_dress> val=new List<Ccharacter_dress>();
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.purchaseTime == _purchaseTime){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
		public List<Ccharacter_dress> fillByarrivalTime(long _arrivalTime)
		{
			List<Ccharacter_dress> val=new List<Ccharacter_dress>();
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.arrivalTime == _arrivalTime){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
		public List<Ccharacter_dress> fillByequiped(int _equiped)
		{
			List<Ccharacter_dress> val=new List<Ccharacter_dress>();
			foreach(KeyValuePair<int,Ccharacter_dress> kvp in datos){
				if(kvp.Value.equiped == _equiped){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
				public static bool blocked = false;
	}
}
