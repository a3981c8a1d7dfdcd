// Fichero autogenerado por el autogenerador de DAOs

using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace DB
{
	public class Ccharacter_likesDAO
	{

		private Dictionary<int,Ccharacter_likes> datos;
		private List<Ccharacter_likes> listaDatos;
		public const bool isReadOnly = false;
		private int au = 1;

		public Ccharacter_likesDAO()
		{
			datos= new Dictionary<int, Ccharacter_likes>();
		}
		
		/// <summary>
		/// Returns the first like given by this account to this character, or null.
		/// </summary>
		public Ccharacter_likes getBycharacteridAccountid(int _characterid, int _accountid)
		{
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos){
				if(kvp.Value.accountid == _accountid && kvp.Value.characterid == _characterid) 
					return kvp.Value;
			};
			return null;
		}
		
		
		
		/// <summary>
		/// Counts stored likes dated today across every account and character, and logs each raw
		/// datetime string as it goes. ParseExact throws FormatException if any stored string does
		/// not match the pattern. The three nested checks together amount to comparing the date
		/// part with DateTime.Today.
		/// </summary>
		public int getLikesToday()
		{
			int likesToday = 0;
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos)
			{
				Debug.Log(kvp.Value.datetime);
				DateTime datetime = DateTime.ParseExact(kvp.Value.datetime,"dd/MM/yyyy HH:mm:ss",System.Globalization.CultureInfo.InvariantCulture);
				if (DateTime.Today.Year == datetime.Year)
				{
					if (DateTime.Today.Month == datetime.Month)
					{
						if (DateTime.Today.Day == datetime.Day)
						{
							likesToday++;
						}
					}
				}
			}
			return likesToday;
		}
		
		/// <summary>
		/// Returns true as soon as any like for the character is dated today, whichever account
		/// gave it; otherwise it returns false.
		/// </summary>
		public bool getLikeperDay(int characterid)
		{
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos)
			{
				if (kvp.Value.characterid == characterid)
				{
					DateTime datetime = DateTime.ParseExact(kvp.Value.datetime,"dd/MM/yyyy HH:mm:ss",System.Globalization.CultureInfo.InvariantCulture);
					if (DateTime.Today.Year == datetime.Year)
					{
						if (DateTime.Today.Month == datetime.Month)
						{
							if (DateTime.Today.Day == datetime.Day)
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Sends the like to the server, stores it locally and grants the reward. The server
		/// message is filled before the reward is added, so the money it reports is the balance
		/// from before this like.
		/// </summary>
		public void like(int characterid)
		{
			ServerLikeScore message = new ServerLikeScore();
			message.acc = (int)TubiEnums.ServerRequests.LikeScore;
			message.characterid = characterid;
			message.currentcharacterid = DAO.characters.currentChar.id;
			message.hunger = DAO.characters.currentChar.hunger.ToString();
			message.money = DAO.accounts.userAccount.money;
			// The send is asynchronous, and the local record and reward below do not wait for it.
			GameMode_Base.Get().ActionManager.SendToServerAsync(message);
			
			Ccharacter_likes like = new Ccharacter_likes();
			like.accountid = DAO.accounts.userAccount.id;
			like.characterid = characterid;
			// DateTime.Today has a time of midnight, so every stored like reads as today's date
			// with 00:00:00, in the same format that getLikesToday and getLikeperDay parse.
			like.datetime = DateTime.Today.ToString("dd/MM/yyyy HH:mm:ss",System.Globalization.CultureInfo.InvariantCulture);
			// Saved through DAO.character_likes; the id of 0 from the new object is replaced by
			// the next autoincrement value.
			DAO.character_likes.save(like);

			int reward = DAO.game_balance.gb_socialranking_like_reward.value;

			// The reward amount comes from the game balance value gb_socialranking_like_reward.
			DAO.accounts.addSoftCurrency(reward, TubiEnums.CurrencyItemType.characterLike, "like", true);
		}

		/// <summary>
		/// Clears rows and cache; au keeps counting from its last value.
		/// </summary>
		public void clear()
		{
			 datos.Clear();
			 listaDatos=null;
		}

		/// <summary>
		/// Null input is a no-op. Rows pass through save, so duplicate ids overwrite and higher ids
		/// raise au.
		/// </summary>
		public void load(List<Ccharacter_likes> tabla)
       		{
           		if (tabla == null)
				return;
			foreach (Ccharacter_likes o in tabla){
				this.save(o);
			}
		}

	    	/// <summary>
	    	/// Example: au=1, saving id 0 gives it id 1 and sets au to 2; saving id 10 then sets au
	    	/// to 11.
	    	/// </summary>
	    	private void autoincrement(Ccharacter_likes o)
        	{
        	    if (o.id == 0){
        	        o.id = au++;
        	    }
        	    else if (o.id >= au){
        	        au = o.id + 1;
        	    }
	        }

		public void save(Ccharacter_likes o)
		{
			this.autoincrement(o);
			datos[o.id]=o;
			listaDatos=null;
		}

		public bool Delete(Ccharacter_likes o)
		{
			if(datos.ContainsKey(o.id)){
				datos.Remove(o.id);
				listaDatos=null;
				return true;
			}
			return false;
		}

		public Ccharacter_likes getByid(int _pk)
		{
			Ccharacter_likes o=null;
			datos.TryGetValue(_pk, out o);
			return o;
		}

		/// <summary>
		/// Returns the shared cached list and rebuilds it only after save, Delete or clear.
		/// </summary>
		public List<Ccharacter_likes> fill()
		{
			if(listaDatos==null)
				listaDatos=datos.Values.ToList();
			return listaDatos;
		}

	
		public Ccharacter_likes getByaccountid(int _accountid)
		{
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos){
				if(kvp.Value.accountid == _accountid) 
					return kvp.Value;
			};
			return null;
		}
		
		public Ccharacter_likes getBycharacterid(int _characterid)
		{
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos){
				if(kvp.Value.characterid == _characterid) 
					return kvp.Value;
			};
			return null;
		}
		
		/// <summary>
		/// Matches the exact stored string, including its 00:00:00 time, not the calendar date.
		/// </summary>
		public Ccharacter_likes getBydatetime(string _datetime)
		{
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos){
				if(kvp.Value.datetime == _datetime) 
					return kvp.Value;
			};
			return null;
		}
		
			
		public List<Ccharacter_likes> fillByaccountid(int _accountid)
		{
			List<Ccharacter_likes> val=new List<Ccharacter_likes>();
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos){
				if(kvp.Value.accountid == _accountid){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
		public List<Ccharacter_likes> fillBycharacterid(int _characterid)
		{
			List<Ccharacter_likes> val=new List<Ccharacter_likes>();
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos){
				if(kvp.Value.characterid == _characterid){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
		public List<Ccharacter_likes> fillBydatetime(string _datetime)
		{
			List<Ccharacter_likes> val=new List<Ccharacter_likes>();
			foreach(KeyValuePair<int,Ccharacter_likes> kvp in datos){
				if(kvp.Value.datetime == _datetime){
					val.Add(kvp.Value);
				}
			};
			return val;
		}
		
				public static bool blocked = false;
	}
}
