/*
 * Holds four int values, an id, account_id, account_follow_id and character_follow_id, with
 * get/set access. Only id guards against change, and the copy constructor copies all four through
 * the properties.
 */
using System;


namespace DB {
	public class Caccount_follow {
        private int _id;
        private int _account_id;
        /// <summary>
        /// Both follow targets are independent ints; nothing here requires exactly one of
        /// account_follow_id or character_follow_id to be set.
        /// </summary>
        private int _account_follow_id;
        private int _character_follow_id;

		public Caccount_follow() {
		}

		public Caccount_follow(Caccount_follow o) {
			this.id = o.id;
			this.account_id = o.account_id;
			this.account_follow_id = o.account_follow_id;
			this.character_follow_id = o.character_follow_id;
		}

        public int id {
            set {
				// Once non-zero, id cannot be changed; reassignment throws ArgumentException with
				// parameter name original.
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
        public int account_id {
            set {
                this._account_id = value;
            }
            get {
                return this._account_id;
            }
        }
        public int account_follow_id {
            set {
                this._account_follow_id = value;
            }
            get {
                return this._account_follow_id;
            }
        }
        public int character_follow_id {
            set {
                this._character_follow_id = value;
            }
            get {
                return this._character_follow_id;
            }
        }
	}
}
