/*
 * Keeps account records in memory, keyed by id, and tracks the player's own account in
 * userAccount. Init or createAccount sets that account, and the currency methods then change its
 * soft (money) and hard (hmoney) balances, each change firing a value-changed event and a tracker
 * call. Tier lookups map an elo score onto the rows of DAO.tiers_list and load the matching
 * profile sprite. Profile requests go to the server through the action manager, and callbacks
 * decode the reply and fill a profile screen. The rest is a table cache: save, load and Delete
 * over one dictionary, a lazily rebuilt list, and linear getBy and fillBy scans.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using UnityEngine;

namespace DB
{
    public class CaccountsDAO
    {
        /// <summary>
        /// The account every currency method reads and writes. It stays null until Init finds a
        /// stored account or createAccount builds one, so those methods must not run before either
        /// of them.
        /// </summary>
        public Caccounts userAccount;

        /// <summary>
        /// Rows keyed by their id. save overwrites any row that shares an id, so at most one row
        /// per id is kept.
        /// </summary>
        private Dictionary<int, Caccounts> datos;
		/// <summary>
		/// Cache of datos.Values, built by fill and reset to null by every save, Delete and clear
		/// so the next fill rebuilds it.
		/// </summary>
		private List<Caccounts> listaDatos;
		public const bool isReadOnly = false;

		/// <summary>
		/// Next id handed to a row saved with id 0. It only grows, moving past the highest id seen.
		/// </summary>
		private int au = 1;
        
        public CaccountsDAO()
        {
            datos = new Dictionary<int, Caccounts>();
        }
        
        public void Init()
        {
            // Takes the first row of the table held by DAO.accounts as the player's account. With
            // an empty table only an error is logged, and userAccount keeps whatever value it had
            // before.
            List<Caccounts> userList = DAO.accounts.fill();
            if (userList.Count > 0)
            {
                userAccount = userList[0];
            }
            else
            {
                UDebug.LogError("Missing user account. Can't continue.");
            }
        }

        
        public void createAccount(int user_id, string nickname, int smoney, int hmoney, string userid)
        {
            // Builds a fresh account with empty mail and social ids, zero elo and last login, the
            // given balances and userid, the device id from ServerController, and the tutorial at
            // its start step.
            Caccounts newAccount = new DB.Caccounts();

            newAccount.id = user_id;
            newAccount.nickname = nickname;
            newAccount.mail = string.Empty;
            newAccount.lastlogin = 0;
            newAccount.facebookid = string.Empty;
            newAccount.googleid = string.Empty;
            newAccount.gamecenterid = string.Empty;
            newAccount.money = smoney;
            newAccount.hmoney = hmoney;
            newAccount.deviceid = ServerController.getUniqueID();
            newAccount.elo = 0;
            newAccount.tutorial_step = (int)TubiEnums.TutorialSteps.Start;
            newAccount.userid = userid;

            // save runs before userAccount is set. If user_id is 0, autoincrement gives the row a
            // new id here, and that id is the one userAccount ends up with.
            save(newAccount);

            userAccount = newAccount;

            // Only after the account is stored and selected do the inventory, card and map tables
            // receive their default entries.
            GameMode_Base.Get().DataManager.inventory.addItem(1, TubiEnums.Itemtype.FOOD, 1);

            DAO.account_cards.createDefaultCards();

            DAO.account_map.addDefaultBuildings();
        }

        /// <summary>
        /// Adds amount to the soft balance with no range check, so a negative amount lowers it.
        /// playSound is passed into the ChangeSoftValueEvent, and the tracker records the amount as
        /// a soft source under the item type name and item id.
        /// </summary>
        public void addSoftCurrency(int amount, TubiEnums.CurrencyItemType itemType, string itemId, bool playSound = true ){
           
            userAccount.money += amount;
            GameMode_EventManager.TriggerEvent (new ChangeSoftValueEvent(playSound));

            Tracker.trackSourceSoft(amount, itemType.ToString(), itemId );
            return;
        }

        public bool spendSoftCurrency(int amount, TubiEnums.CurrencyItemType itemType, string itemId){

            // The spend happens only when the balance covers it. With money 50, spending 80
            // returns false and changes nothing, with no event and no tracking. Spending 50 leaves
            // 0 and returns true.
            if (userAccount.money >= amount)
            {
                userAccount.money -= amount;
                GameMode_EventManager.TriggerEvent (new ChangeSoftValueEvent(true));

                Tracker.trackSinkSoft(amount, itemType.ToString(), itemId ); //Tracker
                return true;
            }
            else{
                return false;
            }
        }

        public void addHardCurrency(int amount, TubiEnums.CurrencyItemType itemType, string itemId, bool playSound = true){

            // Same flow as addSoftCurrency, applied to hmoney with a ChangeHardValueEvent and a
            // hard-source tracking call.
            userAccount.hmoney += amount;
            GameMode_EventManager.TriggerEvent (new ChangeHardValueEvent(playSound));

            Tracker.trackSourceHard(amount, itemType.ToString(), itemId);
        }

        public bool spendHardCurrency(int amount, TubiEnums.CurrencyItemType itemType, string itemId){

            // Mirrors spendSoftCurrency for hmoney. On success the event always asks for sound,
            // whereas in the add methods playSound decides.
            if (userAccount.hmoney >= amount)
            {
                userAccount.hmoney -= amount;
                GameMode_EventManager.TriggerEvent (new ChangeHardValueEvent(true));

                Tracker.trackSinkHard(amount, itemType.ToString(), itemId); //Tracker
                return true;
            }
            else{
                return false;
            }
        }

        /// <summary>
        /// Sets both balances to absolute values and derives each change from the old value. A
        /// balance that already matches fires no event and no tracking.
        /// </summary>
        public void updateCurrency(int hmoney, int money, TubiEnums.CurrencyItemType itemType, string itemId){

            if (hmoney != userAccount.hmoney)
            {
                // For example, hmoney 10 updated to 25 gives change 15, which is tracked as a hard
                // source. The balance is assigned before the event fires, so a listener reading
                // userAccount sees 25.
                int change = hmoney - userAccount.hmoney;
                userAccount.hmoney = hmoney;
                GameMode_EventManager.TriggerEvent (new ChangeHardValueEvent(true));

                if (change > 0){
                    Tracker.trackSourceHard(change, itemType.ToString(), itemId);
                }
                else{
                    Tracker.trackSinkHard(change, itemType.ToString(), itemId);
                }
            }

            // The soft balance is handled the same way after the hard one, so when both change the
            // hard event fires first.
            if (money != userAccount.money)
            {
                int change = money - userAccount.money;
                userAccount.money = money;
                GameMode_EventManager.TriggerEvent (new ChangeSoftValueEvent(true));

                if (change > 0){
                    Tracker.trackSourceSoft(change, itemType.ToString(), itemId);
                }
                else{
                    Tracker.trackSinkSoft(change, itemType.ToString(), itemId);
                }
            }
        }

        /// <summary>
        /// Returns the tier whose points bound the elo, reading DAO.tiers_list on every call, or
        /// null when that list is null or empty. The scan expects rows ordered by rising points.
        /// </summary>
        public Ctiers_list getTierData(int elo)
        {
            var tierList = DAO.tiers_list.fill();
            if (tierList == null || tierList.Count == 0)
            {
                return null;
            }


            // Elo below 1, including 0 and negative values, is treated as 1, so such players land
            // in the first tier whose points are at least 1.
            if (elo < 1) {
                elo = 1;
            }

            // With points 100, 300 and 600, elo 50 returns the first row. Elo 150 skips the first
            // row (100 < 150) and returns the second. Elo 300 also returns the second, because the
            // bound is inclusive.
            int last_points = 0;
            for (int i = 0; i < tierList.Count; i++) {
                if (elo > last_points && tierList [i].points >= elo) {
                    return tierList [i];
                }

                last_points = tierList [i].points;
            }



            // An elo above every bound, such as 700 in that example, gets the last row instead of
            // null.
            return tierList[tierList.Count - 1];
        }


        public Sprite getEloImage(int elo)
        {
            // Missing tier data still yields a sprite request, because the overload below falls
            // back to tier 1 when getTierData returns null.
            return getEloImage(getTierData(elo));
        }

        public Sprite getEloImageNyTier(int tier_num)
        {
            // Loads by a tier number given directly, skipping the tier lookup. Tier 3 loads
            // "Profiles/sprite_profile_tier3", and Unity's Resources.Load returns null when no
            // such sprite exists.
            return Resources.Load<Sprite>("Profiles/sprite_profile_tier" + tier_num);
        }

        public Sprite getEloImage(Ctiers_list tier)
        {
            // The sprite name uses the tier row's id, not its position in the list, with 1 as the
            // default for a null tier.
            int tier_number = 1;
            if (tier != null){

                tier_number = tier.id; 
            }

            return Resources.Load<Sprite>("Profiles/sprite_profile_tier" + tier_number);
        }

		public int getTier(int elo)
		{
			Ctiers_list tier = getTierData(elo);
			// Same fallback to tier 1 as getEloImage when no tier data exists.
			if (tier == null) {
				return 1;
			}
			return tier.id;
		}

        public void showprofile(Caccounts ac)
        {
            // Asks the server for the profile of the given account, identified by both its id and
            // its userid. The reply goes to ProcessProfile.
            ServerUserProfile request = new ServerUserProfile();
			request.acc = (int)TubiEnums.ServerRequests.UserProfile;

			request.account_id = ac.id;
			request.userid = ac.userid;

			GameMode_Base.Get().ActionManager.SendToServer(request, ProcessProfile);
        }

		public void ProcessProfile(string response, bool ok){
			// A failed call or a null response shows the localized connection-error alert. A reply
			// that decodes but carries a non-Ok code is only logged.
			if (ok && response != null) {
				Debug.Log("antes decode");
				UserProfileResponse res = ServerController.Decode<UserProfileResponse>(response);
				Debug.Log("despues decode num_characters"+res.num_characters);
				if (res.code == (int)TubiEnums.ServerExitCode.Ok) {
					// The profile screen is filled with the decoded data before it is shown.
					GM.Get().GetGUI(TubiEnums.GUIType.USERPROFILE).screen.GetComponent<UIProfile>().fill(res);
					GM.Get().ShowGUI(TubiEnums.GUIType.USERPROFILE);


				} else {
					Debug.LogError("Error:" + response);
				}
			} else {
				GM.Get().ShowAlert(LocaleManager.getLiteral ("_ui_server_connection_error_alert_title"),
					LocaleManager.getLiteral ("_ui_server_connection_error_alert_desc"), 
					LocaleManager.getLiteral ("_ui_accept"),false,null); 
				Debug.Log ("No hay sesion, servidor no Disponible.");
			}
		}


		/// <summary>
		/// Same request as showprofile, plus notifications set to 1 and the current language,
		/// answered through ProcessUserProfile instead.
		/// </summary>
		public void showuserprofile(int accountid, string userid)
		{

           
			ServerUserProfile request = new ServerUserProfile();
			request.acc = (int)TubiEnums.ServerRequests.UserProfile;

            request.account_id = accountid;
			request.userid = userid;

            request.notifications = 1;
            request.language = LocaleManager.currentLanguage;

			GameMode_Base.Get().ActionManager.SendToServer(request, ProcessUserProfile);

		}
			

		public void ProcessUserProfile(string response, bool ok){
			if (ok && response != null) {
				Debug.Log("antes decode");
				UserProfileResponse res = ServerController.Decode<UserProfileResponse>(response);
				Debug.Log("despues decode num_characters"+res.num_characters);
				if (res.code == (int)TubiEnums.ServerExitCode.Ok) {
                    // Unlike ProcessProfile, this also passes the raw response text and the ok
                    // flag to the extended screen's fill, and it does not call ShowGUI here.
                    UIUserProfile friendProfile = GM.Get().GetGUI(TubiEnums.GUIType.USERPROFILEEXTENDED).screen.GetComponent<UIUserProfile>();
                    friendProfile.fill(res, response, ok);

				} else {
					Debug.LogError("Error:" + response);
				}
			} else {
				GM.Get().ShowAlert(LocaleManager.getLiteral ("_ui_server_connection_error_alert_title"),
					LocaleManager.getLiteral ("_ui_server_connection_error_alert_desc"), 
					LocaleManager.getLiteral ("_ui_accept"),false,null); 
				Debug.Log ("No hay sesion, servidor no Disponible.");
			}
		}



        /// <summary>
        /// Empties the table but leaves au as it was, so ids assigned after a clear continue from
        /// the old counter.
        /// </summary>
        public void clear()
        {
            datos.Clear();
			listaDatos = null;
        }

        /// <summary>
        /// A null table is ignored. Each row goes through save, so rows with id 0 get fresh ids and
        /// a later row with a repeated id replaces the earlier one.
        /// </summary>
        public void load(List<Caccounts> tabla)
        {
			if (tabla == null)
			{
                return;
			}

			foreach (Caccounts o in tabla)
			{
                save(o);
			}
            
        }

        /// <summary>
        /// Example with au at 1: loading ids 5 then 0 moves au to 6, then gives the second row id 6
        /// and moves au to 7. A nonzero id below au leaves au unchanged.
        /// </summary>
        void autoincrement(Caccounts o){
			if (o.id == 0)
			{
				o.id = au++;
			}
			else if (o.id >= au){
				au = o.id + 1;
			}
		}

        /// <summary>
        /// Stores or replaces the row by id, then drops the cached list so fill reflects the
        /// change.
        /// </summary>
        public void save(Caccounts o)
        {
			autoincrement (o);
            datos[o.id] = o;
            listaDatos = null;
        }

        /// <summary>
        /// Matches by id only, so any object carrying a stored id removes the stored row. When the
        /// id is absent it returns false and keeps the cache.
        /// </summary>
        public bool Delete(Caccounts o)
        {
			if (datos.ContainsKey(o.id))
            {
				datos.Remove(o.id);
				listaDatos = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        public Caccounts getByid(int _pk)
        {
            
            Caccounts ret = null;
            datos.TryGetValue(_pk, out ret); 
            return ret;
            
        }

        /// <summary>
        /// Returns the same cached list until the next change, so callers that modify it change
        /// what later fill calls return.
        /// </summary>
        public List<Caccounts> fill()
        {
			if (listaDatos == null)
            {
				listaDatos = datos.Values.ToList<Caccounts>();
            }
            return listaDatos;
        }
        

		/// <summary>
		/// Each getBy method scans every row and returns the first whose field equals the argument,
		/// or null. With several matches, which one comes first depends on dictionary enumeration
		/// order. Strings compare by value, and a null argument matches rows whose field is null.
		/// </summary>
		public Caccounts getBymail(string _mail)
        {
			foreach (var pair in datos) {
				if (pair.Value.mail == _mail) {
					return pair.Value;
				}
			}
            return null;

        }

		/// <summary>
		/// Numeric lookups work the same way, comparing integers.
		/// </summary>
		public Caccounts getBylastlogin(int _lastlogin)
		{
			foreach (var pair in datos) {
				if (pair.Value.lastlogin == _lastlogin) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBynickname(string _nickname)
        {
			foreach (var pair in datos) {
				if (pair.Value.nickname == _nickname) {
					return pair.Value;
				}
			}
            return null;

        }

		public Caccounts getByfacebookid(string _facebookid)
		{
			foreach (var pair in datos) {
				if (pair.Value.facebookid == _facebookid) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBygoogleid(string _googleid)
		{
			foreach (var pair in datos) {
				if (pair.Value.googleid == _googleid) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBygamecenterid(string _gamecenterid)
        {
			foreach (var pair in datos) {
				if (pair.Value.gamecenterid == _gamecenterid) {
					return pair.Value;
				}
			}
            return null;

        }

		public Caccounts getByhmoney(int _hmoney)
		{
			foreach (var pair in datos) {
				if (pair.Value.hmoney == _hmoney) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBymoney(int _money)
		{
			foreach (var pair in datos) {
				if (pair.Value.money == _money) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBydeviceid(string _deviceid)
		{
			foreach (var pair in datos) {
				if (pair.Value.deviceid == _deviceid) {
					return pair.Value;
				}
			}
			return null;

		}

		/// <summary>
		/// Matches one exact elo value, not a tier range; getTierData handles tier bounds.
		/// </summary>
		public Caccounts getByelo(int _elo)
		{
			foreach (var pair in datos) {
				if (pair.Value.elo == _elo) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBynum_victories(int _num_victories)
		{
			foreach (var pair in datos) {
				if (pair.Value.num_victories == _num_victories) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBytutorial_step(int _tutorial_step)
		{
			foreach (var pair in datos) {
				if (pair.Value.tutorial_step == _tutorial_step) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBytutorial_cards(int _tutorial_cards)
		{
			foreach (var pair in datos) {
				if (pair.Value.tutorial_cards == _tutorial_cards) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getByisnew(int _isnew)
		{
			foreach (var pair in datos) {
				if (pair.Value.isnew == _isnew) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getByoperation_num(int _operation_num)
		{
			foreach (var pair in datos) {
				if (pair.Value.operation_num == _operation_num) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBytubi_house(int _tubi_house)
		{
			foreach (var pair in datos) {
				if (pair.Value.tubi_house == _tubi_house) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getByuserid(string _userid)
		{
			foreach (var pair in datos) {
				if (pair.Value.userid == _userid) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBykeepaneye(int _keepaneye)
		{
			foreach (var pair in datos) {
				if (pair.Value.keepaneye == _keepaneye) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getByrequests(int _requests)
		{
			foreach (var pair in datos) {
				if (pair.Value.requests == _requests) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getByvisible(int _visible)
		{
			foreach (var pair in datos) {
				if (pair.Value.visible == _visible) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getByallow_duels(int _allow_duels)
		{
			foreach (var pair in datos) {
				if (pair.Value.allow_duels == _allow_duels) {
					return pair.Value;
				}
			}
			return null;

		}

		public Caccounts getBymax_elo(int _max_elo)
		{
			foreach (var pair in datos) {
				if (pair.Value.max_elo == _max_elo) {
					return pair.Value;
				}
			}
			return null;

		}


		/// <summary>
		/// Each fillBy method collects every row whose field equals the argument into a new list,
		/// which is empty rather than null when nothing matches. The whole dictionary is scanned,
		/// so the cost grows linearly with the row count.
		/// </summary>
		public List<Caccounts> fillBymail(string _mail)
		{
		    List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.mail == _mail) {
					result.Add(pair.Value);
				}
			}
            return result;

		}

		public List<Caccounts> fillBylastlogin(int _lastlogin)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.lastlogin == _lastlogin) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBynickname(string _nickname)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.nickname == _nickname) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillByfacebookid(string _facebookid)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.facebookid == _facebookid) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBygoogleid(string _googleid)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.googleid == _googleid) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBygamecenterid(string _gamecenterid)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.gamecenterid == _gamecenterid) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillByhmoney(int _hmoney)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.hmoney == _hmoney) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBymoney(int _money)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.money == _money) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBydeviceid(string _deviceid)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.deviceid == _deviceid) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		/// <summary>
		/// An exact-match filter, so accounts in the same tier but with different elo are not
		/// grouped here.
		/// </summary>
		public List<Caccounts> fillByelo(int _elo)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.elo == _elo) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBynum_victories(int _num_victories)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.num_victories == _num_victories) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBytutorial_step(int _tutorial_step)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.tutorial_step == _tutorial_step) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBytutorial_cards(int _tutorial_cards)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.tutorial_cards == _tutorial_cards) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillByisnew(int _isnew)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.isnew == _isnew) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillByoperation_num(int _operation_num)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.operation_num == _operation_num) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBytubi_house(int _tubi_house)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.tubi_house == _tubi_house) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillByuserid(string _userid)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.userid == _userid) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillBykeepaneye(int _keepaneye)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.keepaneye == _keepaneye) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillByrequests(int _requests)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.requests == _requests) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillByvisible(int _visible)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.visible == _visible) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public List<Caccounts> fillByallow_duels(int _allow_duels)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.allow_duels == _allow_duels) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		/// <summary>
		/// Returns every account whose max_elo equals the argument, in dictionary enumeration
		/// order.
		/// </summary>
		public List<Caccounts> fillBymax_elo(int _max_elo)
		{
			List<Caccounts> result = new List<Caccounts>();
			foreach (var pair in datos) {
				if (pair.Value.max_elo == _max_elo) {
					result.Add(pair.Value);
				}
			}
			return result;

		}

		public static bool blocked = false;

	}
}
