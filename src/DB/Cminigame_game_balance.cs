using System;

//Table representation for model cminigame_game_balance
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Static table row keyed by a string id. Writes throw while Cminigame_game_balanceDAO.blocked
    /// is true.
    /// </summary>
    public class Cminigame_game_balance
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        string _id;
        /// <summary>
        /// The id is a string, so null or a duplicate is accepted. Nothing here checks it.
        /// </summary>
        public string id {
            get {
                return _id;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_game_balanceDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
            }
        }
        /// <summary>
        /// Inside the setter, value refers to the setter's implicit parameter, not to this
        /// property.
        /// </summary>
        int _value;
        public int value {
            get {
                return _value;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_game_balanceDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _value = value;
            }
        }
        string _description;
        public string description {
            get {
                return _description;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_game_balanceDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _description = value;
            }
        }

        public Cminigame_game_balance() {}

        //Constructor de copia
        public Cminigame_game_balance(Cminigame_game_balance o){
            this.id = o.id;
            this.value = o.value;
            this.description = o.description;
        }
    }   
}
