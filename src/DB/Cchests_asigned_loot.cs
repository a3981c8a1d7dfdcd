/*
 * Holds one assigned-loot row that links a chest and a grind point to an item and an amount, plus
 * a text description. Its id follows the same write-once-from-zero rule as Cchests. Every other
 * setter stores its value unchecked, so amount may be zero or negative.
 */
using System;
using System.Data;              //IDbConnection
using UnityEngine;               //Application path

namespace DB
{
    public class Cchests_asigned_loot
    {

        // atributos que contiene la tabla
        private int _id;
        private int _id_grind_point;
        private int _id_chest;
        private int _item;
        private String _desc_item;
        private int _item_id;
        private int _amount;

        public Cchests_asigned_loot() { }

        /// <summary>
        /// Copies through the setters. The new object's id is 0, so o.id is accepted. desc_item
        /// shares the immutable string.
        /// </summary>
        public Cchests_asigned_loot(Cchests_asigned_loot o)
        {
            this.id = o.id;
            this.id_grind_point = o.id_grind_point;
            this.id_chest = o.id_chest;
            this.item = o.item;
            this.desc_item = o.desc_item;
            this.item_id = o.item_id;
            this.amount = o.amount;
        }

        /// <summary>
        /// Assigning a nonzero id once fixes it. A second nonzero assignment throws
        /// ArgumentException with ParamName "original".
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


        public int id_grind_point
        {
            get
            {
                return _id_grind_point;
            }
            set
            {
                _id_grind_point = value;
            }
        }

        public int id_chest
        {
            get
            {
                return _id_chest;
            }
            set
            {
                _id_chest = value;
            }
        }

        /// <summary>
        /// item and item_id are two separate ints. Setting one leaves the other as it was.
        /// </summary>
        public int item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        public String desc_item
        {
            get
            {
                return _desc_item;
            }
            set
            {
                _desc_item = value;
            }
        }

        public int item_id
        {
            get
            {
                return _item_id;
            }
            set
            {
                _item_id = value;
            }
        }

        /// <summary>
        /// Any int is stored, including 0 or negative counts.
        /// </summary>
        public int amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }
    }
}
