using System;

//Table representation for model cmap_list
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Static table row. Every write throws while Cmap_listDAO.blocked is true.
    /// </summary>
    public class Cmap_list
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        public int id {
            get {
                return _id;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmap_listDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
            }
        }
        string _name;
        public string name {
            get {
                return _name;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmap_listDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _name = value;
            }
        }
        /// <summary>
        /// The backing field has two underscores because the public property itself is named _key.
        /// Renaming either one changes the column mapping.
        /// </summary>
        string __key;
        public string _key {
            get {
                return __key;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmap_listDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                __key = value;
            }
        }
        /// <summary>
        /// A free-form string. No set of allowed values is checked here.
        /// </summary>
        string _localization_type;
        public string localization_type {
            get {
                return _localization_type;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmap_listDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _localization_type = value;
            }
        }
        int _level;
        public int level {
            get {
                return _level;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmap_listDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _level = value;
            }
        }
        int _money;
        public int money {
            get {
                return _money;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmap_listDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _money = value;
            }
        }

        public Cmap_list() {}

        //Constructor de copia
        public Cmap_list(Cmap_list o){
            this.id = o.id;
            this.name = o.name;
            this._key = o._key;
            this.localization_type = o.localization_type;
            this.level = o.level;
            this.money = o.money;
        }
    }   
}
