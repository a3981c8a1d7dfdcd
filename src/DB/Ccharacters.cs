/*
 * Keeps one character row in memory as a set of typed properties: identity and ownership links,
 * progression counters, need meters, sleep state and several long timestamps. Every setter except
 * the one for id stores the incoming value unchanged, so callers must keep ranges and agreement
 * between fields. The id can move away from zero at most once, and any later assignment throws.
 * The copy constructor writes through the same public setters, so the copy takes the source's id
 * in its first step and then gets its own copy of every value field.
 */
using System;
using System.Data;              //IDbConnection
using UnityEngine;               //Application path

namespace DB
{
    public class Ccharacters
    {

        // atributos que contiene la tabla
        private int _id;
        /// <summary>
        /// Strings are immutable, so a row and its copy can share this reference safely:
        /// reassigning name on one does not change the other.
        /// </summary>
        private String _name;
        /// <summary>
        /// Stored as a float while level is an int. The class never derives one from the other, so
        /// raising xp leaves level as it was.
        /// </summary>
        private float _xp;
        /// <summary>
        /// An int, unlike the long timestamp fields further down, so a long value must be cast
        /// explicitly before it can be assigned here.
        /// </summary>
        private int _lastlogin;
        private int _level;
        private int _stage;
        private int _complexion;
        /// <summary>
        /// The need meters from here through fatigue are floats with no clamping. A value of -5 or
        /// 500 is kept exactly as assigned.
        /// </summary>
        private float _happiness;
        private float _hunger;
        private float _hygiene;
        private float _bladder;
        private float _fatigue;
        /// <summary>
        /// An int rather than a bool, and any int is accepted, so readers decide what nonzero
        /// values mean.
        /// </summary>
        private int _sleeping;
        /// <summary>
        /// The sleeping setter does not reset this field. Each of the two fields changes only when
        /// it is assigned directly.
        /// </summary>
        private long _sleepingstarttime;
        /// <summary>
        /// This link and accounts_id accept any int. Nothing here checks that a matching row
        /// exists.
        /// </summary>
        private int _youtubers_list_id;
        private int _accounts_id;
        private float _piggybank_coins;
        private int _house;
        private float _health;
        private int _numVictories;
        private float _wellness;
        /// <summary>
        /// These reward times and the fields after them are independent longs. Updating one
        /// timestamp leaves the others untouched.
        /// </summary>
        private long _last_bladder_reward;
        private long _last_happiness_reward;
        private long _last_hygiene_reward;
        private long _last_fatigue_reward;
        private long _last_hunger_reward;
        private long _fatigue_zero_time;
        private long _last_needblocker_video;
        private int _xp_bonus;

        public Ccharacters() { }

        /// <summary>
        /// Reading o.id throws NullReferenceException when o is null, before this object is
        /// changed. The id is copied first: a fresh object's _id is 0, so the id setter accepts it.
        /// For example, o.id = 7 gives this.id = 7. If o.id is 0, the copy stays at 0 and can still
        /// be given an id later. The remaining assignments use unchecked setters and cannot throw.
        /// </summary>
        public Ccharacters(Ccharacters o)
        {
            this.id = o.id;
            this.name = o.name;
            this.xp = o.xp;
            this.lastlogin = o.lastlogin;
            this.level = o.level;
            this.stage = o.stage;
            this.complexion = o.complexion;
            this.happiness = o.happiness;
            this.hunger = o.hunger;
            this.hygiene = o.hygiene;
            this.bladder = o.bladder;
            this.fatigue = o.fatigue;
            this.sleeping = o.sleeping;
            this.sleepingstarttime = o.sleepingstarttime;
            this.youtubers_list_id = o.youtubers_list_id;
            this.accounts_id = o.accounts_id;
            this.piggybank_coins = o.piggybank_coins;
            this.house = o.house;
            this.health = o.health;
            this.numVictories = o.numVictories;
            this.wellness = o.wellness;
            this.last_bladder_reward = o.last_bladder_reward;
            this.last_happiness_reward = o.last_happiness_reward;
            this.last_hygiene_reward = o.last_hygiene_reward;
            this.last_fatigue_reward = o.last_fatigue_reward;
            this.last_hunger_reward = o.last_hunger_reward;
            this.fatigue_zero_time = o.fatigue_zero_time;
            this.last_needblocker_video = o.last_needblocker_video;
            this.xp_bonus = o.xp_bonus;
        }

        /// <summary>
        /// Write-once guard keyed on zero. Starting from 0, assigning 12 is stored. A later
        /// assignment of 13 throws ArgumentException with ParamName "original", and the value stays
        /// 12. Assigning 0 while _id is 0 keeps 0 and leaves the one-time set still open.
        /// </summary>
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != 0)
                {
                    throw new System.ArgumentException("no puedes cambiar el id una vez establecido", "original");
                }
                else _id = value;

            }
        }


        public String name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Like the setters that follow, this one stores the value with no check and no effect on
        /// other fields.
        /// </summary>
        public float xp
        {
            get
            {
                return _xp;
            }
            set
            {
                _xp = value;
            }
        }


        public int lastlogin
        {
            get
            {
                return _lastlogin;
            }
            set
            {
                _lastlogin = value;
            }
        }

        public int level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }

        public int stage
        {
            get
            {
                return _stage;
            }
            set
            {
                _stage = value;
            }
        }

        public int complexion
        {
            get
            {
                return _complexion;
            }
            set
            {
                _complexion = value;
            }
        }

        public float happiness
        {
            get
            {
                return _happiness;
            }
            set
            {
                _happiness = value;
            }
        }

        public float hunger
        {
            get
            {
                return _hunger;
            }
            set
            {
                _hunger = value;
            }
        }

        public float hygiene
        {
            get
            {
                return _hygiene;
            }
            set
            {
                _hygiene = value;
            }
        }

        public float bladder
        {
            get
            {
                return _bladder;
            }
            set
            {
                _bladder = value;
            }
        }

        public float fatigue
        {
            get
            {
                return _fatigue;
            }
            set
            {
                _fatigue = value;
            }
        }

        public int sleeping
        {
            get
            {
                return _sleeping;
            }
            set
            {
                _sleeping = value;
            }
        }

        public long sleepingstarttime
        {
            get
            {
                return _sleepingstarttime;
            }
            set
            {
                _sleepingstarttime = value;
            }
        }

        public int youtubers_list_id
        {
            get
            {
                return _youtubers_list_id;
            }
            set
            {
                _youtubers_list_id = value;
            }
        }

        public int accounts_id
        {
            get
            {
                return _accounts_id;
            }
            set
            {
                _accounts_id = value;
            }
        }

        public float piggybank_coins
        {
            get
            {
                return _piggybank_coins;
            }
            set
            {
                _piggybank_coins = value;
            }
        }

        public int house
        {
            get
            {
                return _house;
            }
            set
            {
                _house = value;
            }
        }

        /// <summary>
        /// health and wellness are floats kept apart from the need meters. Nothing here recomputes
        /// them when those meters change.
        /// </summary>
        public float health
        {
            get
            {
                return _health;
            }
            set
            {
                _health = value;
            }
        }

        /// <summary>
        /// Neither this class nor Cchests keeps this count in step with the numvictories field that
        /// Cchests carries.
        /// </summary>
        public int numVictories
        {
            get
            {
                return _numVictories;
            }
            set
            {
                _numVictories = value;
            }
        }

        public float wellness
        {
            get
            {
                return _wellness;
            }
            set
            {
                _wellness = value;
            }
        }

        public long last_bladder_reward
        {
            get
            {
                return _last_bladder_reward;
            }
            set
            {
                _last_bladder_reward = value;
            }
        }

        public long last_happiness_reward
        {
            get
            {
                return _last_happiness_reward;
            }
            set
            {
                _last_happiness_reward = value;
            }
        }

        public long last_hygiene_reward
        {
            get
            {
                return _last_hygiene_reward;
            }
            set
            {
                _last_hygiene_reward = value;
            }
        }

        public long last_fatigue_reward
        {
            get
            {
                return _last_fatigue_reward;
            }
            set
            {
                _last_fatigue_reward = value;
            }
        }

        public long last_hunger_reward
        {
            get
            {
                return _last_hunger_reward;
            }
            set
            {
                _last_hunger_reward = value;
            }
        }

        /// <summary>
        /// Not set automatically when fatigue reaches 0. It changes only when assigned directly.
        /// </summary>
        public long fatigue_zero_time
        {
            get
            {
                return _fatigue_zero_time;
            }
            set
            {
                _fatigue_zero_time = value;
            }
        }

        public long last_needblocker_video
        {
            get
            {
                return _last_needblocker_video;
            }
            set
            {
                _last_needblocker_video = value;
            }
        }

        /// <summary>
        /// An int kept apart from xp. The class never applies it to xp itself.
        /// </summary>
        public int xp_bonus
        {
            get
            {
                return _xp_bonus;
            }
            set
            {
                _xp_bonus = value;
            }
        }
    }
}
