using System;

//Table representation for model clevel_rewards
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Static table row. Every write throws while Clevel_rewardsDAO.blocked is true.
    /// </summary>
    public class Clevel_rewards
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
                if (Clevel_rewardsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
            }
        }
        /// <summary>
        /// Level is a plain column. Nothing here stops two rows from sharing the same level value.
        /// </summary>
        int _level;
        public int level {
            get {
                return _level;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Clevel_rewardsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _level = value;
            }
        }
        int _scoin;
        public int scoin {
            get {
                return _scoin;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Clevel_rewardsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _scoin = value;
            }
        }
        int _hcoin;
        public int hcoin {
            get {
                return _hcoin;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Clevel_rewardsDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _hcoin = value;
            }
        }

        public Clevel_rewards() {}

        //Constructor de copia
        public Clevel_rewards(Clevel_rewards o){
            this.id = o.id;
            this.level = o.level;
            this.scoin = o.scoin;
            this.hcoin = o.hcoin;
        }
    }   
}
