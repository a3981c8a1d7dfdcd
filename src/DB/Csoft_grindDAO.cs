/*
 * Stores Csoft_grind rows in memory under their ids and answers lookups on money, time,
 * account_id, description and character_id. Calls to save, directly or through load, give a row
 * with id 0 the next value of au. They raise au past any larger explicit id, write the row into
 * datos and drop the cached fill list. Every lookup walks the full dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB {
public class Csoft_grindDAO {
    private Dictionary<int, Csoft_grind> datos;
    private List<Csoft_grind> listaDatos;
	public const  bool isReadOnly = false;
	/// <summary>
	/// Next generated id. It never decreases, so ids freed by Delete or clear are not handed out
	/// again by this counter.
	/// </summary>
	private int au = 1;


    public Csoft_grindDAO() { 
        datos = new Dictionary<int, Csoft_grind>(); 
    }

    public void clear() {
        datos.Clear();
        listaDatos = null;
    }

    /// <summary>
    /// Each row goes through save, which may give it a new id. A null table leaves the store
    /// unchanged.
    /// </summary>
    public void load(List<Csoft_grind> tabla) {
        if (tabla == null) return;
        foreach (Csoft_grind o in tabla) {
            save(o);
        }
    }

    private void autoincrement(Csoft_grind o) {
        if (o.id == 0) {
            // Id 0 marks a row without a key. If the first saved row has id 0, it gets 1 and au
            // moves to 2.
            o.id = au++;
        } else if (o.id >= au) {
            au = o.id + 1;
        } 
    }

	public void save(Csoft_grind o) {
        autoincrement(o);
		// Saving a row whose id already exists replaces the stored object.
		datos[o.id] = o;
        listaDatos = null;
	}

    public bool Delete(Csoft_grind o) {
        // Only the key is checked. A different object carrying the same id still removes the
        // stored row.
        if (datos.ContainsKey(o.id)) {
            datos.Remove(o.id);
            listaDatos = null;
            return true;
        }
        return false;
    }

    public Csoft_grind getByid(int _pk) {
        Csoft_grind ret;
        datos.TryGetValue(_pk, out ret);
        return ret;
    }

    public static bool blocked = false;

    public List<Csoft_grind> fill() {
        // Rebuilt lazily. The list comes from datos.Values and is reused until the next change
        // nulls it.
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
	
	public Csoft_grind getBymoney(int _money) {
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.money == _money) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csoft_grind getBytime(int _time) {
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.time == _time) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csoft_grind getByaccount_id(int _account_id) {
        // With several rows for one account, the row returned depends on Dictionary enumeration
        // order, which is unspecified. Use fillByaccount_id to get all of them.
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.account_id == _account_id) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csoft_grind getBydescription(string _description) {
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            // Ordinal, case-sensitive comparison, and a null argument finds a row whose
            // description is null.
            if (wData.Value.description == _description) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csoft_grind getBycharacter_id(int _character_id) {
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.character_id == _character_id) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public List<Csoft_grind> fillBymoney(int _money) {
        List<Csoft_grind> returnList = new List<Csoft_grind>();
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.money == _money) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csoft_grind> fillBytime(int _time) {
        List<Csoft_grind> returnList = new List<Csoft_grind>();
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.time == _time) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csoft_grind> fillByaccount_id(int _account_id) {
        // A new list per call, holding every row for the account. It is empty, not null, when
        // there are none.
        List<Csoft_grind> returnList = new List<Csoft_grind>();
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.account_id == _account_id) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csoft_grind> fillBydescription(string _description) {
        List<Csoft_grind> returnList = new List<Csoft_grind>();
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.description == _description) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csoft_grind> fillBycharacter_id(int _character_id) {
        // Collects every row with this character_id, in dictionary enumeration order.
        List<Csoft_grind> returnList = new List<Csoft_grind>();
        foreach (KeyValuePair<int, Csoft_grind> wData in datos) {
            if (wData.Value.character_id == _character_id) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}
}
}
