/*
 * Holds one row with an id, two string keys and four int fields. Every setter first reads
 * Cchest_itemsDAO.blocked. If it is true, the setter throws ArgumentException with ParamName
 * "estatica" and leaves the field unchanged; otherwise it stores the value with no further check.
 * Rows must therefore be filled, edited or copied while that flag is false. Once the flag is true,
 * instances can only be read.
 */
using System;
using System.Data;              //IDbConnection
using UnityEngine;               //Application path

namespace DB
{
    public class Cchest_items
    {

        // atributos que contiene la tabla
        private int _id;
        private String _loco_key;
        private int _time;
        private int _hmoney;
        private int _battle;
        private int _shop;
        private String _analytics_key;

        public Cchest_items() { }

        /// <summary>
        /// Runs through the guarded setters in field order. With the flag true, the id assignment
        /// throws and no copy is produced. A null o throws NullReferenceException even earlier,
        /// when o.id is read.
        /// </summary>
        public Cchest_items(Cchest_items o)
        {
            this.id = o.id;
            this.loco_key = o.loco_key;
            this.time = o.time;
            this.hmoney = o.hmoney;
            this.battle = o.battle;
            this.shop = o.shop;
            this.analytics_key = o.analytics_key;
        }

        /// <summary>
        /// Unlike Ccharacters.id, this id has no set-once rule. While the flag is false it can be
        /// reassigned any number of times, even after becoming nonzero.
        /// </summary>
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_itemsDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _id = value;

            }
        }


        /// <summary>
        /// Accepts null or empty strings, as analytics_key does; only the lock flag is checked.
        /// </summary>
        public String loco_key
        {
            get
            {
                return _loco_key;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_itemsDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _loco_key = value;
            }
        }

        /// <summary>
        /// An int with no unit or range check here.
        /// </summary>
        public int time
        {
            get
            {
                return _time;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_itemsDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _time = value;
            }
        }

        /// <summary>
        /// hmoney, battle and shop each accept any int, negatives included, as long as the flag is
        /// false.
        /// </summary>
        public int hmoney
        {
            get
            {
                return _hmoney;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_itemsDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _hmoney = value;
            }
        }

        public int battle
        {
            get
            {
                return _battle;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_itemsDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _battle = value;
            }
        }

        public int shop
        {
            get
            {
                return _shop;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_itemsDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _shop = value;
            }
        }

        public String analytics_key
        {
            get
            {
                return _analytics_key;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_itemsDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _analytics_key = value;
            }
        }

    }
}
