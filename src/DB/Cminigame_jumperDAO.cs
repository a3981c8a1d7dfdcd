/*
 * Keeps the jumper minigame rows in memory keyed by integer id and answers per-difficulty lookups
 * for platforms, currency, power-ups and obstacles. Each of the four stage lookups scans the rows
 * for the first one whose type string matches a fixed category and, except for currency, whose
 * asset equals the enum member's name, then returns that row's column for the requested stage, or
 * 0 when nothing matches. Rows enter through load or save, where autoincrement gives an id to rows
 * that have none and keeps the counter above every id seen. fill caches a list of all rows until
 * the next change.
 */
using System.Linq;
using System.Collections.Generic;
namespace DB
{
	public class Cminigame_jumperDAO 
    {
		/// <summary>
		/// Rows keyed by id; after save every stored row has a nonzero id.
		/// </summary>
		private Dictionary<int,Cminigame_jumper> datos;
		private List<Cminigame_jumper> _listaDatos;
		public const bool isReadOnly = true;
		public static bool blocked = false;

				
		/// <summary>
		/// Next id handed to a row saved with id 0; it only ever grows.
		/// </summary>
		private int au = 1;
		
	    public Cminigame_jumperDAO()
		{
			this.datos = new Dictionary<int, Cminigame_jumper>();
		}

		/// <summary>
		/// The asset column must hold the exact enum member name produced by ToString, with the
		/// same case, since string comparison is ordinal. Only the first matching row in
		/// enumeration order is read, so a second platform row for the same asset is never used.
		/// </summary>
		public int getProbByTypeAndStage(JumperEnums.Stages stage,JumperEnums.PlatformsTypes type){
			foreach (KeyValuePair<int,Cminigame_jumper> kv in datos) {
				if(kv.Value.type =="platform" && kv.Value.asset == type.ToString()){
					// Example: stage Hard on a matching row whose hard column is 30 returns 30. A
					// stage value not covered by these cases leaves the switch, the loop goes on,
					// and the method ends with 0.
					switch (stage) {
					case JumperEnums.Stages.Noob:
						return kv.Value.noob;
					case JumperEnums.Stages.Easy:
						return kv.Value.easy;
					case JumperEnums.Stages.Hard:
						return kv.Value.hard;
					case JumperEnums.Stages.Normal:
						return kv.Value.normal;
					case JumperEnums.Stages.Insane:
						return kv.Value.insane;
					}
				}
			}
			// 0 comes back both when no row matches and when the matched column holds 0, so
			// callers cannot tell the two apart.
			return 0;
		}

		public int getSoftAmountbyStage(JumperEnums.Stages stage){
			foreach (KeyValuePair<int,Cminigame_jumper> kv in datos) {
				// No asset filter here: whichever currency row the dictionary enumerates first
				// supplies the amount.
				if(kv.Value.type =="currency"){
					switch (stage) {
					case JumperEnums.Stages.Noob:
						return kv.Value.noob;
					case JumperEnums.Stages.Easy:
						return kv.Value.easy;
					case JumperEnums.Stages.Hard:
						return kv.Value.hard;
					case JumperEnums.Stages.Normal:
						return kv.Value.normal;
					case JumperEnums.Stages.Insane:
						return kv.Value.insane;
					}
				}
			}
			return 0;
		}

		public int getProbPowerUpbyStage(JumperEnums.Stages stage, JumperEnums.PowerUp type){
			foreach (KeyValuePair<int,Cminigame_jumper> kv in datos) {
				// Same lookup as getProbByTypeAndStage, applied to rows of type powerup.
				if(kv.Value.type =="powerup" && kv.Value.asset == type.ToString()){

					switch (stage) {
					case JumperEnums.Stages.Noob:
						return kv.Value.noob;
					case JumperEnums.Stages.Easy:
						return kv.Value.easy;
					case JumperEnums.Stages.Hard:
						return kv.Value.hard;
					case JumperEnums.Stages.Normal:
						return kv.Value.normal;
					case JumperEnums.Stages.Insane:
						return kv.Value.insane;
					}
				}
			}
			return 0;
		}

		public int getProbEnemybyStage(JumperEnums.Stages stage, JumperEnums.Enemytype type){
			foreach (KeyValuePair<int,Cminigame_jumper> kv in datos) {
				// Obstacle rows are matched against the name of the enemy enum member.
				if(kv.Value.type =="obstacle" && kv.Value.asset == type.ToString()){

					switch (stage) {
					case JumperEnums.Stages.Noob:
						return kv.Value.noob;
					case JumperEnums.Stages.Easy:
						return kv.Value.easy;
					case JumperEnums.Stages.Hard:
						return kv.Value.hard;
					case JumperEnums.Stages.Normal:
						return kv.Value.normal;
					case JumperEnums.Stages.Insane:
						return kv.Value.insane;
					}
				}
			}
			return 0;
		}

		public void clear()
		{
			this.datos.Clear();
			this._listaDatos = null;
		}
		
		public void load(List<Cminigame_jumper> tabla) 
		{
			// A null table is ignored and the store is left as it was.
			if(tabla == null) return;
			
			foreach(Cminigame_jumper o in tabla)
			{
				this.save(o);
			}
		}

		private void autoincrement(Cminigame_jumper o)
		{
			// Worked example, starting from au 1: saving ids 5, 0 and 3 in that order stores 5 and
			// sets au to 6, gives the second row id 6 and au 7, and leaves 3 as it is because it
			// is below au. The new id is written into the row object itself.
			if(o.id == 0) o.id = au++;
            else
                if(o.id >= au)
                    au = o.id + 1;
		}

		
		public void save(Cminigame_jumper o) 
		{
			autoincrement(o);
			
            // Overwrites any row already stored under the same id, then drops the cached list.
            datos[o.id] = o;
			this._listaDatos = null;
		}

		public bool Delete(Cminigame_jumper o)
		{
			// Removal is by id only; the instance passed in need not be the stored one.
			if(this.datos.ContainsKey(o .id))
			{
				this.datos.Remove(o.id);
				this._listaDatos = null;
				
				return true;
			}
			
			return false;
		}

		public Cminigame_jumper getByid(int _pk) 
		{
			Cminigame_jumper result = null;
			// Returns null for an unknown id instead of throwing.
			datos.TryGetValue(_pk, out result);
			return result;
		}
		
		
		public List<Cminigame_jumper> fill()
		{
		   
			// The cached list is shared with every caller until the next save, Delete or clear.
			if(this._listaDatos == null)
			{
			    this._listaDatos = datos.Values.ToList();
			}
			return this._listaDatos;
		}

		
		public Cminigame_jumper getBytype(string _type)
		{
			// First match in Dictionary enumeration order, which is not guaranteed; fillBytype
			// returns every row of a type.
			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.type == _type)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cminigame_jumper getByasset(string _asset)
		{
			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.asset == _asset)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cminigame_jumper getBynoob(int _noob)
		{
			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				// Exact integer match on a single stage column; the same pattern serves easy,
				// normal, hard and insane below.
				if(pair.Value.noob == _noob)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cminigame_jumper getByeasy(int _easy)
		{
			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.easy == _easy)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cminigame_jumper getBynormal(int _normal)
		{
			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.normal == _normal)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cminigame_jumper getByhard(int _hard)
		{
			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.hard == _hard)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}
		
		public Cminigame_jumper getByinsane(int _insane)
		{
			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.insane == _insane)
				{
					return pair.Value;
				}
			}
			
			return null;
			 
		}

		
		public List<Cminigame_jumper> fillBytype(string _type)
		{
		    // New list per call, empty when nothing matches.
		    List<Cminigame_jumper> listaResult = new List<Cminigame_jumper>();

			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.type == _type)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cminigame_jumper> fillByasset(string _asset)
		{
		    List<Cminigame_jumper> listaResult = new List<Cminigame_jumper>();

			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.asset == _asset)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cminigame_jumper> fillBynoob(int _noob)
		{
		    List<Cminigame_jumper> listaResult = new List<Cminigame_jumper>();

			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.noob == _noob)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cminigame_jumper> fillByeasy(int _easy)
		{
		    List<Cminigame_jumper> listaResult = new List<Cminigame_jumper>();

			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.easy == _easy)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cminigame_jumper> fillBynormal(int _normal)
		{
		    List<Cminigame_jumper> listaResult = new List<Cminigame_jumper>();

			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.normal == _normal)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cminigame_jumper> fillByhard(int _hard)
		{
		    List<Cminigame_jumper> listaResult = new List<Cminigame_jumper>();

			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.hard == _hard)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}
		
		public List<Cminigame_jumper> fillByinsane(int _insane)
		{
		    List<Cminigame_jumper> listaResult = new List<Cminigame_jumper>();

			foreach(KeyValuePair<int, Cminigame_jumper> pair in this.datos)
			{
				if(pair.Value.insane == _insane)
				{
					listaResult.Add(pair.Value);
				}
			}

			return listaResult;
			 
		}

	}
}
