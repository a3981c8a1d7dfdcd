using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace DB {
	/// <summary>
	/// Player settings keyed by string name; values are always stored as strings and parsed on
	/// read.
	/// </summary>
	public class Caccount_configDAO {
		private Dictionary<string, Caccount_config> datos;
		private List<Caccount_config> listaDatos;
		public const bool isReadOnly = false;

		private int au = 1; 

		public Caccount_configDAO () {
			this.datos = new Dictionary<string, Caccount_config>();

		}
		/// <summary>
		/// Log current config on console.
		/// </summary>
		public void dump() {
			foreach (Caccount_config c in this.datos.Values) {
				Debug.Log(c.id + " " + c.value);
			}
		}

		/// <summary>
		/// Obtener la entrada de configuración especificada. Si no existe registro se
		/// utiliza el valor por defecto.
		/// </summary>
		/// <returns>valor de la entrada de configuración.</returns>
		/// <param name="entry">Clave de entrada de configuración.</param>
		/// <param name="default_value">Valor de defecto.</param>
		public string getConfigEntry(TubiEnums.accountConfigEntries entry, string default_value) {
			// The enum member's name is the storage key, so renaming a member orphans its stored
			// value.
			Caccount_config cc = getByid( entry.ToString() );

			if (cc == null) {
				return default_value;
			} else {
				return cc.value;
			}
		}
		/// <summary>
		/// Guarda la entrada de configuración donde la clave es el nombre del valor y el valor
		/// es transformado a string.
		/// </summary>
		/// <param name="entry">Entry.</param>
		/// <param name="value">String.</param>
		public void setConfigEntry(TubiEnums.accountConfigEntries entry, string value) {
			Caccount_config cc = getByid( entry.ToString() );
			if (cc == null) {
				cc= new Caccount_config();
				cc.id = entry.ToString();
				cc.value = value;
				this.save ( cc );
			} else {
				// Existing entries are changed in place; the cached list still holds the same
				// object so it stays current.
				cc.value = value;
			}
		}

		public string getConfigEntry(string entry, string default_value) {
			Caccount_config cc = getByid( entry );

			if (cc == null) {
				return default_value;
			} else {
				return cc.value;
			}
		}

		public void setConfigEntry(string entry, string value) {
			Caccount_config cc = getByid( entry );
			if (cc == null) {
				cc= new Caccount_config();
				cc.id = entry;
				cc.value = value;
				this.save ( cc );
			} else {
				cc.value = value;
			}
		}

		/// <summary>
		/// Obtener la entrada de configuración especificada. Si no existe registro se
		/// utiliza el valor por defecto.
		/// </summary>
		/// <returns>valor.</returns>
		/// <param name="entry">Clave de entrada de configuración.</param>
		/// <param name="default_value">Valor de defecto.</param>
		public int getConfigEntry(TubiEnums.accountConfigEntries entry, int default_value) {
			// The default goes through the same string path, so a missing entry with default 7
			// returns 7; a stored value that is not an integer makes int.Parse throw.
			string val = getConfigEntry (entry, "" + default_value);
			return int.Parse (val);
		}
		/// <summary>
		/// Sets the config entry donde el valor se guarda como string.
		/// </summary>
		/// <param name="entry">Entry.</param>
		/// <param name="value">int.</param>
		public void setConfigEntry(TubiEnums.accountConfigEntries entry, int value) {
			setConfigEntry (entry, "" + value);
		}


		/// <summary>
		/// Incrementa en uno la entrada de configuración en la bbdd que representa un entero.
		/// </summary>
		public void incrementConfigEntry(TubiEnums.accountConfigEntries entry) {
			// A missing entry counts as 0, so the first call stores "1".
			int i = getConfigEntry (entry, 0);
			i++;
			setConfigEntry (entry, i);
		}

		/// <summary>
		/// Gets the config entry que representa un long.
		/// </summary>
		/// <returns>The config entry.</returns>
		/// <param name="entry">Entry.</param>
		/// <param name="default_value">Default value.</param>
		public long getConfigEntry(TubiEnums.accountConfigEntries entry, long default_value) {
			// long.Parse throws on a stored value that is not a whole number or is out of long
			// range.
			string val = getConfigEntry (entry, "" + default_value);
			return long.Parse (val);
		}

		public void setConfigEntry(TubiEnums.accountConfigEntries entry, long value) {
			setConfigEntry (entry, "" + value);
		}




		public void clear() {
			this.datos.Clear ();
			this.listaDatos = null;
		}

		public void load(List<Caccount_config> tabla) {
			if (tabla == null) {
				return;
			}
			foreach (Caccount_config ac in tabla) {
				save (ac);
			}
		}

		/// <summary>
		/// Config keys are supplied by the caller, so no id is generated here and the counter stays
		/// unused.
		/// </summary>
		private void autoincrement(Caccount_config o) {


		}

		public void save (Caccount_config o) {
			this.autoincrement (o);
			// Keys are case sensitive and a repeated key replaces the earlier entry.
			this.datos[o.id] = o;
			this.listaDatos = null;
		}

		public bool Delete (Caccount_config o) {
			if (this.datos.ContainsKey(o.id)) {
				this.datos.Remove(o.id);
				this.listaDatos = null;
				return true;
			}
			return false;
		}

		public Caccount_config getByid (string _pk ) {
			Caccount_config objeto;
			this.datos.TryGetValue (_pk, out objeto);
			return objeto;
		}

		public List<Caccount_config> fill () {
			if (this.listaDatos == null) {
				this.listaDatos = this.datos.Values.ToList ();
			}
			return this.listaDatos;
		}

		/// <summary>
		/// Returns the first entry whose value matches, in dictionary order, or null.
		/// </summary>
		public Caccount_config getByvalue (string _value) {
			foreach (var par in this.datos) {
				if (par.Value.value==_value) {
					return par.Value;
				}
			}
			return null;
		}

		public List<Caccount_config> fillByvalue (string _value) {
			List<Caccount_config> tabla = new List<Caccount_config>();
			foreach (var par in this.datos) {
				if (par.Value.value== _value) {
					tabla.Add (par.Value);
				}
			}
			return tabla;
		}








		public static bool blocked = false;



	}
}
