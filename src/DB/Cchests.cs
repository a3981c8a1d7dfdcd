/*
 * Holds one chest row: its type, level and state, four long time values, a victory count, and
 * links to an account and a chest cycle. Only the id is guarded: it can move away from zero once,
 * and later assignments throw. The other setters store what they are given. The class keeps no
 * relation between the time fields, so endopentime is not derived from startopentime plus
 * timeforopen.
 */
using System;
using System.Data;              //IDbConnection
using UnityEngine;               //Application path

namespace DB
{
    public class Cchests
    {

        // atributos que contiene la tabla
        private int _id;
        private int _type;
        private int _level;
        private int _state;
        private long _purchasetime;
        private long _startopentime;
        private long _timeforopen;
        private long _endopentime;
        private int _numvictories;
        private int _id_account;
        private int _chest_cicle_id;

        public Cchests() { }

        /// <summary>
        /// The id is copied first and accepted, because the new object's _id is 0. A null o throws
        /// NullReferenceException when o.id is read. All other fields are value types, so the copy
        /// is independent afterwards.
        /// </summary>
        public Cchests(Cchests o)
        {
            this.id = o.id;
            this.type = o.type;
            this.level = o.level;
            this.state = o.state;
            this.purchasetime = o.purchasetime;
            this.startopentime = o.startopentime;
            this.timeforopen = o.timeforopen;
            this.endopentime = o.endopentime;
            this.numvictories = o.numvictories;
            this.id_account = o.id_account;
            this.chest_cicle_id = o.chest_cicle_id;
        }

        /// <summary>
        /// Same write-once rule as Ccharacters.id. From 0, assigning 5 is stored. A later
        /// assignment of 6 throws ArgumentException with ParamName "original", and the value stays
        /// 5.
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


        public int type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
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

        /// <summary>
        /// An int with no set of allowed values here. Any number is accepted.
        /// </summary>
        public int state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        public long purchasetime
        {
            get
            {
                return _purchasetime;
            }
            set
            {
                _purchasetime = value;
            }
        }

        /// <summary>
        /// startopentime, timeforopen and endopentime are set one by one. Changing one never
        /// recomputes the others.
        /// </summary>
        public long startopentime
        {
            get
            {
                return _startopentime;
            }
            set
            {
                _startopentime = value;
            }
        }

        public long timeforopen
        {
            get
            {
                return _timeforopen;
            }
            set
            {
                _timeforopen = value;
            }
        }

        public long endopentime
        {
            get
            {
                return _endopentime;
            }
            set
            {
                _endopentime = value;
            }
        }

        public int numvictories
        {
            get
            {
                return _numvictories;
            }
            set
            {
                _numvictories = value;
            }
        }

        public int id_account
        {
            get
            {
                return _id_account;
            }
            set
            {
                _id_account = value;
            }
        }

        /// <summary>
        /// Holds a link value only. No check is made here that it matches any Cchest_cycle id.
        /// </summary>
        public int chest_cicle_id
        {
            get
            {
                return _chest_cicle_id;
            }
            set
            {
                _chest_cicle_id = value;
            }
        }

    }
}
