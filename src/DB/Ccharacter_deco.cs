/*
 * Holds one decoration record linking an item_id to a character_id, with long purchaseTime and
 * arrivalTime, an equiped int and three ints mat1 to mat3. The id is write-once, with zero as the
 * unassigned state, and every other property accepts any value. The copy constructor clones all
 * nine values through the properties.
 */
using System;


namespace DB {
	public class Ccharacter_deco {
        private int _id;
        private int _item_id;
        private int _character_id;
        /// <summary>
        /// purchaseTime and arrivalTime are longs with no unit applied here, and nothing requires
        /// arrivalTime to come at or after purchaseTime.
        /// </summary>
        private long _purchaseTime;
        private long _arrivalTime;
        /// <summary>
        /// An int, not a bool; any value is accepted, and nothing limits how many records for one
        /// character_id have it set.
        /// </summary>
        private int _equiped;
        /// <summary>
        /// mat1, mat2 and mat3 are three independent ints with no shared check.
        /// </summary>
        private int _mat1;
        private int _mat2;
        private int _mat3;

		public Ccharacter_deco() {
		}

		public Ccharacter_deco(Ccharacter_deco o) {
			this.id = o.id;
			this.item_id = o.item_id;
			this.character_id = o.character_id;
			this.purchaseTime = o.purchaseTime;
			this.arrivalTime = o.arrivalTime;
			this.equiped = o.equiped;
			this.mat1 = o.mat1;
			this.mat2 = o.mat2;
			this.mat3 = o.mat3;
		}

        public int id {
            set {
				// A second non-zero set throws; for example, id = 5 then id = 6 raises
				// ArgumentException and id stays 5.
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
        public int mat1 {
            set {
                this._mat1 = value;
            }
            get {
                return this._mat1;
            }
        }
        public int mat2 {
            set {
                this._mat2 = value;
            }
            get {
                return this._mat2;
            }
        }
        public int mat3 {
            set {
                this._mat3 = value;
            }
            get {
                return this._mat3;
            }
        }
	}
}
