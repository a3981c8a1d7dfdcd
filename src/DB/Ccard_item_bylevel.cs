/*
 * Holds the stats of one card at one level: card_id and card_level, health, attack, action, skill,
 * an activationSkill string, six direction-named ints and elixir_cost. Each setter first checks
 * Ccard_item_bylevelDAO.blocked and throws ArgumentException with parameter name estatica when it
 * is true, so instances can be filled or changed only while that flag is false. Getters are
 * unguarded, and the copy constructor reuses the guarded setters.
 */
using System;


namespace DB {
	public class Ccard_item_bylevel {
        /// <summary>
        /// id carries no write-once rule here; while not blocked, it can be overwritten freely.
        /// </summary>
        private int _id;
        /// <summary>
        /// card_id and card_level are independent ints; nothing here prevents two instances from
        /// holding the same pair, so any uniqueness has to be enforced by whoever builds them.
        /// </summary>
        private int _card_id;
        private int _card_level;
        /// <summary>
        /// health, attack, action and skill accept any int, including zero or negative, with no
        /// range checks.
        /// </summary>
        private int _health;
        private int _attack;
        private int _action;
        private int _skill;
        /// <summary>
        /// A string, unlike the int skill field; it is stored as given and never parsed here.
        /// </summary>
        private string _activationSkill;
        /// <summary>
        /// left_up, up, right_up, left, down and right are six independent ints with no shared
        /// constraint, stored without validation.
        /// </summary>
        private int _left_up;
        private int _up;
        private int _right_up;
        private int _left;
        private int _down;
        private int _right;
        /// <summary>
        /// Stored unchecked; a negative or zero cost is accepted as given.
        /// </summary>
        private int _elixir_cost;

		public Ccard_item_bylevel() {
		}

		/// <summary>
		/// Copies fifteen values through the guarded setters. For example, with blocked true, new
		/// Ccard_item_bylevel(row) throws on the id line and never returns an object, while the
		/// parameterless constructor still works and leaves every field at 0 or null.
		/// </summary>
		public Ccard_item_bylevel(Ccard_item_bylevel o) {
			id = o.id;
			card_id = o.card_id;
			card_level = o.card_level;
			health = o.health;
			attack = o.attack;
			action = o.action;
			skill = o.skill;
			activationSkill = o.activationSkill;
			left_up = o.left_up;
			up = o.up;
			right_up = o.right_up;
			left = o.left;
			down = o.down;
			right = o.right;
			elixir_cost = o.elixir_cost;
		}

        public int id {
            set {
				// The flag is read on every set, not once at construction, so an instance built
				// while unblocked becomes read-only as soon as the flag turns true.
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                // Reached only when not blocked; the value is stored with no further check.
                _id = value;
            }
            get {
                return _id;
            }
        }
        public int card_id {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _card_id = value;
            }
            get {
                return _card_id;
            }
        }
        public int card_level {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _card_level = value;
            }
            get {
                return _card_level;
            }
        }
        public int health {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _health = value;
            }
            get {
                return _health;
            }
        }
        public int attack {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _attack = value;
            }
            get {
                return _attack;
            }
        }
        public int action {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _action = value;
            }
            get {
                return _action;
            }
        }
        public int skill {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _skill = value;
            }
            get {
                return _skill;
            }
        }
        public string activationSkill {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _activationSkill = value;
            }
            get {
                return _activationSkill;
            }
        }
        public int left_up {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _left_up = value;
            }
            get {
                return _left_up;
            }
        }
        public int up {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _up = value;
            }
            get {
                return _up;
            }
        }
        public int right_up {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _right_up = value;
            }
            get {
                return _right_up;
            }
        }
        public int left {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _left = value;
            }
            get {
                return _left;
            }
        }
        public int down {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _down = value;
            }
            get {
                return _down;
            }
        }
        public int right {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _right = value;
            }
            get {
                return _right;
            }
        }
        public int elixir_cost {
            set {
				if (Ccard_item_bylevelDAO.blocked) {
					throw new ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
				}
                _elixir_cost = value;
            }
            get {
                return _elixir_cost;
            }
        }
	}
}
