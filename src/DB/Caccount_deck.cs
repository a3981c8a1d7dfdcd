/*
 * Keeps a deck record with a write-once int id, a name and a character_id, exposed through get/set
 * properties; the copy constructor duplicates all three through those properties.
 */
using System;


namespace DB {
	public class Caccount_deck {
        private int _id;
        private string _name;
        private int _character_id;

		public Caccount_deck() {
		}

		public Caccount_deck(Caccount_deck o) {
			this.id = o.id;
			this.name = o.name;
			this.character_id = o.character_id;
		}

        public int id {
            set {
				// Rewriting the id throws even if the new value equals the current one; for
				// example, id = 7 followed by id = 7 again fails.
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
        public string name {
            set {
                this._name = value;
            }
            get {
                return this._name;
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
	}
}
