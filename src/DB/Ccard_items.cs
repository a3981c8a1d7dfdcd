/*
 * Holds one card definition: id, an available int, type, quality, name, card_image, a key and
 * desc_key, level, tubi, three skill strings and default_deck. Every setter throws
 * ArgumentException with parameter name estatica while Ccard_itemsDAO.blocked is true, and reads
 * are never guarded. The copy constructor assigns all fourteen values through those setters, so it
 * fails in the blocked state.
 */
using System;


namespace DB {
	public class Ccard_items {
        /// <summary>
        /// id may be reassigned freely while unblocked; unlike the account classes there is no
        /// write-once check.
        /// </summary>
        private int _id;
        /// <summary>
        /// available and default_deck are ints, not bools; any int is accepted.
        /// </summary>
        private int _available;
        /// <summary>
        /// type and quality are plain strings; no set of allowed values is enforced here.
        /// </summary>
        private string _type;
        private string _quality;
        private string _name;
        private string _card_image;
        /// <summary>
        /// Backing field of the property named _key; the double underscore keeps the two names
        /// apart, so renaming either must keep them distinct.
        /// </summary>
        private string __key;
        private string _desc_key;
        /// <summary>
        /// level and tubi are ints stored without range checks.
        /// </summary>
        private int _level;
        private int _tubi;
        /// <summary>
        /// skill_activate, skill_type and skill_key are free strings, stored without parsing or
        /// checks against each other.
        /// </summary>
        private string _skill_activate;
        private string _skill_type;
        private string _skill_key;
        private int _default_deck;

		public Ccard_items() {
		}

		/// <summary>
		/// The line copying _key goes through the property, not the field, so the blocked check
		/// applies to it as to every other value.
		/// </summary>
		public Ccard_items(Ccard_items o) {
			id = o.id;
			available = o.available;
			type = o.type;
			quality = o.quality;
			name = o.name;
			card_image = o.card_image;
			_key = o._key;
			desc_key = o.desc_key;
			level = o.level;
			tubi = o.tubi;
			skill_activate = o.skill_activate;
			skill_type = o.skill_type;
			skill_key = o.skill_key;
			default_deck = o.default_deck;
		}

        public int id {
            set {
				// Checked on each call, so an object filled while unblocked rejects every later
				// change once the flag becomes true; for example, card.level = 2 then throws and
				// level keeps its old value.
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _id = value;
            }
            get {
                return _id;
            }
        }
        public int available {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _available = value;
            }
            get {
                return _available;
            }
        }
        public string type {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _type = value;
            }
            get {
                return _type;
            }
        }
        public string quality {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _quality = value;
            }
            get {
                return _quality;
            }
        }
        public string name {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _name = value;
            }
            get {
                return _name;
            }
        }
        public string card_image {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _card_image = value;
            }
            get {
                return _card_image;
            }
        }
        /// <summary>
        /// A public property whose name starts with an underscore; callers use _key, while the
        /// value lives in __key.
        /// </summary>
        public string _key {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                __key = value;
            }
            get {
                return __key;
            }
        }
        public string desc_key {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _desc_key = value;
            }
            get {
                return _desc_key;
            }
        }
        public int level {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _level = value;
            }
            get {
                return _level;
            }
        }
        public int tubi {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _tubi = value;
            }
            get {
                return _tubi;
            }
        }
        public string skill_activate {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _skill_activate = value;
            }
            get {
                return _skill_activate;
            }
        }
        public string skill_type {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _skill_type = value;
            }
            get {
                return _skill_type;
            }
        }
        public string skill_key {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _skill_key = value;
            }
            get {
                return _skill_key;
            }
        }
        public int default_deck {
            set {
				if (Ccard_itemsDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _default_deck = value;
            }
            get {
                return _default_deck;
            }
        }
	}
}
