/*
 * Holds one daily-offer row: a day number and six slots, each with a soft int, a hard int, a
 * quality string and an amount. Every setter reads Cdaily_offer_cycleDAO.blocked. When it is true,
 * the setter throws ArgumentException with ParamName "estatica" and leaves the field unchanged;
 * otherwise it stores the value with no check. The slots are separate fields rather than a
 * collection, so code that walks them must name all 24 slot properties. Adding a seventh slot
 * means a new set of fields, properties and copy lines.
 */
using System;
using System.Data;              //IDbConnection
using UnityEngine;               //Application path

namespace DB
{
    public class Cdaily_offer_cycle
    {

        // atributos que contiene la tabla
        private int _id;
        /// <summary>
        /// Any int is accepted. There is no check for uniqueness among rows or for a range.
        /// </summary>
        private int _day;
        /// <summary>
        /// The soft and hard values of a slot may both be nonzero at once. The class does not
        /// choose between them.
        /// </summary>
        private int _slot1_soft;
        private int _slot1_hard;
        /// <summary>
        /// Stored as given, null included. No list of allowed quality values is kept here.
        /// </summary>
        private String _slot1_quality;
        /// <summary>
        /// Zero or negative amounts are accepted.
        /// </summary>
        private int _slot1_amount;
        private int _slot2_soft;
        private int _slot2_hard;
        private String _slot2_quality;
        private int _slot2_amount;
        private int _slot3_soft;
        private int _slot3_hard;
        private String _slot3_quality;
        private int _slot3_amount;
        private int _slot4_soft;
        private int _slot4_hard;
        private String _slot4_quality;
        private int _slot4_amount;
        private int _slot5_soft;
        private int _slot5_hard;
        private String _slot5_quality;
        private int _slot5_amount;
        private int _slot6_soft;
        private int _slot6_hard;
        private String _slot6_quality;
        private int _slot6_amount;

        public Cdaily_offer_cycle() { }

        /// <summary>
        /// Performs 26 assignments, id and day followed by four per slot, all through the guarded
        /// setters. With the flag true, the id assignment throws and no copy is produced. A null o
        /// throws NullReferenceException when o.id is read. Quality strings are shared references,
        /// which is harmless because strings are immutable.
        /// </summary>
        public Cdaily_offer_cycle(Cdaily_offer_cycle o)
        {
            this.id = o.id;
            this.day = o.day;
            this.slot1_soft = o.slot1_soft;
            this.slot1_hard = o.slot1_hard;
            this.slot1_quality = o.slot1_quality;
            this.slot1_amount = o.slot1_amount;
            this.slot2_soft = o.slot2_soft;
            this.slot2_hard = o.slot2_hard;
            this.slot2_quality = o.slot2_quality;
            this.slot2_amount = o.slot2_amount;
            this.slot3_soft = o.slot3_soft;
            this.slot3_hard = o.slot3_hard;
            this.slot3_quality = o.slot3_quality;
            this.slot3_amount = o.slot3_amount;
            this.slot4_soft = o.slot4_soft;
            this.slot4_hard = o.slot4_hard;
            this.slot4_quality = o.slot4_quality;
            this.slot4_amount = o.slot4_amount;
            this.slot5_soft = o.slot5_soft;
            this.slot5_hard = o.slot5_hard;
            this.slot5_quality = o.slot5_quality;
            this.slot5_amount = o.slot5_amount;
            this.slot6_soft = o.slot6_soft;
            this.slot6_hard = o.slot6_hard;
            this.slot6_quality = o.slot6_quality;
            this.slot6_amount = o.slot6_amount;
        }

        /// <summary>
        /// No set-once rule, unlike Cchests.id. While unblocked, the id can be reassigned freely.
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
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _id = value;

            }
        }


        /// <summary>
        /// The guard does not compare values, so a blocked write throws even when it would store
        /// the current day again.
        /// </summary>
        public int day
        {
            get
            {
                return _day;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _day = value;
            }
        }

        /// <summary>
        /// Slot 1's fields, like those of slots 2 to 6, are independent. Changing slot1_soft does
        /// not touch slot1_hard or slot1_amount.
        /// </summary>
        public int slot1_soft
        {
            get
            {
                return _slot1_soft;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot1_soft = value;
            }
        }

        public int slot1_hard
        {
            get
            {
                return _slot1_hard;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot1_hard = value;
            }
        }

        /// <summary>
        /// Accepts any string, including null or empty, while the flag is false.
        /// </summary>
        public String slot1_quality
        {
            get
            {
                return _slot1_quality;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot1_quality = value;
            }
        }

        public int slot1_amount
        {
            get
            {
                return _slot1_amount;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot1_amount = value;
            }
        }

        /// <summary>
        /// Slot 2 uses the same guard. One slot's values are never copied into or checked against
        /// another's.
        /// </summary>
        public int slot2_soft
        {
            get
            {
                return _slot2_soft;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot2_soft = value;
            }
        }

        public int slot2_hard
        {
            get
            {
                return _slot2_hard;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot2_hard = value;
            }
        }

        /// <summary>
        /// Like the other quality fields, this is free text with no validation here.
        /// </summary>
        public String slot2_quality
        {
            get
            {
                return _slot2_quality;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot2_quality = value;
            }
        }

        public int slot2_amount
        {
            get
            {
                return _slot2_amount;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot2_amount = value;
            }
        }

        /// <summary>
        /// Slot 3's soft value is stored as given. Negative values pass.
        /// </summary>
        public int slot3_soft
        {
            get
            {
                return _slot3_soft;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot3_soft = value;
            }
        }

        public int slot3_hard
        {
            get
            {
                return _slot3_hard;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot3_hard = value;
            }
        }

        /// <summary>
        /// Free text, stored as given while the flag is false.
        /// </summary>
        public String slot3_quality
        {
            get
            {
                return _slot3_quality;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot3_quality = value;
            }
        }

        public int slot3_amount
        {
            get
            {
                return _slot3_amount;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot3_amount = value;
            }
        }

        /// <summary>
        /// Slot 4 follows the same pattern. Writing it while blocked throws and leaves the old
        /// value in place.
        /// </summary>
        public int slot4_soft
        {
            get
            {
                return _slot4_soft;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot4_soft = value;
            }
        }

        public int slot4_hard
        {
            get
            {
                return _slot4_hard;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot4_hard = value;
            }
        }

        public String slot4_quality
        {
            get
            {
                return _slot4_quality;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot4_quality = value;
            }
        }

        public int slot4_amount
        {
            get
            {
                return _slot4_amount;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot4_amount = value;
            }
        }

        /// <summary>
        /// Slot 5 is stored independently of the day field. The class does not tie slots to
        /// particular days.
        /// </summary>
        public int slot5_soft
        {
            get
            {
                return _slot5_soft;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot5_soft = value;
            }
        }

        public int slot5_hard
        {
            get
            {
                return _slot5_hard;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot5_hard = value;
            }
        }

        public String slot5_quality
        {
            get
            {
                return _slot5_quality;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot5_quality = value;
            }
        }

        public int slot5_amount
        {
            get
            {
                return _slot5_amount;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot5_amount = value;
            }
        }

        /// <summary>
        /// Slot 6's fields are the last set in the row. Nothing here marks a slot as empty, so an
        /// all-zero slot is stored like any other.
        /// </summary>
        public int slot6_soft
        {
            get
            {
                return _slot6_soft;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot6_soft = value;
            }
        }

        public int slot6_hard
        {
            get
            {
                return _slot6_hard;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot6_hard = value;
            }
        }

        public String slot6_quality
        {
            get
            {
                return _slot6_quality;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot6_quality = value;
            }
        }

        /// <summary>
        /// The final guarded property. As everywhere else in this row, only the lock flag can
        /// reject a write.
        /// </summary>
        public int slot6_amount
        {
            get
            {
                return _slot6_amount;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cdaily_offer_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _slot6_amount = value;
            }
        }
    }
}
