using System;

//Table representation for model cproactivity_reward
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Static table row. Every setter throws while Cproactivity_rewardDAO.blocked is true.
    /// </summary>
    public class Cproactivity_reward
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
                if (Cproactivity_rewardDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
            }
        }
        /// <summary>
        /// Stored as given. Nothing here relates max_proactivity to the other columns.
        /// </summary>
        int _max_proactivity;
        public int max_proactivity {
            get {
                return _max_proactivity;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cproactivity_rewardDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _max_proactivity = value;
            }
        }
        int _smoney_minute;
        public int smoney_minute {
            get {
                return _smoney_minute;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cproactivity_rewardDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _smoney_minute = value;
            }
        }
        int _influence_bonus;
        public int influence_bonus {
            get {
                return _influence_bonus;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cproactivity_rewardDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _influence_bonus = value;
            }
        }

        public Cproactivity_reward() {}

        //Constructor de copia
        public Cproactivity_reward(Cproactivity_reward o){
            this.id = o.id;
            this.max_proactivity = o.max_proactivity;
            this.smoney_minute = o.smoney_minute;
            this.influence_bonus = o.influence_bonus;
        }
    }   
}
