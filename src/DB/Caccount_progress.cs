/*
 * Maps a string id to an int value; the id is write-once, with null standing for unassigned, and
 * the copy constructor clones both.
 */
using System;


namespace DB {
	public class Caccount_progress {
        private string _id;
        private int _value;

		public Caccount_progress() {
		}

		public Caccount_progress(Caccount_progress o) {
			this.id = o.id;
			this.value = o.value;
		}

        public string id {
            set {
				// Copying a source whose id is null leaves the copy's id open for a later
				// assignment.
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
        public int value {
            set {
                this._value = value;
            }
            get {
                return this._value;
            }
        }
	}
}
