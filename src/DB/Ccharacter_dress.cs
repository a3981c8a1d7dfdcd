/*
 * Holds one dress record: item_id and character_id, long purchaseTime and arrivalTime, and an
 * equiped int, under an id that can be set only once. The copy constructor copies all six values
 * through the properties.
 */
using System;


namespace DB {
	public class Ccharacter_dress {
        private int _id;
        private int _item_id;
        private int _character_id;
        /// <summary>
        /// Both times are longs with no unit or ordering enforced; arrivalTime may be earlier than
        /// purchaseTime.
        /// </summary>
        private long _purchaseTime;
        private long _arrivalTime;
        /// <summary>
        /// Stored as an int and accepted as given, so values other than 0 and 1 are kept too.
        /// </summary>
        private int _equiped;

		public Ccharacter_dress() {
		}

		public Ccharacter_dress(Ccharacter_dress o) {
			this.id = o.id;
			this.item_id = o.item_id;
			this.character_id = o.character_id;
			this.purchaseTime = o.purchaseTime;
			this.arrivalTime = o.arrivalTime;
			this.equiped = o.equiped;
		}

        public int id {
            set {
				// Zero doubles as unassigned, so copying from a source with id 0 leaves the copy
				// free to receive an id later.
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
        public int character_id {
            set {
                this._character_id = value;
            }
            get {
                return this._character_id;
            }
        }
        public long purchaseTime {
            set {
                this._purchaseTime = value;
            }
            get {
                return this._purchaseTime;
            }
        }
        public long arrivalTime {
            set {
                this._arrivalTime = value;
            }
            get {
                return this._arrivalTime;
            }
        }
        public int equiped {
            set {
                this._equiped = value;
            }
            get {
                return this._equiped;
            }
        }
	}
}
