/*
 * Holds one record with seven integer and four string properties. The date is kept as a string,
 * and this class does no parsing or validation of it. Apart from the write-once id, every setter
 * stores its value as given, null strings included. The copy constructor duplicates an instance
 * through those setters.
 */
using System;

//Table representation for model cmessenger
// In charge of the name of the fields and their data
namespace DB {
    public class Cmessenger
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        public int id {
            get {
                return _id;
            }
            set {
                // An id can be set once after construction. While the field holds 0, any value is
                // accepted; any later write throws ArgumentException, even a write of the same
                // number.
                if (_id == 0) {
                    _id = value;
                } else {
                    throw new System.ArgumentException("no puedes cambiar el id una vez establecido","original");
                }
            }
        }
        int _sender;
        public int sender {
            get {
                return _sender;
            }
            set {
                _sender = value;
            }
        }
        int _receiver;
        public int receiver {
            get {
                return _receiver;
            }
            set {
                _receiver = value;
            }
        }
        int _type;
        public int type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }
        string _date;
        public string date {
            get {
                return _date;
            }
            set {
                _date = value;
            }
        }
        int _status;
        public int status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }
        string _title;
        public string title {
            get {
                return _title;
            }
            set {
                _title = value;
            }
        }
        string _message;
        public string message {
            get {
                return _message;
            }
            set {
                _message = value;
            }
        }
        string _link;
        public string link {
            get {
                return _link;
            }
            set {
                _link = value;
            }
        }
        int _data_reference;
        public int data_reference {
            get {
                return _data_reference;
            }
            set {
                _data_reference = value;
            }
        }
        int _consumed;
        public int consumed {
            get {
                return _consumed;
            }
            set {
                _consumed = value;
            }
        }

        /// <summary>
        /// Leaves the seven integers at 0 and title, message, link and date at null until they are
        /// assigned.
        /// </summary>
        public Cmessenger() {}

        //Constructor de copia
        public Cmessenger(Cmessenger o){
            // The source id goes into a fresh instance whose id is 0, so this cannot throw. The
            // string properties are assigned by reference, and because strings are immutable, the
            // copy and the source cannot affect each other through them.
            this.id = o.id;
            this.sender = o.sender;
            this.receiver = o.receiver;
            this.type = o.type;
            this.date = o.date;
            this.status = o.status;
            this.title = o.title;
            this.message = o.message;
            this.link = o.link;
            this.data_reference = o.data_reference;
            this.consumed = o.consumed;
        }
    }   
}
