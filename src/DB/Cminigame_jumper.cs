using System;

//Table representation for model cminigame_jumper
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Static table row. Every setter throws while Cminigame_jumperDAO.blocked is true.
    /// </summary>
    public class Cminigame_jumper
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
                if (Cminigame_jumperDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _id = value;
            }
        }
        string _type;
        public string type {
            get {
                return _type;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_jumperDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _type = value;
            }
        }
        string _asset;
        public string asset {
            get {
                return _asset;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_jumperDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _asset = value;
            }
        }
        /// <summary>
        /// noob, easy, normal, hard and insane are independent ints. Nothing here enforces ordering
        /// between them.
        /// </summary>
        int _noob;
        public int noob {
            get {
                return _noob;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_jumperDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _noob = value;
            }
        }
        int _easy;
        public int easy {
            get {
                return _easy;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_jumperDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _easy = value;
            }
        }
        int _normal;
        public int normal {
            get {
                return _normal;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_jumperDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _normal = value;
            }
        }
        int _hard;
        public int hard {
            get {
                return _hard;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_jumperDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _hard = value;
            }
        }
        int _insane;
        public int insane {
            get {
                return _insane;
            }
            set {
                //Comprueba mediante una propiedad si la tabla es estatica
                if (Cminigame_jumperDAO.blocked)
                {
                    //En caso afirmativo lanza una excepcion
                    throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                }
                _insane = value;
            }
        }

        public Cminigame_jumper() {}

        //Constructor de copia
        public Cminigame_jumper(Cminigame_jumper o){
            this.id = o.id;
            this.type = o.type;
            this.asset = o.asset;
            this.noob = o.noob;
            this.easy = o.easy;
            this.normal = o.normal;
            this.hard = o.hard;
            this.insane = o.insane;
        }
    }   
}
