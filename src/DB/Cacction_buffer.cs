/*
 * Holds a buffered action as an int actionid plus a json string under a write-once int id, with a
 * copy constructor that clones all three.
 */
using System;


namespace DB {
	public class Cacction_buffer {
        private int _id;
        private int _actionid;
        /// <summary>
        /// Stored as raw text; nothing here parses or validates the JSON, so malformed content
        /// passes through unchanged.
        /// </summary>
        private string _json;

		public Cacction_buffer() {
		}

		public Cacction_buffer(Cacction_buffer o) {
			this.id = o.id;
			this.actionid = o.actionid;
			this.json = o.json;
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
        public int actionid {
            set {
                this._actionid = value;
            }
            get {
                return this._actionid;
            }
        }
        public string json {
            set {
                this._json = value;
            }
            get {
                return this._json;
            }
        }
	}
}
