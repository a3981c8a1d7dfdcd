/*
 * Holds one progression entry: an int id and level, a quality string, and ints amount, money,
 * points, fan_coin and cumulative. Writes go through setters that throw ArgumentException with
 * parameter name estatica while Ccard_progressDAO.blocked is true, reads are unguarded, and the
 * copy constructor clones through the same setters.
 */
using System;


namespace DB {
	public class Ccard_progress {
        /// <summary>
        /// Not write-once: while unblocked, id can be changed repeatedly like any other field.
        /// </summary>
        private int _id;
        /// <summary>
        /// level and quality are independent; nothing here prevents duplicate level and quality
        /// pairs across instances.
        /// </summary>
        private int _level;
        private string _quality;
        private int _amount;
        private int _money;
        private int _points;
        private int _fan_coin;
        /// <summary>
        /// Stored as given; nothing here computes it from amount or checks it against other
        /// entries, so whoever fills the data must keep it consistent.
        /// </summary>
        private int _cumulative;

		public Ccard_progress() {
		}

		/// <summary>
		/// Copies eight values; the first assignment throws when blocked is true, so a copy can be
		/// made only while unblocked.
		/// </summary>
		public Ccard_progress(Ccard_progress o) {
			id = o.id;
			level = o.level;
			quality = o.quality;
			amount = o.amount;
			money = o.money;
			points = o.points;
			fan_coin = o.fan_coin;
			cumulative = o.cumulative;
		}

        public int id {
            set {
				// The flag is read on each set; for example, after blocking, entry.money = 10
				// throws and money keeps its prior value.
				if (Ccard_progressDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _id = value;
            }
            get {
                return _id;
            }
        }
        public int level {
            set {
				if (Ccard_progressDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _level = value;
            }
            get {
                return _level;
            }
        }
        public string quality {
            set {
				if (Ccard_progressDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _quality = value;
            }
            get {
                return _quality;
            }
        }
        public int amount {
            set {
				if (Ccard_progressDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _amount = value;
            }
            get {
                return _amount;
            }
        }
        public int money {
            set {
				if (Ccard_progressDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _money = value;
            }
            get {
                return _money;
            }
        }
        public int points {
            set {
				if (Ccard_progressDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _points = value;
            }
            get {
                return _points;
            }
        }
        public int fan_coin {
            set {
				if (Ccard_progressDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _fan_coin = value;
            }
            get {
                return _fan_coin;
            }
        }
        public int cumulative {
            set {
				if (Ccard_progressDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _cumulative = value;
            }
            get {
                return _cumulative;
            }
        }
	}
}
