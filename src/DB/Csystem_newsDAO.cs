/*
 * Keeps Csystem_news rows in an id-keyed dictionary with exact-match lookups on every column. save
 * is the single entry point for adding a row, and load simply loops over it. save calls
 * autoincrement to number rows with id 0 and to keep au above any explicit id, stores the row,
 * then discards the list cached by fill. The getBy methods return the first match or null, and the
 * fillBy methods return every match in a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB {
public class Csystem_newsDAO {
    private Dictionary<int, Csystem_news> datos;
    private List<Csystem_news> listaDatos;
	public const  bool isReadOnly = false;
	/// <summary>
	/// Counter for ids assigned to rows saved with id 0. It starts at 1.
	/// </summary>
	private int au = 1;


    public Csystem_newsDAO() { 
        datos = new Dictionary<int, Csystem_news>(); 
    }

    /// <summary>
    /// Empties datos and the cache but leaves au alone, so the next generated id continues from its
    /// last value.
    /// </summary>
    public void clear() {
        datos.Clear();
        listaDatos = null;
    }

    public void load(List<Csystem_news> tabla) {
        if (tabla == null) return;
        foreach (Csystem_news o in tabla) {
            save(o);
        }
    }

    private void autoincrement(Csystem_news o) {
        if (o.id == 0) {
            // A row with id 0 takes au as its id, and au then advances by one. With au at 7, the
            // row gets 7 and au becomes 8.
            o.id = au++;
        } else if (o.id >= au) {
            // Loading ids 2, 9 and 4 leaves au at 10, since only ids at or above au move it.
            au = o.id + 1;
        } 
    }

	public void save(Csystem_news o) {
        autoincrement(o);
		datos[o.id] = o;
        // Nulling the cache here keeps fill from returning a list that omits this row.
        listaDatos = null;
	}

    public bool Delete(Csystem_news o) {
        if (datos.ContainsKey(o.id)) {
            datos.Remove(o.id);
            // The cache is reset only when a row was actually removed. A miss leaves listaDatos as
            // it was.
            listaDatos = null;
            return true;
        }
        return false;
    }

    public Csystem_news getByid(int _pk) {
        Csystem_news ret;
        // A missing id leaves ret at its default of null, which is what the caller gets back.
        datos.TryGetValue(_pk, out ret);
        return ret;
    }

    public static bool blocked = false;

    public List<Csystem_news> fill() {
        // The first call after any change copies datos.Values into a new list. Later calls return
        // that same instance.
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
	
	public Csystem_news getBymessage_date(int _message_date) {
        // Exact integer match on message_date, so no range or ordering is applied.
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.message_date == _message_date) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csystem_news getBytitle(string _title) {
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            // Ordinal, case-sensitive string equality decides the match. When titles repeat, the
            // row returned follows Dictionary enumeration order, which is unspecified.
            if (wData.Value.title == _title) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csystem_news getBymessage(string _message) {
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.message == _message) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csystem_news getBylink(string _link) {
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.link == _link) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csystem_news getBydata_reference(int _data_reference) {
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.data_reference == _data_reference) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Csystem_news getByactive(int _active) {
        // active is an int here, so only rows holding exactly the passed number match.
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.active == _active) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public List<Csystem_news> fillBymessage_date(int _message_date) {
        // Returns a new list each call, empty when nothing matches.
        List<Csystem_news> returnList = new List<Csystem_news>();
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.message_date == _message_date) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csystem_news> fillBytitle(string _title) {
        List<Csystem_news> returnList = new List<Csystem_news>();
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.title == _title) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csystem_news> fillBymessage(string _message) {
        List<Csystem_news> returnList = new List<Csystem_news>();
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.message == _message) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csystem_news> fillBylink(string _link) {
        // Passing null gathers rows whose link is null, since string == treats two nulls as equal.
        List<Csystem_news> returnList = new List<Csystem_news>();
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.link == _link) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csystem_news> fillBydata_reference(int _data_reference) {
        List<Csystem_news> returnList = new List<Csystem_news>();
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.data_reference == _data_reference) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Csystem_news> fillByactive(int _active) {
        // Gathers every row with this active value, in dictionary enumeration order.
        List<Csystem_news> returnList = new List<Csystem_news>();
        foreach (KeyValuePair<int, Csystem_news> wData in datos) {
            if (wData.Value.active == _active) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}
}
}
