/*
 * Holds one account's profile and state: identity strings such as mail, nickname, linked platform
 * ids, deviceid and userid, and int fields such as money, hmoney, elo, tutorial_step and several
 * settings. Every value is a plain get/set property over a private field, except id, which can be
 * set only while it is still zero. The copy constructor copies all 23 properties from another
 * instance, so a caller can change the copy's fields without altering the source's.
 */
using System;


namespace DB {
	public class Caccounts {
        /// <summary>
        /// Zero means the account has no id yet; the setter rejects any later change.
        /// </summary>
        private int _id;
        private string _mail;
        /// <summary>
        /// Held as an int, so whatever is stored must fit in 32 bits, unlike the long time fields
        /// used in some other classes here.
        /// </summary>
        private int _lastlogin;
        private string _nickname;
        /// <summary>
        /// facebookid, googleid and gamecenterid are independent strings; nothing here requires any
        /// of them, or mail, to be present.
        /// </summary>
        private string _facebookid;
        private string _googleid;
        private string _gamecenterid;
        /// <summary>
        /// Neither hmoney nor money is checked here; negative balances are stored as given, so
        /// spending checks must happen before the setter is called.
        /// </summary>
        private int _hmoney;
        private int _money;
        private string _deviceid;
        /// <summary>
        /// elo and max_elo are separate fields; nothing here updates max_elo when elo rises, so
        /// callers must keep them consistent.
        /// </summary>
        private int _elo;
        private int _num_victories;
        private int _tutorial_step;
        private int _tutorial_cards;
        /// <summary>
        /// isnew, keepaneye, visible and allow_duels are ints, not bools; their setters accept any
        /// int, not just 0 and 1.
        /// </summary>
        private int _isnew;
        private int _operation_num;
        private int _tubi_house;
        /// <summary>
        /// userid is a string, separate from the int id; the two are not tied together here.
        /// </summary>
        private string _userid;
        private int _keepaneye;
        private int _requests;
        private int _visible;
        private int _allow_duels;
        private int _max_elo;

		public Caccounts() {
		}

		/// <summary>
		/// Copies every field through the properties; on a new object the id assignment succeeds
		/// because _id is still 0. Adding a field to the class means adding a line here, or copies
		/// will keep that field's default.
		/// </summary>
		public Caccounts(Caccounts o) {
			this.id = o.id;
			this.mail = o.mail;
			this.lastlogin = o.lastlogin;
			this.nickname = o.nickname;
			this.facebookid = o.facebookid;
			this.googleid = o.googleid;
			this.gamecenterid = o.gamecenterid;
			this.hmoney = o.hmoney;
			this.money = o.money;
			this.deviceid = o.deviceid;
			this.elo = o.elo;
			this.num_victories = o.num_victories;
			this.tutorial_step = o.tutorial_step;
			this.tutorial_cards = o.tutorial_cards;
			this.isnew = o.isnew;
			this.operation_num = o.operation_num;
			this.tubi_house = o.tubi_house;
			this.userid = o.userid;
			this.keepaneye = o.keepaneye;
			this.requests = o.requests;
			this.visible = o.visible;
			this.allow_duels = o.allow_duels;
			this.max_elo = o.max_elo;
		}

        public int id {
            set {
				// Reassigning id throws even with the same value; for example, after id = 42,
				// setting id = 42 again raises ArgumentException.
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
        public string mail {
            set {
                this._mail = value;
            }
            get {
                return this._mail;
            }
        }
        public int lastlogin {
            set {
                this._lastlogin = value;
            }
            get {
                return this._lastlogin;
            }
        }
        public string nickname {
            set {
                this._nickname = value;
            }
            get {
                return this._nickname;
            }
        }
        public string facebookid {
            set {
                this._facebookid = value;
            }
            get {
                return this._facebookid;
            }
        }
        public string googleid {
            set {
                this._googleid = value;
            }
            get {
                return this._googleid;
            }
        }
        public string gamecenterid {
            set {
                this._gamecenterid = value;
            }
            get {
                return this._gamecenterid;
            }
        }
        public int hmoney {
            set {
                this._hmoney = value;
            }
            get {
                return this._hmoney;
            }
        }
        public int money {
            set {
                this._money = value;
            }
            get {
                return this._money;
            }
        }
        public string deviceid {
            set {
                this._deviceid = value;
            }
            get {
                return this._deviceid;
            }
        }
        public int elo {
            set {
                this._elo = value;
            }
            get {
                return this._elo;
            }
        }
        public int num_victories {
            set {
                this._num_victories = value;
            }
            get {
                return this._num_victories;
            }
        }
        public int tutorial_step {
            set {
                this._tutorial_step = value;
            }
            get {
                return this._tutorial_step;
            }
        }
        public int tutorial_cards {
            set {
                this._tutorial_cards = value;
            }
            get {
                return this._tutorial_cards;
            }
        }
        public int isnew {
            set {
                this._isnew = value;
            }
            get {
                return this._isnew;
            }
        }
        public int operation_num {
            set {
                this._operation_num = value;
            }
            get {
                return this._operation_num;
            }
        }
        public int tubi_house {
            set {
                this._tubi_house = value;
            }
            get {
                return this._tubi_house;
            }
        }
        public string userid {
            set {
                this._userid = value;
            }
            get {
                return this._userid;
            }
        }
        public int keepaneye {
            set {
                this._keepaneye = value;
            }
            get {
                return this._keepaneye;
            }
        }
        public int requests {
            set {
                this._requests = value;
            }
            get {
                return this._requests;
            }
        }
        public int visible {
            set {
                this._visible = value;
            }
            get {
                return this._visible;
            }
        }
        public int allow_duels {
            set {
                this._allow_duels = value;
            }
            get {
                return this._allow_duels;
            }
        }
        public int max_elo {
            set {
                this._max_elo = value;
            }
            get {
                return this._max_elo;
            }
        }
	}
}
