/*
 * Holds the minigame balance records in memory, keyed by their string id, and exposes a fixed set
 * of them through named public fields. A caller passes a table to load, which stores each record
 * through save and then resolves every named field with getByid, leaving a field null when its key
 * is absent. save, Delete and clear all drop the cached list that fill builds, so the next fill
 * reflects the current dictionary. The other lookups scan every stored record and compare one
 * column.
 */
using System.Linq;
using System.Collections.Generic;
namespace DB
{
	public class Cminigame_game_balanceDAO 
    {
		/// <summary>
		/// Primary store; a record's id is its key, so a second record with the same id replaces
		/// the first.
		/// </summary>
		private Dictionary<string,Cminigame_game_balance> datos;
		/// <summary>
		/// Snapshot returned by fill; null means it must be rebuilt from datos on the next fill.
		/// </summary>
		private List<Cminigame_game_balance> _listaDatos;
		public const bool isReadOnly = true;
		public static bool blocked = false;

				/// <summary>
				/// Named shortcuts set by load from the record whose id matches the field name
				/// exactly, including case, as in mg_jumper_platform_distance_Noob; each stays null
				/// until load runs and is null if that id is not stored.
				/// </summary>
				public Cminigame_game_balance mg_jumper_main_base_jump_force = null; 
		public Cminigame_game_balance mg_jumper_main_points_unit = null; 
		public Cminigame_game_balance mg_jumper_main_accel_response = null; 
		public Cminigame_game_balance mg_jumper_powerup_rocket_duration = null; 
		public Cminigame_game_balance mg_jumper_powerup_rocket_score = null; 
		public Cminigame_game_balance mg_jumper_powerup_spring_duration = null; 
		public Cminigame_game_balance mg_jumper_powerup_spring_score = null; 
		public Cminigame_game_balance mg_jumper_powerup_shoes = null; 
		public Cminigame_game_balance mg_jumper_powerup_shoes_score = null; 
		public Cminigame_game_balance mg_jumper_powerup_shield_duration = null; 
		public Cminigame_game_balance mg_jumper_powerup_rocket_velocity = null; 
		public Cminigame_game_balance mg_jumper_powerup_shoes_force = null; 
		public Cminigame_game_balance mg_jumper_powerup_spring_force = null; 
		public Cminigame_game_balance mg_jumper_difficulty_noob = null; 
		public Cminigame_game_balance mg_jumper_difficulty_easy = null; 
		public Cminigame_game_balance mg_jumper_difficulty_normal = null; 
		public Cminigame_game_balance mg_jumper_difficulty_hard = null; 
		public Cminigame_game_balance mg_jumper_difficulty_insane = null; 
		public Cminigame_game_balance mg_jumper_platform_distance_Noob = null; 
		public Cminigame_game_balance mg_jumper_platform_distance_Easy = null; 
		public Cminigame_game_balance mg_jumper_platform_distance_Normal = null; 
		public Cminigame_game_balance mg_jumper_platform_distance_Hard = null; 
		public Cminigame_game_balance mg_jumper_platform_distance_Insane = null; 
		public Cminigame_game_balance mg_jumper_platform_vertical_distance = null; 
		public Cminigame_game_balance mg_jumper_coin_prob = null; 
		public Cminigame_game_balance mg_jumper_monster_prob = null; 
		public Cminigame_game_balance mg_jumper_powerup_prob = null; 
		
		private int au = 1;
		
	    public Cminigame_game_balanceDAO()
		{
			this.datos = new Dictionary<string, Cminigame_game_balance>();
		}
		
		public void clear()
		{
			// Resetting the snapshot too keeps fill from handing out records that are no longer
			// stored. The named fields are not touched here and keep their last values.
			this.datos.Clear();
			this._listaDatos = null;
		}
		
		public void load(List<Cminigame_game_balance> tabla) 
		{
			// A null table leaves both the store and the named fields unchanged.
			if(tabla == null) return;
			
			// Records are merged into what is already stored rather than replacing it, so one load
			// after another accumulates records unless clear is called first.
			foreach(Cminigame_game_balance o in tabla)
			{
				this.save(o);
			}

			
			// The fields are resolved only after every record is saved, and against the whole
			// store, so a key stored by an earlier load still fills its field even when this table
			// lacks it.
			mg_jumper_main_base_jump_force = this.getByid("mg_jumper_main_base_jump_force");
			mg_jumper_main_points_unit = this.getByid("mg_jumper_main_points_unit");
			mg_jumper_main_accel_response = this.getByid("mg_jumper_main_accel_response");
			mg_jumper_powerup_rocket_duration = this.getByid("mg_jumper_powerup_rocket_duration");
			mg_jumper_powerup_rocket_score = this.getByid("mg_jumper_powerup_rocket_score");
			mg_jumper_powerup_spring_duration = this.getByid("mg_jumper_powerup_spring_duration");
			mg_jumper_powerup_spring_score = this.getByid("mg_jumper_powerup_spring_score");
			mg_jumper_powerup_shoes = this.getByid("mg_jumper_powerup_shoes");
			mg_jumper_powerup_shoes_score = this.getByid("mg_jumper_powerup_shoes_score");
			mg_jumper_powerup_shield_duration = this.getByid("mg_jumper_powerup_shield_duration");
			mg_jumper_powerup_rocket_velocity = this.getByid("mg_jumper_powerup_rocket_velocity");
			mg_jumper_powerup_shoes_force = this.getByid("mg_jumper_powerup_shoes_force");
			mg_jumper_powerup_spring_force = this.getByid("mg_jumper_powerup_spring_force");
			mg_jumper_difficulty_noob = this.getByid("mg_jumper_difficulty_noob");
			mg_jumper_difficulty_easy = this.getByid("mg_jumper_difficulty_easy");
			mg_jumper_difficulty_normal = this.getByid("mg_jumper_difficulty_normal");
			mg_jumper_difficulty_hard = this.getByid("mg_jumper_difficulty_hard");
			mg_jumper_difficulty_insane = this.getByid("mg_jumper_difficulty_insane");
			mg_jumper_platform_distance_Noob = this.getByid("mg_jumper_platform_distance_Noob");
			mg_jumper_platform_distance_Easy = this.getByid("mg_jumper_platform_distance_Easy");
			mg_jumper_platform_distance_Normal = this.getByid("mg_jumper_platform_distance_Normal");
			mg_jumper_platform_distance_Hard = this.getByid("mg_jumper_platform_distance_Hard");
			mg_jumper_platform_distance_Insane = this.getByid("mg_jumper_platform_distance_Insane");
			mg_jumper_platform_vertical_distance = this.getByid("mg_jumper_platform_vertical_distance");
			mg_jumper_coin_prob = this.getByid("mg_jumper_coin_prob");
			mg_jumper_monster_prob = this.getByid("mg_jumper_monster_prob");
			mg_jumper_powerup_prob = this.getByid("mg_jumper_powerup_prob");
			
		}

		private void autoincrement(Cminigame_game_balance o)
		{
		}

		
		public void save(Cminigame_game_balance o) 
		{
			autoincrement(o);
			
            // Indexer assignment overwrites an existing entry instead of throwing, so saving an
            // edited record with a known id updates it in place; a null id makes the dictionary
            // throw.
            datos[o.id] = o;
			this._listaDatos = null;
		}

		public bool Delete(Cminigame_game_balance o)
		{
			// Matching is by id only, so any object carrying the same id removes the stored record
			// even if it is a different instance.
			if(this.datos.ContainsKey(o .id))
			{
				this.datos.Remove(o.id);
				this._listaDatos = null;
				
				return true;
			}
			
			return false;
		}

		public Cminigame_game_balance getByid(string _pk) 
		{
			Cminigame_game_balance result = null;
			// TryGetValue leaves result null on a miss, so an unknown key returns null rather than
			// throwing.
			datos.TryGetValue(_pk, out result);
			return result;
		}
		
		
		public List<Cminigame_game_balance> fill()
		{
		   
			// The list is built once and reused until save, Delete or clear resets it; callers
			// share the same instance, so changing it changes what later fill calls return without
			// touching datos.
			if(this._listaDatos == null)
			{
			    this._listaDatos = datos.Values.ToList();
			}
			return this._listaDatos;
		}

		
		public Cminigame_game_balance getByvalue(int _value)
		{
			// Returns the first match in dictionary enumeration order, which Dictionary does not
			// guarantee, so with duplicate values the record returned is not fixed; fillByvalue
			// returns all of them.
			foreach(KeyValuePair<string, Cminigame_game_balance> pair in this.datos)
			{
				if(pair.Value.value == _value)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cminigame_game_balance getBydescription(string _description)
		{
			foreach(KeyValuePair<string, Cminigame_game_balance> pair in this.datos)
			{
				// String equality here is ordinal and case-sensitive, and a null argument matches
				// records whose description is null.
				if(pair.Value.description == _description)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}

		
		public List<Cminigame_game_balance> fillByvalue(int _value)
		{
		    // A fresh list on each call, empty when nothing matches; unlike fill it is not cached.
		    List<Cminigame_game_balance> listaResult = new List<Cminigame_game_balance>();

			foreach(KeyValuePair<string, Cminigame_game_balance> pair in this.datos)
			{
				if(pair.Value.value == _value)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cminigame_game_balance> fillBydescription(string _description)
		{
		    List<Cminigame_game_balance> listaResult = new List<Cminigame_game_balance>();

			foreach(KeyValuePair<string, Cminigame_game_balance> pair in this.datos)
			{
				if(pair.Value.description == _description)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}

	}
}
