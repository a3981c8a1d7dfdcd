using System;

//Table representation for model clegend_cycle
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Static table row. Every setter throws while Clegend_cycleDAO.blocked is true.
    /// </summary>
    public class Clegend_cycle
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        public int id {
            get {
                return _id;
            }
            // The id is writable again and again while the table is not blocked. It is not
            // write-once like the player tables.
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Clegend_cycleDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
            }
        }
        int _scoin;
        public int scoin {
            get {
                return _scoin;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Clegend_cycleDAO.blocked)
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
                if (Clegend_cycleDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _hcoin = value;
            }
        }
        int _mpoints;
        public int mpoints {
            get {
                return _mpoints;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Clegend_cycleDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _mpoints = value;
            }
        }

        public Clegend_cycle() {}

        //Constructor de copia
        public Clegend_cycle(Clegend_cycle o){
            this.id = o.id;
            this.scoin = o.scoin;
            this.hcoin = o.hcoin;
            this.mpoints = o.mpoints;
        }
    }   
}
