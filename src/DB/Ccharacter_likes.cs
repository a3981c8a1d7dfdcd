/*
 * Records an accountid and characterid pair with a datetime string under a write-once int id, and
 * provides a copy constructor that clones all four values.
 */
using System;


namespace DB {
	public class Ccharacter_likes {
        private int _id;
        private int _accountid;
        private int _characterid;
        /// <summary>
        /// Stored as text, not a DateTime or long; no format is parsed or checked here, so any
        /// string, including null, is kept.
        /// </summary>
        private string _datetime;

		public Ccharacter_likes() {
		}

		public Ccharacter_likes(Ccharacter_likes o) {
			this.id = o.id;
			this.accountid = o.accountid;
			this.characterid = o.characterid;
			this.datetime = o.datetime;
		}

        public int id {
            set {
				// Zero is the unassigned state; once non-zero, id cannot change.
				if(this._id == 0){
					this._id = value;
				}else{
                    throw new ArgumentException("no puedes cambiar el id una vez establecido", "original");
				}
            }
            get {
                return this._id;
            }
        }
        public int accountid {
            set {
                this._accountid = value;
            }
            get {
                return this._accountid;
            }
        }
        public int characterid {
            set {
                this._characterid = value;
            }
            get {
                return this._characterid;
            }
        }
        public string datetime {
            set {
                this._datetime = value;
            }
            get {
                return this._datetime;
            }
        }
	}
}
