/*
 * Keeps Cservercache rows in an id-keyed dictionary and answers lookups on call, cache and
 * expiredate by scanning every row. save numbers a row with id 0 from the au counter, or raises au
 * past any larger explicit id, then stores or replaces it. load runs save over each row, and fill
 * serves a cached list until the next change.
 */
using System.Collections.Generic;
using System.Linq;

namespace DB {
public class CservercacheDAO {
    private Dictionary<int, Cservercache> datos;
    private List<Cservercache> listaDatos;
	public const  bool isReadOnly = false;
	/// <summary>
	/// Next auto id. It stays above every id passed through save, so generated ids do not land on
	/// loaded ones.
	/// </summary>
	private int au = 1;


    public CservercacheDAO() { 
        datos = new Dictionary<int, Cservercache>(); 
    }

    public void clear() {
        datos.Clear();
        listaDatos = null;
    }

    /// <summary>
    /// A null table is ignored. Rows sharing an id collapse to the last one saved.
    /// </summary>
    public void load(List<Cservercache> tabla) {
        if (tabla == null) return;
        foreach (Cservercache o in tabla) {
            save(o);
        }
    }

    private void autoincrement(Cservercache o) {
        if (o.id == 0) {
            // Writes the id back into the caller's object, so the caller sees the assigned key
            // after save.
            o.id = au++;
        } else if (o.id >= au) {
            au = o.id + 1;
        } 
    }

	public void save(Cservercache o) {
        autoincrement(o);
		datos[o.id] = o;
        listaDatos = null;
	}

    /// <summary>
    /// Matches on o.id alone, so any object with that id removes the stored row. The result is
    /// false when nothing was stored under it.
    /// </summary>
    public bool Delete(Cservercache o) {
        if (datos.ContainsKey(o.id)) {
            datos.Remove(o.id);
            listaDatos = null;
            return true;
        }
        return false;
    }

    public Cservercache getByid(int _pk) {
        Cservercache ret;
        datos.TryGetValue(_pk, out ret);
        return ret;
    }

    public static bool blocked = false;

    /// <summary>
    /// The cached list is shared between callers until save, Delete or clear sets listaDatos back
    /// to null.
    /// </summary>
    public List<Cservercache> fill() {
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
	
	public Cservercache getBycall(string _call) {
        foreach (KeyValuePair<int, Cservercache> wData in datos) {
            // String == compares ordinally and case-sensitively, and a null argument matches rows
            // whose call is null.
            if (wData.Value.call == _call) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cservercache getBycache(string _cache) {
        foreach (KeyValuePair<int, Cservercache> wData in datos) {
            if (wData.Value.cache == _cache) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public Cservercache getByexpiredate(int _expiredate) {
        foreach (KeyValuePair<int, Cservercache> wData in datos) {
            if (wData.Value.expiredate == _expiredate) {
                return wData.Value;
            }
        }

        return null;
	}
	
	public List<Cservercache> fillBycall(string _call) {
        // A fresh list is built on each call, and it is empty rather than null when nothing
        // matches.
        List<Cservercache> returnList = new List<Cservercache>();
        foreach (KeyValuePair<int, Cservercache> wData in datos) {
            if (wData.Value.call == _call) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cservercache> fillBycache(string _cache) {
        List<Cservercache> returnList = new List<Cservercache>();
        foreach (KeyValuePair<int, Cservercache> wData in datos) {
            if (wData.Value.cache == _cache) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}

	public List<Cservercache> fillByexpiredate(int _expiredate) {
        List<Cservercache> returnList = new List<Cservercache>();
        foreach (KeyValuePair<int, Cservercache> wData in datos) {
            if (wData.Value.expiredate == _expiredate) {
                returnList.Add(wData.Value);
            }
        }
        return returnList; 
	}
}
}
