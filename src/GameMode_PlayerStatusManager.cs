/*
 * Tracks happiness, hunger, hygiene, bladder and fatigue for every character on the account, along
 * with wellness, piggy-bank coins and a reward timer. Init loads the characters and the balance
 * rates, and nothing runs per frame until it finishes, because is_init gates Update. Elapsed
 * seconds come from each frame, or from AdvanceStats after a return. They flow into UpdateReward
 * and UpdateAllCharactersStats, which drain needs, refill fatigue during sleep, move wellness and
 * fill the piggy bank. Player actions and ad rewards go through the mod* methods, which clamp to
 * 0..100, grant XP on gains and raise UI events for the current character.
 */
using System.Collections;
using System.Collections.Generic;
using DB;
using GameAnalyticsSDK;
using UnityEngine;

public class GameMode_PlayerStatusManager : MonoBehaviour
{
    /// <summary>
    /// Needs are held between minValue and maxValue by ClampValues, and these are also the default
    /// bounds of the limit checks.
    /// </summary>
    private const int maxValue = 100;
    private const int minValue = 0;

    public enum LimitType
    {
        IN_RANGE,
        FULL,
        NOT_ENOUGH
    }


    /// <summary>
    /// Becomes true only at the end of Init and false in clearStatus; Update and getStatus do
    /// nothing useful while it is false.
    /// </summary>
    private bool is_init = false;

    /// <summary>
    /// Seconds for a need to fall by its full 100 points, as UpdateNeeds computes timefactor * 100
    /// / rate; e.g. a rate of 36000 drains 1 point every 360 s.
    /// </summary>
    private int gb_needs_reduction_time_happiness;
    private int gb_needs_reduction_time_hunger;
    private int gb_needs_reduction_time_hygiene;
    private int gb_needs_reduction_time_fatigue;
    private int gb_needs_reduction_time_bladder;
    private int gb_needs_adds_happiness_duels;

    /// <summary>
    /// Seconds of sleep needed to refill fatigue from 0 to 100.
    /// </summary>
    private int gb_needs_adds_fatigue_sleep;

    /// <summary>
    /// Multiplier applied to the value passed to clean.
    /// </summary>
    private int gb_needs_adds_hygiene_minigame;

    private int gb_needs_adds_bladder_minigame;

    /// <summary>
    /// Points of lost hygiene per face-dirt layer, and the hygiene level below which the bad smell
    /// is shown.
    /// </summary>
    private int gb_needs_hygiene_dirty;
    private int gb_needs_hygiene_bad_smell;

    /// <summary>
    /// Per character id, the fraction of a second left over while fatigue sits at zero, so the
    /// whole-second fatigue_zero_time still grows with short frames; e.g. frames of 0.4 s give 0.4,
    /// 0.8, then 1.2, which adds 1 and keeps 0.2.
    /// </summary>
    private Dictionary<int, float> fatigueZeroRemainder = new Dictionary<int, float>();

    private Status status;

    /// <summary>
    /// Filled by LoadChars; the per-frame loops change these character objects directly.
    /// </summary>
    private List<Ccharacters> listchar;
    /// <summary>
    /// Cached once found, so the same bank and its timetofull and maxcapacity serve every character
    /// in the loop.
    /// </summary>
    public Ccharacter_deco piggy;
    private int timetofull;
    private int maxcapacity;

    /// <summary>
    /// While set, Update skips its work for one frame and then clears it.
    /// </summary>
    public bool pause = false;
    /// <summary>
    /// Seconds accumulated toward the next video reward, persisted as an int in the
    /// ap_remain_reward_timer progress entry.
    /// </summary>
    public float reward_time = 0;

    public List<newItemUnlocked> newItemsUnlocked;

    public struct newItemUnlocked
    {
        public int id;
        public string family;
        public string quality;
    }

    /// <summary>
    /// A struct, so getStatus hands out copies; changing a returned Status never writes back to the
    /// data layer.
    /// </summary>
    public struct Status
    {
        private int _characterid;
        public int characterid
        {
            get { return this._characterid; }
            set { this._characterid = value; }
        }

        private float _happiness;
        public float happiness
        {
            get { return this._happiness; }
            set { this._happiness = value; }
        }

        private float _fatigue;
        public float fatigue
        {
            get { return this._fatigue; }
            set { this._fatigue = value; }
        }

        private float _hunger;
        public float hunger
        {
            get { return this._hunger; }
            set { this._hunger = value; }
        }

        private float _bladder;
        public float bladder
        {
            get { return this._bladder; }
            set { this._bladder = value; }
        }

        private float _hygiene;
        public float hygiene
        {
            get { return this._hygiene; }
            set { this._hygiene = value; }
        }

        private int _hmoney;
        public int hmoney
        {
            get { return this._hmoney; }
            set { this._hmoney = value; }
        }

        private int _smoney;
        public int smoney
        {
            get { return this._smoney; }
            set { this._smoney = value; }
        }

        private int _level;
        public int level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        private float _xp;
        public float xp
        {
            get { return this._xp; }
            set { this._xp = value; }
        }


        /// <summary>
        /// Reads the needs, level and XP of the current character, and both money values from the
        /// user account.
        /// </summary>
        public void fill()
        {
            this._characterid = DAO.characters.currentChar.id;
            this._happiness = DAO.characters.currentChar.happiness;
            this._fatigue = DAO.characters.currentChar.fatigue;
            this._hunger = DAO.characters.currentChar.hunger;
            this._bladder = DAO.characters.currentChar.bladder;
            this._hygiene = DAO.characters.currentChar.hygiene;
            this._hmoney = DAO.accounts.userAccount.hmoney;
            this._smoney = DAO.accounts.userAccount.money;
            this._level = DAO.characters.currentChar.level;
            this._xp = DAO.characters.currentChar.xp;
        }

        /// <summary>
        /// Looks the character up by id; money still comes from the account, whatever the
        /// character.
        /// </summary>
        public void fill(int characterid)
        {
            this._characterid = characterid;
            var character = DAO.characters.getByid(characterid);
            this._happiness = character.happiness;
            this._fatigue = character.fatigue;
            this._hunger = character.hunger;
            this._bladder = character.bladder;
            this._hygiene = character.hygiene;
            this._hmoney = DAO.accounts.userAccount.hmoney;
            this._smoney = DAO.accounts.userAccount.money;
            this._level = character.level;
            this._xp = character.xp;
        }
    }

    /// <summary>
    /// Coroutine that runs in order: characters, balance rates, face dirt, reward timer.
    /// FixFaceDirtLayers comes after the hygiene rates so its divisor and threshold are set.
    /// is_init is raised only once everything is loaded.
    /// </summary>
    public IEnumerator Init()
    {
        //cargamos la lista de chars
        LoadChars();

        gb_needs_reduction_time_happiness = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_reduction_time_happiness");
        gb_needs_reduction_time_hunger = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_reduction_time_hunger");
        gb_needs_reduction_time_hygiene = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_reduction_time_hygiene");
        gb_needs_reduction_time_fatigue = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_reduction_time_fatigue");
        gb_needs_reduction_time_bladder = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_reduction_time_bladder");

        gb_needs_adds_happiness_duels = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_adds_happiness_duels");

        gb_needs_adds_fatigue_sleep = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_adds_fatigue_sleep");

        gb_needs_adds_hygiene_minigame = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_adds_hygiene_minigame");

        gb_needs_adds_bladder_minigame = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_adds_bladder_minigame");

        gb_needs_hygiene_dirty = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_hygiene_dirty");
        gb_needs_hygiene_bad_smell = GameMode_Base.Get().DataManager.getBalanceValue("gb_needs_hygiene_bad_smell");

        FixFaceDirtLayers();
        if (DAO.account_progress.getByid("ap_remain_reward_timer") != null)
        {
            reward_time = DAO.account_progress.getByid("ap_remain_reward_timer").value;
        }
        else
        {
            reward_time = 0;
        }

        is_init = true;
        pause = false;

        status = new Status();

        newItemsUnlocked = new List<newItemUnlocked>();

        yield return null;
    }

    /// <summary>
    /// After this, Update stops and getStatus returns an empty Status until Init runs again.
    /// </summary>
    public void clearStatus()
    {
        is_init = false;
    }

    /// <summary>
    /// Without a user account the list is empty, so every loop over it runs zero times.
    /// </summary>
    public void LoadChars()
    {
        if (DAO.accounts.userAccount != null)
        {
            this.listchar = DAO.characters.fillByaccounts_id(DAO.accounts.userAccount.id);
            foreach(Ccharacters ch in this.listchar)
            {
                DAO.character_deco.UpdateBonusXp(ch);
            }
        }
        else
        {
            this.listchar = new List<Ccharacters>();
        }
    }

    public void FixFaceDirtLayers()
    {
        if (GameMode_Base.Get().Player != null)
        {
            GameMode_Base.Get().Player.charCustom.HideAllFaceDirt();
            if (DAO.characters.currentChar != null)
            {
                // Layer count is lost hygiene divided by the dirty rate with integer division;
                // e.g. hygiene 35 and rate 20 give (100 - 35) / 20 = 3 layers. A zero rate is
                // replaced by 1 and stored in the field, so it stays 1 from then on.
                int val = (maxValue - (int)DAO.characters.currentChar.hygiene);
                if (gb_needs_hygiene_dirty == 0)
                {
                    gb_needs_hygiene_dirty = 1;
                }
                val /= gb_needs_hygiene_dirty;
                GameMode_Base.Get().Player.charCustom.AddFaceDirtLayer(val);
                // The hygiene value is truncated before it is compared with the bad-smell
                // threshold.
                if ((int)DAO.characters.currentChar.hygiene < gb_needs_hygiene_bad_smell)
                {
                    GameMode_Base.Get().Player.charCustom.ShowBadSmell(DAO.characters.currentChar.hygiene);
                }
                else
                {
                    GameMode_Base.Get().Player.charCustom.HideBadSmell();
                }
            }
        }
    }

    /// <summary>
    /// Shows a bubble for the first need that matches, in fixed priority: hunger below 20, bladder
    /// below the balance threshold, hygiene below 20, fatigue below the same threshold, happiness
    /// below 30. A threshold of 0 becomes 25. E.g. hunger 50, bladder 10 and hygiene 5 show Pee.
    /// Any exception is swallowed, and then no bubble appears.
    /// </summary>
    public void checkNeedsAnimations()
    {
        if (DAO.characters.currentChar != null)
        {
            int minvaluetoapplycomplex = DAO.game_balance.gb_needs_fatigue_min_bladder.value;
            if (minvaluetoapplycomplex == 0)
            {
                minvaluetoapplycomplex = 25;
            }
            try
            {
                TubiEnums.needIdeas needtoshow = TubiEnums.needIdeas.OK;
                if (DAO.characters.currentChar.hunger < 20.0)
                {
                    needtoshow = TubiEnums.needIdeas.Hungry;
                }
                else if (DAO.characters.currentChar.bladder < minvaluetoapplycomplex)
                {
                    Debug.Log("activamos la animacion de bladder");
                    needtoshow = TubiEnums.needIdeas.Pee;
                }
                else if (DAO.characters.currentChar.hygiene < 20.0)
                {
                    needtoshow = TubiEnums.needIdeas.Dirty;
                }
                else if (DAO.characters.currentChar.fatigue < minvaluetoapplycomplex)
                {
                    needtoshow = TubiEnums.needIdeas.Asleep;
                }
                else if (DAO.characters.currentChar.happiness < 30.0)
                {
                    needtoshow = TubiEnums.needIdeas.Sad;
                }
                if (needtoshow != TubiEnums.needIdeas.OK)
                {
                    UIBocadilloIdea.InstantiateBocadillo(needtoshow);
                }
            }

            catch (System.Exception)
            {

            }
        }
    }

    /// <summary>
    /// Refreshes the cached Status from the current character and returns a copy; before Init, or
    /// with no current character, it returns an all-zero Status.
    /// </summary>
    public Status getStatus()
    {
        if (this.is_init && DAO.characters.currentChar != null)
        {
            this.status.fill();
            return this.status;
        }
        else
        {
            return new Status();
        }
    }

    /// <summary>
    /// Averages the five needs and truncates the result, e.g. 80, 60, 40, 100 and 20 give 60; every
    /// getStatus call refills the snapshot.
    /// </summary>
    public int percentStatus()
    {
        float hunger = GameMode_Base.Get().PlayerStatus.getStatus().bladder;
        float hygiene = GameMode_Base.Get().PlayerStatus.getStatus().hygiene;
        float fatigue = GameMode_Base.Get().PlayerStatus.getStatus().fatigue;
        float happiness = GameMode_Base.Get().PlayerStatus.getStatus().happiness;
        float bladder = GameMode_Base.Get().PlayerStatus.getStatus().hunger;
        return (int)((hunger + hygiene + fatigue + happiness + bladder) / 5);
    }

    /// <summary>
    /// Unlike the overload above, this one does not check for a current character before it fills.
    /// </summary>
    public Status getStatus(int charid)
    {
        if (this.is_init)
        {
            this.status.fill(charid);
            return this.status;
        }
        else
        {
            return new Status();
        }
    }

    /// <summary>
    /// Negative minutes are ignored, and anything above 1440 (one day) is capped before conversion
    /// to seconds; e.g. 3000 minutes becomes 86400 s.
    /// </summary>
    public void AdvanceStats(float minutes)
    {
        Debug.Log("=====>>>> AVANZAR: " + minutes);

        if (minutes < 0)
        {
            return;
        }

        if (minutes > 60 * 24)
        {
            minutes = 60 * 24;
        }

        Debug.Log("minutes = " + minutes);

        UpdateReward(minutes * 60);

        UpdateAllCharactersStats(minutes * 60);
    }

    /// <summary>
    /// Gain is proportional to the sleep rate; e.g. a rate of 28800 and 288 s add 1 point.
    /// </summary>
    private void UpdateSleep(Ccharacters character, float timefactor)
    {
        if (character.fatigue < 100)
        {
            float add = timefactor * 100 / gb_needs_adds_fatigue_sleep;
            modFatigue(character, add);
        }
    }

    /// <summary>
    /// Each character starts from the full elapsed time, because the sleep branch can shorten
    /// timefactor for one character only.
    /// </summary>
    private void UpdateAllCharactersStats(float timefactor)
    {
        // Recuperar el tiempo que jugador ha estado ausente de la aplicacion (aplicar cambios en las stats que ocurrieron mientras la app no estaba en ejecucion)
        if (this.listchar == null)
        {
            return;
        }

        if (DAO.characters.currentChar != null)
        { }

        float elapsed = timefactor;
        for (int index = 0; index < this.listchar.Count; index++)
        {
            timefactor = elapsed;
            if (this.listchar[index].sleeping == 1)
            {
                float fatigue = 100 - this.listchar[index].fatigue;
                if (fatigue > 0)
                {
                    // Seconds still needed to reach 100; e.g. fatigue 60 with a rate of 28800
                    // needs 40 * 28800 / 100 = 11520 s.
                    float totalsleeptime = fatigue * gb_needs_adds_fatigue_sleep / 100;
                    // If the elapsed time covers the whole remaining sleep, fatigue is filled to
                    // 100. The sleep time used is taken off timefactor for the rest of this character,
                    // e.g. 10000 s away leaves 2000 s.
                    if (totalsleeptime < timefactor) //nos hemos desconectado y aun así hemos dormido el total...
                    {
                        this.modFatigue(this.listchar[index], fatigue);
                        timefactor -= totalsleeptime;
                    }
                    else
                    {
                        this.UpdateSleep(this.listchar[index], timefactor);
                    }
                }
                else
                {
                    // A sleeping character already at full fatigue only raises the fatigue event,
                    // and only for the current character.
                    if (DAO.characters.currentChar != null && this.listchar[index].id == DAO.characters.currentChar.id)
                    {
                        GameMode_EventManager.TriggerEvent(new CharacterFatigue());
                    }
                }
            }

            // Needs drain over the time left after any sleep that filled fatigue.
            this.UpdateNeeds(this.listchar[index], timefactor);
            float proactivity = DAO.characters.getProactivity(this.listchar[index]);
            float wellness_duration = DAO.game_balance.gb_wellness_speed.value;
            // Proactivity above 25 sets wellness directly. Otherwise (p - 25) * 50 / 25 maps 0..25
            // to -50..0, scaled by the balance speed / 1000 per second and ten times slower while
            // asleep. E.g. p 15, speed 10 and 60 s awake give -20 * 10 / 1000 * 60 = -12.
            if (proactivity > 25)
            {
                this.listchar[index].wellness = proactivity;
            }
            else
            {
                if (this.listchar[index].sleeping == 1)
                {
                    wellness_duration /= 10;
                }
                proactivity = ((proactivity - 25) * 50) / 25;
                this.listchar[index].wellness += proactivity * wellness_duration / 1000 * timefactor;
            }

            this.listchar[index].wellness = Mathf.Clamp(this.listchar[index].wellness, 0, 100);

            this.UpdatePiggyBank(this.listchar[index], timefactor);
        }
    }

    /// <summary>
    /// Adds the seconds and writes them into the progress entry. When that entry is missing, it is
    /// created with 0 and the game is saved, while reward_time in memory keeps the added time.
    /// Reward events are raised only while the TUBIINFO screen is open: enable only while the
    /// reward_active preference is 0, disable only while it is 1.
    /// </summary>
    public void UpdateReward(float timefactor)
    {
        reward_time += timefactor;
        if (DAO.account_progress.getByid("ap_remain_reward_timer") != null)
        {
            DAO.account_progress.getByid("ap_remain_reward_timer").value = (int)reward_time;
        }
        else
        {
            Caccount_progress apupd = new Caccount_progress();
            apupd.id = "ap_remain_reward_timer";
            apupd.value = 0;
            DAO.account_progress.save(apupd);
            DAO.saveGame();
        }

        var gb_videoadd_time_next_reward = DAO.game_balance.gb_videoadd_time_next_reward.value;
        if (GM.Get() != null && GM.Get().IsScreenOpen(TubiEnums.GUIType.TUBIINFO))
        {
            if (this.reward_time > gb_videoadd_time_next_reward)
            {
                if (PlayerPrefs.GetInt("reward_active", 0) == 0)
                {
                    GameMode_EventManager.TriggerEvent(new RewardTimerEnable());
                }
            }
            else if (PlayerPrefs.GetInt("reward_active", 0) == 1)
            {
                GameMode_EventManager.TriggerEvent(new RewardTimerDisable());
            }
        }
    }

    /// <summary>
    /// For each character this resets the last_*_reward markers and computes min(ad duration * 100
    /// / rate, current value) for each need. It subtracts that amount and adds it back through the
    /// mod* methods, so each need ends where it started but XP and rewards are granted for that
    /// amount. E.g. duration 600 with rate 6000 gives 10, and happiness 4 gives 4.
    /// </summary>
    public void AddXPBlockNeeds()
    {
        if (this.listchar != null)
        {
            GameMode_Base.Get().ActionManager.MAX_NUM_ACTIONS = 5 * this.listchar.Count;
            for (int index = 0; index < this.listchar.Count; index++)
            {
                Ccharacters character = this.listchar[index];

                character.last_happiness_reward = 0;
                character.last_hunger_reward = 0;
                character.last_hygiene_reward = 0;
                character.last_bladder_reward = 0;
                character.last_fatigue_reward = 0;

                float gb_videoadd_blockedneed_duration = DAO.game_balance.gb_videoadd_blockedneed_duration.value;
                // These float locals, read from DAO.game_balance, hide the int fields loaded by
                // Init.
                float gb_needs_reduction_time_happiness = DAO.game_balance.gb_needs_reduction_time_happiness.value;
                float gb_needs_reduction_time_hunger = DAO.game_balance.gb_needs_reduction_time_hunger.value;
                float gb_needs_reduction_time_hygiene = DAO.game_balance.gb_needs_reduction_time_hygiene.value;
                float gb_needs_reduction_time_bladder = DAO.game_balance.gb_needs_reduction_time_bladder.value;
                float gb_needs_reduction_time_fatigue = DAO.game_balance.gb_needs_reduction_time_fatigue.value;

                float happinessrestored = Mathf.Min(gb_videoadd_blockedneed_duration * 100 / gb_needs_reduction_time_happiness, character.happiness);
                float hungerrestored = Mathf.Min(gb_videoadd_blockedneed_duration * 100 / gb_needs_reduction_time_hunger, character.hunger);
                float hygienerestored = Mathf.Min(gb_videoadd_blockedneed_duration * 100 / gb_needs_reduction_time_hygiene, character.hygiene);
                float bladderrestored = Mathf.Min(gb_videoadd_blockedneed_duration * 100 / gb_needs_reduction_time_bladder, character.bladder);
                float fatiguerestored = Mathf.Min(gb_videoadd_blockedneed_duration * 100 / gb_needs_reduction_time_fatigue, character.fatigue);

                character.happiness = character.happiness - happinessrestored;
                character.hunger = character.hunger - hungerrestored;
                character.hygiene = character.hygiene - hygienerestored;
                character.bladder = character.bladder - bladderrestored;
                character.fatigue = character.fatigue - fatiguerestored;

                GameMode_Base.Get().PlayerStatus.modHappiness(character, happinessrestored);
                GameMode_Base.Get().PlayerStatus.modHunger(character, hungerrestored);
                GameMode_Base.Get().PlayerStatus.modHygiene(character, hygienerestored);
                GameMode_Base.Get().PlayerStatus.modBladder(character, bladderrestored);

                if (index == this.listchar.Count - 1)
                {
                    //este es el ultimo... solo el ultimo actualiza la XPGUI, si no no sirve de nada
                    GameMode_Base.Get().ActionManager.MAX_NUM_ACTIONS = 1;
                }
                GameMode_Base.Get().PlayerStatus.modFatigue(character, fatiguerestored);
            }
        }
    }

    /// <summary>
    /// Schedules up to three notifications per character. A sleeping character gets one at the time
    /// left to full fatigue, and an awake character one at the time until fatigue reaches 0. Every
    /// character also gets one at the longest time any of the other four needs takes to empty. E.g.
    /// awake fatigue 50 with rate 7200 gives 3600.
    /// </summary>
    public void ScheduleSleepNotifications()
    {
        if (this.listchar != null)
        {
            for (int index = 0; index < listchar.Count; index++)
            {
                string name = LocaleManager.getLiteral(DAO.youtuber_list.getByid(this.listchar[index].youtubers_list_id).name);
                //mi sueño
                if (listchar[index].sleeping == 1)
                {
                    float fatigue = 100 - listchar[index].fatigue;
                    if (fatigue > 0)
                    {
                        float totalsleeptime = fatigue * gb_needs_adds_fatigue_sleep / 100;
                        int elapsedtime = (int)totalsleeptime;
                        LocalNotificationsManager.ScheduleNotification(
                            LocaleManager.getLiteral("_notification_end_sleep_title",
                                "tubiname", name),
                            LocaleManager.getLiteral("_notification_end_sleep_desc",
                                "tubiname", name), elapsedtime);
                    }
                }
                //mi necesidad más baja
                else
                {
                    float fatigue = listchar[index].fatigue;
                    if (fatigue > 0)
                    {
                        float totalsleeptime = fatigue * gb_needs_reduction_time_fatigue / 100;
                        int elapsedtime = (int)totalsleeptime;
                        LocalNotificationsManager.ScheduleNotification(
                            LocaleManager.getLiteral("_notification_cero_sleep_title",
                                "tubiname", name),
                            LocaleManager.getLiteral("_notification_cero_sleep_desc",
                                "tubiname", name), elapsedtime);
                    }
                }

                //la reidcción de stats
                float happinessrestored = listchar[index].happiness * gb_needs_reduction_time_happiness / 100;
                float hungerrestored = listchar[index].hunger * gb_needs_reduction_time_hunger / 100;
                float hygienerestored = listchar[index].hygiene * gb_needs_reduction_time_hygiene / 100;
                float bladderrestored = listchar[index].bladder * gb_needs_reduction_time_bladder / 100;

                // This local minValue hides the class constant and holds the largest of the four
                // drain times, i.e. when the last of those needs empties.
                float minValue = Mathf.Max(happinessrestored, hungerrestored,
                    hygienerestored, bladderrestored);
                if (minValue > 0)
                {
                    int elapsedtime = (int)minValue;
                    LocalNotificationsManager.ScheduleNotification(
                        LocaleManager.getLiteral("_notification_cero_needs_title",
                            "tubiname", name),
                        LocaleManager.getLiteral("_notification_cero_needs_desc",
                            "tubiname", name), elapsedtime);
                }
            }
        }
    }

    /// <summary>
    /// Uses unscaled delta so stats keep moving whatever Time.timeScale is; nothing advances while
    /// the server session has expired.
    /// </summary>
    private void Update()
    {
        float delta = Time.unscaledDeltaTime;

        if (this.is_init && !pause)
        {
            if (!ServerController._instance.isSessionExpired())
            {
                DAO.chests.UpdateChestsStatus(delta);

                this.UpdateReward(delta);

                this.UpdateAllCharactersStats(delta);
            }
        }
        else if (pause)
        {
            pause = false;
        }
    }

    /// <summary>
    /// Redraws face dirt every frame after all Update calls, so hygiene changes from any source
    /// show.
    /// </summary>
    void LateUpdate()
    {
        if (DAO.characters.currentChar != null)
        {
            FixFaceDirtLayers();
        }
    }

    /// <summary>
    /// The four needs drain even during sleep. Fatigue drains only while awake and above 0, and
    /// that resets the zero-time counter. Otherwise the fatigue event is raised on every call: zero
    /// time accrues at fatigue 0, and sleeping clears it.
    /// </summary>
    private void UpdateNeeds(Ccharacters character, float timefactor)
    {
        float happinessChange = timefactor * 100 / gb_needs_reduction_time_happiness;
        float hungerChange = timefactor * 100 / gb_needs_reduction_time_hunger;
        float hygieneChange = timefactor * 100 / gb_needs_reduction_time_hygiene;
        float bladderChange = timefactor * 100 / gb_needs_reduction_time_bladder;

        modHappiness(character, -happinessChange);
        modHunger(character, -hungerChange);
        modHygiene(character, -hygieneChange);
        modBladder(character, -bladderChange);

        if (character.sleeping == 0 && character.fatigue > 0)
        {
            float fatigueChange = timefactor * 100 / gb_needs_reduction_time_fatigue;
            modFatigue(character, -fatigueChange);
            character.fatigue_zero_time = 0;
        }
        else
        {
            GameMode_EventManager.TriggerEvent(new CharacterFatigue());
            if (character.fatigue == 0)
            {
                float zeroTime;
                fatigueZeroRemainder.TryGetValue(character.id, out zeroTime);
                zeroTime += timefactor;
                character.fatigue_zero_time = character.fatigue_zero_time + (long)zeroTime;
                fatigueZeroRemainder[character.id] = zeroTime - (long)zeroTime;
            }
            if (character.sleeping == 1 && character.fatigue_zero_time != 0)
            {
                character.fatigue_zero_time = 0;
            }
        }
    }

    /// <summary>
    /// Passes the character's current needs and the account elo to the full overload.
    /// </summary>
    private void UpdatePiggyBank(Ccharacters character, float timefactor)
    {
        long elo = DAO.accounts.userAccount.elo;
        this.UpdatePiggyBank(character, timefactor, character.hunger, character.hygiene, character.bladder, character.happiness, elo);
    }

    /// <summary>
    /// Coins per second are maxcapacity / timetofull, full above 90 proactivity and otherwise
    /// scaled by max(10, p) / 100. E.g. 500 / 3600 at p 40 gives about 0.056 per second. A
    /// timetofull of 0 gives no gain, and the total is capped at the item's Smoney_limit.
    /// </summary>
    private void UpdatePiggyBank(Ccharacters character, float timefactor, float hunger, float hygiene, float bladder, float happiness, long elo)
    {
        if (this.piggy == null)
        {
            this.piggy = DAO.character_deco.getDecoEquiped(character.id, TubiEnums.RoomType.Bedroom, TubiEnums.DecoFamily.bedroom_toy);
            if (this.piggy != null)
            {
                this.timetofull = DAO.deco_items.getByid(this.piggy.item_id).Timetofull;
                this.maxcapacity = DAO.deco_items.getByid(this.piggy.item_id).Smoney_limit;
            }
        }

        if (this.piggy == null)
        {
            return;
        }

        float proactivity = DAO.proactivity_reward.calculateProactivityValue(character);
        float reward = 0;
        if (this.timetofull != 0)
        {
            if (proactivity > 90)
            {
                reward = (float)this.maxcapacity / (float)this.timetofull;
            }
            else
            {
                reward = (float)this.maxcapacity / (float)this.timetofull * (Mathf.Max(10, proactivity) / 100);
            }
        }

        character.piggybank_coins += reward * timefactor;
        if (this.piggy == null)
        {
            character.piggybank_coins = 0;
        }
        else
        {
            Cdeco_items item = DAO.deco_items.getByid(this.piggy.item_id);
            if (character.piggybank_coins > item.Smoney_limit)
            {
                character.piggybank_coins = item.Smoney_limit;
            }
        }
    }

    /// <summary>
    /// Counts an action, then adds value times the hygiene multiplier; it returns that raw amount,
    /// before clamping.
    /// </summary>
    public float clean(float value)
    {
        DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions);
        DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions);

        float operationResult = value * gb_needs_adds_hygiene_minigame;
        this.modHygiene(DAO.characters.currentChar, operationResult);

        return operationResult;
    }

    /// <summary>
    /// Adding 100 always clamps bladder to full.
    /// </summary>
    public float pee()
    {
        DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions);
        DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions);

        Tracker.trackEvent("tubi_action", "toilet", string.Empty);

        this.modBladder(DAO.characters.currentChar, 100);
        return 100;
    }

    /// <summary>
    /// Gain is the balance value / 100, or 1 when the entry is missing; no action is counted.
    /// During the Acariciar tutorial step the hand and the message are hidden on each pet, but the
    /// step advances only once happiness reaches exactly 100.
    /// </summary>
    public float pet()
    {
        float value = 1;
        if (DAO.game_balance.gb_needs_adds_happiness_pet != null)
        {
            value = DAO.game_balance.gb_needs_adds_happiness_pet.value / 100f;
        }
        this.modHappiness(DAO.characters.currentChar, value);

        //GESTIÓN TUTORIAL
        if (TutorialManager.GetCurrentTutorial() == TubiEnums.TutorialSteps.Acariciar)
        {
            TutorialManager.DestroyMano();
            GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);

            if (DAO.characters.currentChar.happiness == 100)
            {
                TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.Acariciar);
            }
        }
        return value;
    }

    /// <summary>
    /// 1 starts sleep and 0 stops it; the alarm plays only when waking a sleeping character. The
    /// start time is stamped in both cases and a cloud save is forced.
    /// </summary>
    public void sleep(int value)
    {
        DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.LastSessionTubiActions);
        DAO.account_config.incrementConfigEntry(TubiEnums.accountConfigEntries.TotalTubiActions);

        if (DAO.characters.currentChar.sleeping == 1 && value == 0)
        {
            SoundManager.playSound("interact_alarm", 0);
        }

        DAO.characters.currentChar.sleeping = value;
        DAO.characters.currentChar.sleepingstarttime = GameMode_Base.Get().ActionManager.ServerInstance.GetTime();
        if (value == 1)
        {
            Tracker.trackEvent("tubi_action", "sleep", "start");
        }
        else
        {
            Tracker.trackEvent("tubi_action", "sleep", "stop");
        }

        GameMode_Base.Get().DataManager.force_send_cloudsave = true;
    }

    /// <summary>
    /// XP is computed from the value before the change, so it has to run before the addition;
    /// rewards follow the clamp.
    /// </summary>
    public void modHappiness(Ccharacters character, float value)
    {
        if (value > 0)
        {
            DAO.characters.addXP(character,
                DAO.characters.calcXP(character.happiness, value));
        }

        character.happiness = character.happiness + value;
        character.happiness = ClampValues(character.happiness);

        if (value > 0)
        {
            GameMode_Base.Get().DataManager.give_reward(TubiEnums.PlayerRewards.HAPPINESS, character);
        }

        if (DAO.characters.currentChar != null && character.id == DAO.characters.currentChar.id)
        {
            GameMode_EventManager.TriggerEvent(new CharacterHappiness());
        }
    }

    public void modFatigue(Ccharacters character, float value)
    {
        if (value > 0)
        {
            DAO.characters.addXP(character,
                DAO.characters.calcXP(character.fatigue, value));
        }

        character.fatigue = character.fatigue + value;
        character.fatigue = ClampValues(character.fatigue);

        if (value > 0)
        {
            GameMode_Base.Get().DataManager.give_reward(TubiEnums.PlayerRewards.FATIGUE, character);
        }

        if (DAO.characters.currentChar != null && character.id == DAO.characters.currentChar.id)
        {
            GameMode_EventManager.TriggerEvent(new CharacterFatigue());
        }
    }

    /// <summary>
    /// Unlike the other mod methods, no reward is given for hygiene; face dirt is redrawn right
    /// away for the current character.
    /// </summary>
    public void modHygiene(Ccharacters character, float value)
    {
        if (value > 0)
        {
            DAO.characters.addXP(character,
                DAO.characters.calcXP(character.hygiene, value));
        }
        character.hygiene = character.hygiene + value;
        character.hygiene = ClampValues(character.hygiene);

        if (DAO.characters.currentChar != null && character.id == DAO.characters.currentChar.id)
        {
            FixFaceDirtLayers();
            GameMode_EventManager.TriggerEvent(new CharacterHygiene());
        }
    }

    /// <summary>
    /// For the current character this raises the hygiene event, not a bladder one.
    /// </summary>
    public void modBladder(Ccharacters character, float value)
    {
        if (value > 0)
        {
            DAO.characters.addXP(character,
                DAO.characters.calcXP(character.bladder, value));
        }
        character.bladder = character.bladder + value;
        character.bladder = ClampValues(character.bladder);

        if (value > 0)
        {
            GameMode_Base.Get().DataManager.give_reward(TubiEnums.PlayerRewards.BLADDER, character);
        }

        if (DAO.characters.currentChar != null && character.id == DAO.characters.currentChar.id)
        {
            GameMode_EventManager.TriggerEvent(new CharacterHygiene());
        }
    }

    public void modHunger(Ccharacters character, float value)
    {
        if (value > 0)
        {
            DAO.characters.addXP(character,
                DAO.characters.calcXP(character.hunger, value));
        }

        character.hunger = character.hunger + value;
        character.hunger = ClampValues(character.hunger);

        if (value > 0)
        {
            GameMode_Base.Get().DataManager.give_reward(TubiEnums.PlayerRewards.HUNGER, character);
        }

        if (DAO.characters.currentChar != null && character.id == DAO.characters.currentChar.id)
        {
            GameMode_EventManager.TriggerEvent(new CharacterHunger());
        }
    }

    /// <summary>
    /// Works on the sum: 95 + 10 gives FULL, 5 - 10 gives NOT_ENOUGH, and exactly 0 or 100 stays
    /// IN_RANGE.
    /// </summary>
    public LimitType IsBasicValueOffLimits(int current, int delta, int _minValue = minValue, int _maxValue = maxValue)
    {
        if ((current + delta) > _maxValue)
        {
            return LimitType.FULL;
        }
        else if ((current + delta) < _minValue)
        {
            return LimitType.NOT_ENOUGH;
        }

        return LimitType.IN_RANGE;
    }

    public bool IsBasicValueNotEnough(int current, int delta, int _minValue = minValue, int _maxValue = maxValue)
    {
        return IsBasicValueOffLimits(current, delta, _minValue, _maxValue) == LimitType.NOT_ENOUGH;
    }

    public float ClampValues(float data)
    {
        data = Mathf.Clamp(data, minValue, maxValue);
        return data;
    }

    #region TutorialsCompletion
    /// <summary>
    /// Advances the tutorial past the Hungry step.
    /// </summary>
    private void HungryTutorialComplete()
    {
        TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.Hungry);
    }

    /// <summary>
    /// Advances the tutorial past the Bladder step.
    /// </summary>
    private void BladderTutorialComplete()
    {
        TutorialManager.MoveToNextStep(TubiEnums.TutorialSteps.Bladder);
    }
    #endregion
}
