/*
 * Holds three ints named deckid, cardid and deckindex plus a write-once id, with no range checks
 * on any of them. The copy constructor clones another instance through the properties.
 */
using System;


namespace DB {
	public class Caccount_deck_cards {
        private int _id;
        private int _deckid;
        private int _cardid;
        /// <summary>
        /// Stored as given: nothing here rejects negative values or keeps indexes unique within one
        /// deckid.
        /// </summary>
        private int _deckindex;

		public Caccount_deck_cards() {
		}

		public Caccount_deck_cards(Caccount_deck_cards o) {
			this.id = o.id;
			this.deckid = o.deckid;
			this.cardid = o.cardid;
			this.deckindex = o.deckindex;
		}

        public int id {
            set {
				// Setting id to 0 keeps it in the unassigned state, so a later non-zero set still
				// succeeds.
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
        public int deckid {
            set {
                this._deckid = value;
            }
            get {
                return this._deckid;
            }
        }
        public int cardid {
            set {
                this._cardid = value;
            }
            get {
                return this._cardid;
            }
        }
        public int deckindex {
            set {
                this._deckindex = value;
            }
            get {
                return this._deckindex;
            }
        }
	}
}
