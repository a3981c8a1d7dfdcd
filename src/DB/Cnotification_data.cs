/*
 * Holds one record of an int id, two strings, a float displayTime and an int read. The id may be
 * assigned only while it is still zero, and the other setters accept any value, so the copy
 * constructor reproduces all five fields.
 */
using System;

//Table representation for model cnotification_data
// In charge of the name of the fields and their data
namespace DB {
    public class Cnotification_data
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        public int id {
            get {
                return _id;
            }
            set {
                // Once id is 3, any further write throws ArgumentException, even writing 3 again;
                // writes succeed only while the stored id is 0.
                if (_id == 0) {
                    _id = value;
                } else {
                    throw new System.ArgumentException("no puedes cambiar el id una vez establecido","original");
                }
            }
        }
        string _type;
        public string type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }
        string _text;
        public string text {
            get {
                return _text;
            }
            set {
                _text = value;
            }
        }
        float _displayTime;
        public float displayTime {
            get {
                return _displayTime;
            }
            set {
                _displayTime = value;
            }
        }
        int _read;
        public int read {
            get {
                return _read;
            }
            set {
                _read = value;
            }
        }

        /// <summary>
        /// displayTime starts at 0f, read at 0 and both strings at null.
        /// </summary>
        public Cnotification_data() {}

        //Constructor de copia
        public Cnotification_data(Cnotification_data o){
            this.id = o.id;
            this.type = o.type;
            this.text = o.text;
            this.displayTime = o.displayTime;
            this.read = o.read;
        }
    }   
}
