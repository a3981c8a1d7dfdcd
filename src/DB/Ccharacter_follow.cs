/*
 * Links an accountid to a characterid under a write-once int id, all ints with get/set properties,
 * and clones another instance through its copy constructor.
 */
using System;


namespace DB {
	public class Ccharacter_follow {
        private int _id;
        private int _accountid;
        /// <summary>
        /// Nothing here stops the same accountid and characterid pair from appearing in several
        /// instances.
        /// </summary>
        private int _characterid;

		public Ccharacter_follow() {
		}

		public Ccharacter_follow(Ccharacter_follow o) {
			this.id = o.id;
			this.accountid = o.accountid;
			this.characterid = o.characterid;
		}

        public int id {
            set {
				// Any later set throws, even with the same value.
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
	}
}
