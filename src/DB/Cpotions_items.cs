using System;

//Table representation for model cpotions_items
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Static table row keyed by a string id. Writes throw while Cpotions_itemsDAO.blocked is true.
    /// </summary>
    public class Cpotions_items
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        string _id;
        public string id {
            get {
                return _id;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cpotions_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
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
                if (Cpotions_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                __key = value;
            }
        }
        int _hmoney;
        public int hmoney {
            get {
                return _hmoney;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cpotions_itemsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _hmoney = value;
            }
        }

        public Cpotions_items() {}

        //Constructor de copia
        public Cpotions_items(Cpotions_items o){
            this.id = o.id;
            this._key = o._key;
            this.hmoney = o.hmoney;
        }
    }   
}
