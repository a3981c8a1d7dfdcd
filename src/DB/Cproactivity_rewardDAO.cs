/*
 * Holds Cproactivity_reward rows in memory, keyed by id, and finds the reward row whose band
 * contains a proactivity value. Rows enter through load or save, and each passes through
 * autoincrement before it is stored in datos. fill hands out a list cached in listaDatos, and
 * every save, Delete or clear drops that cache. The column lookups scan every row.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB {
public class Cproactivity_rewardDAO {
    private Dictionary<int, Cproactivity_reward> datos;
    private List<Cproactivity_reward> listaDatos;
	public const  bool isReadOnly = true;
	/// <summary>
	/// Next id that autoincrement hands out. It starts at 1 and only grows, and clear does not
	/// reset it.
	/// </summary>
	private int au = 1;

    public Cproactivity_rewardDAO() { 
        datos = new Dictionary<int, Cproactivity_reward>(); 
    }

    /// <summary>
    /// Returns the character's wellness unchanged, with no scaling or clamping.
    /// </summary>
    public float calculateProactivityValue (Ccharacters character) {
        return character.wellness;
    }

    public Cproactivity_reward getRewardPerProactivity (float proactivity) {
        
        // Any value below 10, negatives included, maps to the row with id 1. That is null if no
        // such row was loaded.
        if (proactivity < 10) {
            return getByid(1);
        }

        foreach (KeyValuePair<int, Cproactivity_reward> wData in datos) {
            // A row matches when proactivity lies in (max_proactivity - 10, max_proactivity]. With
            // max 50, a value of 45 matches because 50 >= 45 and 45 > 40. A value of exactly 40
            // fails the second test and needs a row with max 40.
            if (wData.Value.max_proactivity >= proactivity && proactivity > (wData.Value.max_proactivity - 10)) {
                return wData.Value;
            }
        }
        // Reached for values above every band, values in a gap between bands, and NaN, since every
        // comparison with NaN is false.
        return null;
    }

    public void clear() {
        datos.Clear();
        listaDatos = null;
    }

    public void load(List<Cproactivity_reward> tabla) {
        if (tabla == null) return;
        foreach (Cproactivity_reward o in tabla) {
            save(o);
        }
    }

    private void autoincrement(Cproactivity_reward o) {
        if (o.id == 0) {
            // Loading id 5 and then id 0 sets au to 6, then gives the second row 6 and moves au to
            // 7.
            o.id = au++;
        } else if (o.id >= au) {
            au = o.id + 1;
        } 
    }

	public void save(Cproactivity_reward o) {
        autoincrement(o);
		// The indexer replaces any row already stored under this id instead of throwing.
		datos[o.id] = o;
        listaDatos = null;
	}

    public bool Delete(Cproactivity_reward o) {
        if (datos.ContainsKey(o.id)) {
            datos.Remove(o.id);
            listaDatos = null;
            return true;
        }
        return false;
    }

    public Cproactivity_reward getByid(int _pk) {
        Cproactivity_reward ret;
        datos.TryGetValue(_pk, out ret);
        return ret;
    }

    public static bool blocked = false;

    /// <summary>
    /// Builds the list once and returns that same instance until a save, Delete or clear nulls it.
    /// </summary>
    public List<Cproactivity_reward> fill() {
        if (listaDatos == null) {
            listaDatos = datos.Values.ToList();
        }
        return listaDatos;
    }
	
	/* **************************************************
	 * Implementacion de select por cada columna
	 * getBy(columna) Busca el primer registro 
 	 * fillBy(columna) retorna una lista de registros
	 ***************************************************/
	
	public Cproactivity_reward getBymax_proactivity(int _max_proactivity) {
        // When several rows match, which one comes back depends on Dictionary enumeration order,
        // which is unspecified.
        foreach (KeyValuePair<int, Cproactivity_reward> wData in datos) {
            if (wData.Value.max_proactivity == _max_proactivity) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cproactivity_reward getBysmoney_minute(int _smoney_minute) {
        foreach (KeyValuePair<int, Cproactivity_reward> wData in datos) {
            if (wData.Value.smoney_minute == _smoney_minute) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cproactivity_reward getByinfluence_bonus(int _influence_bonus) {
        foreach (KeyValuePair<int, Cproactivity_reward> wData in datos) {
            if (wData.Value.influence_bonus == _influence_bonus) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public List<Cproactivity_reward> fillBymax_proactivity(int _max_proactivity) {
        List<Cproactivity_reward> returnList = new List<Cproactivity_reward>();
        foreach (KeyValuePair<int, Cproactivity_reward> wData in datos) {
            if (wData.Value.max_proactivity == _max_proactivity) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cproactivity_reward> fillBysmoney_minute(int _smoney_minute) {
        List<Cproactivity_reward> returnList = new List<Cproactivity_reward>();
        foreach (KeyValuePair<int, Cproactivity_reward> wData in datos) {
            if (wData.Value.smoney_minute == _smoney_minute) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cproactivity_reward> fillByinfluence_bonus(int _influence_bonus) {
        List<Cproactivity_reward> returnList = new List<Cproactivity_reward>();
        foreach (KeyValuePair<int, Cproactivity_reward> wData in datos) {
            if (wData.Value.influence_bonus == _influence_bonus) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}
}
}
