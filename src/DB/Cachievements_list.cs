/*
 * Holds one achievement entry with an int id, a string key and ints need, value and hcoin. Every
 * setter, id included, throws ArgumentException with parameter name estatica while
 * Cachievements_listDAO.blocked is true, and getters always work. The copy constructor goes
 * through those setters, so cloning throws while blocked is true.
 */
using System;


namespace DB {
	public class Cachievements_list {
        /// <summary>
        /// Unlike the account classes, id here has no write-once rule: while not blocked it can be
        /// changed any number of times.
        /// </summary>
        private int _id;
        private string _key;
        private int _need;
        private int _value;
        private int _hcoin;

		public Cachievements_list() {
		}

		/// <summary>
		/// The first assignment, id, fails when blocked is true, so no copy is returned in that
		/// state; copies can be made only while blocked is false.
		/// </summary>
		public Cachievements_list(Cachievements_list o) {
			id = o.id;
			key = o.key;
			need = o.need;
			value = o.value;
			hcoin = o.hcoin;
		}

        public int id {
            set {
				if (Cachievements_listDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _id = value;
            }
            get {
                return _id;
            }
        }
        public string key {
            set {
				if (Cachievements_listDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _key = value;
            }
            get {
                return _key;
            }
        }
        public int need {
            set {
				if (Cachievements_listDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _need = value;
            }
            get {
                return _need;
            }
        }
        public int value {
            set {
				if (Cachievements_listDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _value = value;
            }
            get {
                return _value;
            }
        }
        public int hcoin {
            set {
				if (Cachievements_listDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _hcoin = value;
            }
            get {
                return _hcoin;
            }
        }
	}
}
