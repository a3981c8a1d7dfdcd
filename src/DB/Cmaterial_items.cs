using System;

//Table representation for model cmaterial_items
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Static table row. Every setter throws while Cmaterial_itemsDAO.blocked is true.
    /// </summary>
    public class Cmaterial_items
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
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
            }
        }
        /// <summary>
        /// An int column, not a bool. Any value is stored.
        /// </summary>
        int _available;
        public int available {
            get {
                return _available;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _available = value;
            }
        }
        string _name;
        public string name {
            get {
                return _name;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _name = value;
            }
        }
        /// <summary>
        /// Double underscore on the field because the property is named _key.
        /// </summary>
        string __key;
        public string _key {
            get {
                return __key;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                __key = value;
            }
        }
        /// <summary>
        /// Quality is a string. Nothing here checks its contents.
        /// </summary>
        string _quality;
        public string quality {
            get {
                return _quality;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _quality = value;
            }
        }
        int _level;
        public int level {
            get {
                return _level;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _level = value;
            }
        }
        /// <summary>
        /// No range check on chance.
        /// </summary>
        int _chance;
        public int chance {
            get {
                return _chance;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _chance = value;
            }
        }
        int _chest;
        public int chest {
            get {
                return _chest;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _chest = value;
            }
        }
        int _grind;
        public int grind {
            get {
                return _grind;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cmaterial_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _grind = value;
            }
        }

        public Cmaterial_items() {}

        //Constructor de copia
        public Cmaterial_items(Cmaterial_items o){
            this.id = o.id;
            this.available = o.available;
            this.name = o.name;
            this._key = o._key;
            this.quality = o.quality;
            this.level = o.level;
            this.chance = o.chance;
            this.chest = o.chest;
            this.grind = o.grind;
        }
    }   
}
