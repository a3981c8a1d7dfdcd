using UnityEngine;
using System.Collections.Generic;
using System.Linq;
 
namespace DB
{
	/// <summary>
	/// Class that represents the table Messenger
	/// </summary>
	public class CmessengerDAO 
	{
		/// <summary>
		/// Rows are keyed by id; saving an existing id replaces the stored message.
		/// </summary>
		private Dictionary<int, Cmessenger> datos;
		/// <summary>
		/// Cache for fill(); it is rebuilt lazily after any save, delete or clear.
		/// </summary>
		private List<Cmessenger> listaDatos;
		public const bool isReadOnly = false;
		
		/// <summary>
		/// Next id for messages saved with id 0; always above the largest id seen.
		/// </summary>
		private int au = 1;
		
		public CmessengerDAO()
		{
			datos = new Dictionary<int, Cmessenger>();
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
		public void load(List<Cmessenger> tabla)
		{
			
			// A null table is ignored without clearing the current rows.
			if (tabla == null)
				return;
			foreach (var o in tabla){
				// A message with id 0 is given a fresh id; a non-zero id overwrites any message
				// with that id.
				this.save(o);
			}
		}
		
		/*
		 * Assigns the autoincrementable key
		 */
		private void autoincrement(Cmessenger o)
		{
			// Id 0 means new. For example, with ids 1 and 5 stored, the next new message gets 6
			// and ids 2 to 4 are never reused.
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
		public void save(Cmessenger o)
		{
			autoincrement(o);
				// Write first, then drop the cache, so fill() never misses the new message.
				datos[o.id] = o;					
			    listaDatos = null;				
		}
		
		/*
		 * Remove an element from the database
		 */
		public bool Delete(Cmessenger o)
		{
			// Only the id is compared, so another object with the same id also removes the stored
			// message.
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
		public Cmessenger getByid(int _pk)
		{
			Cmessenger dato = null;
			// An id that is not present gives null and does not throw.
			datos.TryGetValue(_pk, out dato);
			
			return (dato);
		}
		
		/*
		 * Fill a list with elements from a table
		 */
		public List<Cmessenger> fill()
		{
			// The returned list is shared, and changing it changes what later fill() calls see
			// until the cache is invalidated.
			if (listaDatos == null)
				listaDatos = datos.Values.ToList();

			return listaDatos;
		}		
	
	
		/*
		 * Read the first element from the table filtered by sender
		 */
		public Cmessenger getBysender(int _sender)
		{
			// Returns the first match in dictionary order, which may not be the oldest or newest
			// message from that sender.
			foreach (var prop in datos)
			{
				if (prop.Value.sender == _sender) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by receiver
		 */
		public Cmessenger getByreceiver(int _receiver)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.receiver == _receiver) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by type
		 */
		public Cmessenger getBytype(int _type)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.type == _type) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by date
		 */
		public Cmessenger getBydate(string _date)
		{
			foreach (var prop in datos)
			{
				// The date is compared as exact text, so the same moment written in a different
				// format does not match.
				if (prop.Value.date == _date) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by status
		 */
		public Cmessenger getBystatus(int _status)
		{
			foreach (var prop in datos)
			{
				// Like the other single-row lookups, it returns only one of possibly many messages
				// with this status; fillBystatus returns all of them.
				if (prop.Value.status == _status) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by title
		 */
		public Cmessenger getBytitle(string _title)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.title == _title) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by message
		 */
		public Cmessenger getBymessage(string _message)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.message == _message) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by link
		 */
		public Cmessenger getBylink(string _link)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.link == _link) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by data_reference
		 */
		public Cmessenger getBydata_reference(int _data_reference)
		{
			foreach (var prop in datos)
			{
				if (prop.Value.data_reference == _data_reference) return prop.Value;
			}
			return null;
		}		
		
		/*
		 * Read the first element from the table filtered by consumed
		 */
		public Cmessenger getByconsumed(int _consumed)
		{
			foreach (var prop in datos)
			{
				// Only the first message with this consumed value is returned; use fillByconsumed
				// to get every one.
				if (prop.Value.consumed == _consumed) return prop.Value;
			}
			return null;
		}		
		
		
		/*
		 * Read all elements from the table filtered by sender
		 */
		public List<Cmessenger> fillBysender(int _sender)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				// All filters scan the whole table on every call, and the result is a new list
				// each time.
				if (prop.Value.sender == _sender) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by receiver
		 */
		public List<Cmessenger> fillByreceiver(int _receiver)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.receiver == _receiver) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by type
		 */
		public List<Cmessenger> fillBytype(int _type)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.type == _type) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by date
		 */
		public List<Cmessenger> fillBydate(string _date)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.date == _date) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by status
		 */
		public List<Cmessenger> fillBystatus(int _status)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.status == _status) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by title
		 */
		public List<Cmessenger> fillBytitle(string _title)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.title == _title) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by message
		 */
		public List<Cmessenger> fillBymessage(string _message)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.message == _message) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by link
		 */
		public List<Cmessenger> fillBylink(string _link)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.link == _link) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by data_reference
		 */
		public List<Cmessenger> fillBydata_reference(int _data_reference)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				if (prop.Value.data_reference == _data_reference) list.Add(prop.Value);
			}
			return list;
		}		
		
		/*
		 * Read all elements from the table filtered by consumed
		 */
		public List<Cmessenger> fillByconsumed(int _consumed)
		{
			List<Cmessenger> list = new List<Cmessenger>();
			
			foreach (var prop in datos)
			{
				// The returned list is new, so changing it leaves the table untouched, though its
				// rows are the same objects the table holds.
				if (prop.Value.consumed == _consumed) list.Add(prop.Value);
			}
			return list;
		}		
		

		public static bool blocked = false;
	}
}
