/*
 * Holds one record of five int values, an id plus account_id, card_id, amount and level, behind
 * plain get/set properties. The copy constructor clones another instance through those same
 * properties, so the id's write-once rule also applies while copying.
 */
using System;


namespace DB {
	public class Caccount_cards {
        /// <summary>
        /// Zero means unassigned: the id setter accepts a value only while this is still zero.
        /// </summary>
        private int _id;
        private int _account_id;
        private int _card_id;
        private int _amount;
        private int _level;

		public Caccount_cards() {
		}

		/// <summary>
		/// On a newly built object _id is zero, so copying id succeeds; a source whose id is 0
		/// leaves the copy's id unassigned and still open to a later set.
		/// </summary>
		public Caccount_cards(Caccount_cards o) {
			this.id = o.id;
			this.account_id = o.account_id;
			this.card_id = o.card_id;
			this.amount = o.amount;
			this.level = o.level;
		}

        public int id {
            set {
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
        public int card_id {
            set {
                this._card_id = value;
            }
            get {
                return this._card_id;
            }
        }
        public int amount {
            set {
                this._amount = value;
            }
            get {
                return this._amount;
            }
        }
        public int level {
            set {
                this._level = value;
            }
            get {
                return this._level;
            }
        }
	}
}
