/*
 * Stores Cskills_list rows in memory under integer ids and offers exact-match lookups on every
 * column. load feeds each row through save, and save assigns or tracks ids through autoincrement
 * before writing into datos. Each change to datos also clears listaDatos, the cached list that
 * fill rebuilds on demand. The getBy methods stop at the first match, and the fillBy methods
 * gather every match. All of them walk the whole dictionary, so their cost grows with the number
 * of rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB {
public class Cskills_listDAO {
    private Dictionary<int, Cskills_list> datos;
    private List<Cskills_list> listaDatos;
	public const  bool isReadOnly = true;
	/// <summary>
	/// Id counter for rows saved with id 0. It begins at 1 and is never lowered, even by clear or
	/// Delete.
	/// </summary>
	private int au = 1;


    public Cskills_listDAO() { 
        datos = new Dictionary<int, Cskills_list>(); 
    }

    public void clear() {
        datos.Clear();
        listaDatos = null;
    }

    /// <summary>
    /// Rows are saved in list order, so a later row with the same id overwrites an earlier one.
    /// </summary>
    public void load(List<Cskills_list> tabla) {
        if (tabla == null) return;
        foreach (Cskills_list o in tabla) {
            save(o);
        }
    }

    private void autoincrement(Cskills_list o) {
        if (o.id == 0) {
            // The post-increment hands out the current au and then advances it. With au at 3, the
            // row gets 3 and au becomes 4.
            o.id = au++;
        } else if (o.id >= au) {
            // An explicit id at or past au lifts au to id + 1. Saving id 10 while au is 4 makes
            // the next generated id 11.
            au = o.id + 1;
        } 
    }

	public void save(Cskills_list o) {
        autoincrement(o);
		// The row is stored by reference, so later edits to the object show up in lookups without
		// another save.
		datos[o.id] = o;
        listaDatos = null;
	}

    public bool Delete(Cskills_list o) {
        // The argument's id is the only thing checked, not whether it is the same object that was
        // stored.
        if (datos.ContainsKey(o.id)) {
            datos.Remove(o.id);
            listaDatos = null;
            return true;
        }
        return false;
    }

    public Cskills_list getByid(int _pk) {
        Cskills_list ret;
        // TryGetValue leaves ret at null when the id is absent, so a miss returns null instead of
        // throwing.
        datos.TryGetValue(_pk, out ret);
        return ret;
    }

    /// <summary>
    /// Static, so one flag is shared by every Cskills_listDAO instance.
    /// </summary>
    public static bool blocked = false;

    public List<Cskills_list> fill() {
        if (listaDatos == null) {
            // ToList copies the values once, and that copy is reused until a save, Delete or
            // clear.
            listaDatos = datos.Values.ToList();
        }
        return listaDatos;
    }
	
	/* **************************************************
	 * Implementacion de select por cada columna
	 * getBy(columna) Busca el primer registro 
 	 * fillBy(columna) retorna una lista de registros
	 ***************************************************/
	
	public Cskills_list getByavailable(int _available) {
        // With more than one match, the row returned follows Dictionary enumeration order, which
        // is unspecified.
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.available == _available) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getByname(string _name) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            // String equality here is ordinal and case-sensitive, so names differing only in case
            // do not match.
            if (wData.Value.name == _name) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getBydescription(string _description) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.description == _description) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getBypos_req(string _pos_req) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.pos_req == _pos_req) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getBytarget_type(string _target_type) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.target_type == _target_type) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getByturn_type(string _turn_type) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.turn_type == _turn_type) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getByduration(int _duration) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.duration == _duration) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getByactive(string _active) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            // active is compared as a string, so the caller must pass the exact stored text.
            if (wData.Value.active == _active) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getByattack(int _attack) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.attack == _attack) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getBylife(int _life) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.life == _life) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cskills_list getByelixir(int _elixir) {
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.elixir == _elixir) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public List<Cskills_list> fillByavailable(int _available) {
        // Builds a new list per call and returns it empty rather than null when no row matches.
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.available == _available) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cskills_list> fillByname(string _name) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.name == _name) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cskills_list> fillBydescription(string _description) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.description == _description) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cskills_list> fillBypos_req(string _pos_req) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.pos_req == _pos_req) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cskills_list> fillBytarget_type(string _target_type) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.target_type == _target_type) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cskills_list> fillByturn_type(string _turn_type) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.turn_type == _turn_type) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cskills_list> fillByduration(int _duration) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.duration == _duration) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	/// <summary>
	/// Matching is ordinal and case-sensitive, and passing null collects rows whose active is null.
	/// </summary>
	public List<Cskills_list> fillByactive(string _active) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.active == _active) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cskills_list> fillByattack(int _attack) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.attack == _attack) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cskills_list> fillBylife(int _life) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.life == _life) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	/// <summary>
	/// Filters on elixir by exact integer equality, so no range of values is accepted.
	/// </summary>
	public List<Cskills_list> fillByelixir(int _elixir) {
        List<Cskills_list> returnList = new List<Cskills_list>();
        foreach (KeyValuePair<int, Cskills_list> wData in datos) {
            if (wData.Value.elixir == _elixir) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}
}
}
