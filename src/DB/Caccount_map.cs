/*
 * Holds map data for an account: a write-once int id, accountid, a long last_time_open and three
 * further ints named items_grinded, unlocked and viewed. The copy constructor copies all six
 * values through the properties, so the id rule applies there as well.
 */
using System;


namespace DB {
	public class Caccount_map {
        private int _id;
        private int _accountid;
        /// <summary>
        /// Kept as a long, unlike the int fields, so it can hold values past the 32-bit int range;
        /// no unit or epoch is applied here.
        /// </summary>
        private long _last_time_open;
        private int _items_grinded;
        private int _unlocked;
        private int _viewed;

		public Caccount_map() {
		}

		public Caccount_map(Caccount_map o) {
			this.id = o.id;
			this.accountid = o.accountid;
			this.last_time_open = o.last_time_open;
			this.items_grinded = o.items_grinded;
			this.unlocked = o.unlocked;
			this.viewed = o.viewed;
		}

        public int id {
            set {
				// A fresh object built by either constructor starts with _id 0, which is what lets
				// the first assignment through.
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
        public long last_time_open {
            set {
                this._last_time_open = value;
            }
            get {
                return this._last_time_open;
            }
        }
        public int items_grinded {
            set {
                this._items_grinded = value;
            }
            get {
                return this._items_grinded;
            }
        }
        public int unlocked {
            set {
                this._unlocked = value;
            }
            get {
                return this._unlocked;
            }
        }
        public int viewed {
            set {
                this._viewed = value;
            }
            get {
                return this._viewed;
            }
        }
	}
}
