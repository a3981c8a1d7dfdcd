using System;

//Table representation for model cinappstore_items
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Row of the cinappstore_items table. Every setter throws ArgumentException while
    /// Cinappstore_itemsDAO.blocked is true, so fill rows only while that flag is false.
    /// </summary>
    public class Cinappstore_items
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        /// <summary>
        /// Not a write-once id like in the player tables. It can be reassigned freely whenever the
        /// table is not blocked.
        /// </summary>
        public int id {
            get {
                return _id;
            }
            // The blocked check runs before the assignment, so a rejected write leaves the old
            // value in place.
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
            }
        }
        string _key;
        /// <summary>
        /// Can be set to null. The setter does no validation beyond the blocked check.
        /// </summary>
        public string key {
            get {
                return _key;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _key = value;
            }
        }
        int _hmoney;
        public int hmoney {
            get {
                return _hmoney;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _hmoney = value;
            }
        }
        int _hmoney_upgrade;
        public int hmoney_upgrade {
            get {
                return _hmoney_upgrade;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _hmoney_upgrade = value;
            }
        }
        int _quantity;
        public int quantity {
            get {
                return _quantity;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _quantity = value;
            }
        }
        int _chest_type;
        public int chest_type {
            get {
                return _chest_type;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _chest_type = value;
            }
        }
        string _id_google_play;
        public string id_google_play {
            get {
                return _id_google_play;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id_google_play = value;
            }
        }
        string _id_ios;
        public string id_ios {
            get {
                return _id_ios;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id_ios = value;
            }
        }
        string _itemIdAnalytics;
        public string itemIdAnalytics {
            get {
                return _itemIdAnalytics;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _itemIdAnalytics = value;
            }
        }
        /// <summary>
        /// item_min and item_max are stored independently. Nothing here keeps item_min at or below
        /// item_max.
        /// </summary>
        int _item_min;
        public int item_min {
            get {
                return _item_min;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _item_min = value;
            }
        }
        int _item_max;
        public int item_max {
            get {
                return _item_max;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _item_max = value;
            }
        }
        /// <summary>
        /// Stored as given. No range is enforced on chance.
        /// </summary>
        int _chance;
        public int chance {
            get {
                return _chance;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _chance = value;
            }
        }
        int _smoney;
        public int smoney {
            get {
                return _smoney;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cinappstore_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _smoney = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default (0 or null). This does not touch the blocked flag, so
        /// it is allowed at any time.
        /// </summary>
        public Cinappstore_items() {}

        //Constructor de copia
        public Cinappstore_items(Cinappstore_items o){
            this.id = o.id;
            this.key = o.key;
            this.hmoney = o.hmoney;
            this.hmoney_upgrade = o.hmoney_upgrade;
            this.quantity = o.quantity;
            this.chest_type = o.chest_type;
            this.id_google_play = o.id_google_play;
            this.id_ios = o.id_ios;
            this.itemIdAnalytics = o.itemIdAnalytics;
            this.item_min = o.item_min;
            this.item_max = o.item_max;
            this.chance = o.chance;
            this.smoney = o.smoney;
        }
    }   
}
