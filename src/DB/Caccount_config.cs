/*
 * Stores a string id paired with a string value; the id can be set only once, and the copy
 * constructor clones both.
 */
using System;


namespace DB {
	public class Caccount_config {
        private string _id;
        private string _value;

		public Caccount_config() {
		}

		public Caccount_config(Caccount_config o) {
			this.id = o.id;
			this.value = o.value;
		}

        public string id {
            set {
				// Null is the unassigned state here: once any non-null id is stored, every later
				// set throws ArgumentException, even with the same text.
				if(this._id == null){
					this._id = value;
				}else{
                    throw new ArgumentException("no puedes cambiar el id una vez establecido", "original");
				}
            }
            get {
                return this._id;
            }
        }
        public string value {
            set {
                this._value = value;
            }
            get {
                return this._value;
            }
        }
	}
}
