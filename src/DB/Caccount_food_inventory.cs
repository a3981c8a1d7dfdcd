/*
 * Stores an item_id and an amount under a write-once id, all ints exposed by get/set properties,
 * with a copy constructor that clones another instance.
 */
using System;


namespace DB {
	public class Caccount_food_inventory {
        private int _id;
        private int _item_id;
        /// <summary>
        /// Any int is accepted, including negative or zero amounts; keeping a sensible count is
        /// left to the code that sets it.
        /// </summary>
        private int _amount;

		public Caccount_food_inventory() {
		}

		public Caccount_food_inventory(Caccount_food_inventory o) {
			this.id = o.id;
			this.item_id = o.item_id;
			this.amount = o.amount;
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
        public int item_id {
            set {
                this._item_id = value;
            }
            get {
                return this._item_id;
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
	}
}
