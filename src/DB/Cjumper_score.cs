/*
 * Holds one record as thirteen integer properties, including a date stored as an int, an
 * account_id and a character_id. Only id guards its setter: it accepts a value while the stored id
 * is still zero and throws ArgumentException afterwards. Every other property stores whatever it
 * is given, negative values included. The copy constructor fills a fresh instance field by field
 * through these setters.
 */
using System;

//Table representation for model cjumper_score
// In charge of the name of the fields and their data
namespace DB {
    public class Cjumper_score
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        public int id {
            get {
                return _id;
            }
            set {
                // The test reads the current value, not the incoming one, so once an id such as 12
                // is stored, even assigning 12 again throws. The exception names its parameter
                // original.
                if (_id == 0) {
                    _id = value;
                } else {
                    throw new System.ArgumentException("no puedes cambiar el id una vez establecido","original");
                }
            }
        }
        int _money;
        public int money {
            get {
                return _money;
            }
            set {
                _money = value;
            }
        }
        int _date;
        public int date {
            get {
                return _date;
            }
            set {
                _date = value;
            }
        }
        int _account_id;
        public int account_id {
            get {
                return _account_id;
            }
            set {
                _account_id = value;
            }
        }
        int _character_id;
        public int character_id {
            get {
                return _character_id;
            }
            set {
                _character_id = value;
            }
        }
        int _spring;
        public int spring {
            get {
                return _spring;
            }
            set {
                _spring = value;
            }
        }
        int _shoes;
        public int shoes {
            get {
                return _shoes;
            }
            set {
                _shoes = value;
            }
        }
        int _rocket;
        public int rocket {
            get {
                return _rocket;
            }
            set {
                _rocket = value;
            }
        }
        int _shield;
        public int shield {
            get {
                return _shield;
            }
            set {
                _shield = value;
            }
        }
        int _distance;
        public int distance {
            get {
                return _distance;
            }
            set {
                _distance = value;
            }
        }
        int _oneeyekilled;
        public int oneeyekilled {
            get {
                return _oneeyekilled;
            }
            set {
                _oneeyekilled = value;
            }
        }
        int _robotkilled;
        public int robotkilled {
            get {
                return _robotkilled;
            }
            set {
                _robotkilled = value;
            }
        }
        int _score;
        public int score {
            get {
                return _score;
            }
            set {
                _score = value;
            }
        }

        /// <summary>
        /// Leaves every field at 0, which keeps id open to its first nonzero assignment.
        /// </summary>
        public Cjumper_score() {}

        //Constructor de copia
        public Cjumper_score(Cjumper_score o){
            // Copying id first is harmless on a fresh instance. All thirteen values are copied as
            // stored, and score is taken over as is rather than recomputed from distance or the
            // kill counts.
            this.id = o.id;
            this.money = o.money;
            this.date = o.date;
            this.account_id = o.account_id;
            this.character_id = o.character_id;
            this.spring = o.spring;
            this.shoes = o.shoes;
            this.rocket = o.rocket;
            this.shield = o.shield;
            this.distance = o.distance;
            this.oneeyekilled = o.oneeyekilled;
            this.robotkilled = o.robotkilled;
            this.score = o.score;
        }
    }   
}
