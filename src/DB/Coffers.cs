/*
 * Holds one record of thirty-three properties: an id, an account_id, a long date and six numbered
 * slots. Slots 1 to 3 each carry a card_id and slots 4 to 6 a material_id. Every slot also has
 * soft, hard and amount values, plus a comprada value declared with the others after the slots.
 * Only id restricts writes. The copy constructor rebuilds an instance by assigning all
 * thirty-three properties in declaration order.
 */
using System;

//Table representation for model coffers
// In charge of the name of the fields and their data
namespace DB {
    public class Coffers
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        public int id {
            get {
                return _id;
            }
            set {
                // Zero marks an unset id. A fresh instance accepts id = 40, and then writing 41,
                // or even 40 again, throws ArgumentException with parameter name original. Writing
                // 0 while the id is still 0 is allowed.
                if (_id == 0) {
                    _id = value;
                } else {
                    throw new System.ArgumentException("no puedes cambiar el id una vez establecido","original");
                }
            }
        }
        int _account_id;
        public int account_id {
            get {
                return _account_id;
            }
            set {
                _account_id = value;
            }
        }
        /// <summary>
        /// The date is the only long field here, so it can hold values outside the int range the
        /// other fields are limited to. The class does no conversion or range checking on it.
        /// </summary>
        long _date;
        public long date {
            get {
                return _date;
            }
            set {
                _date = value;
            }
        }
        /// <summary>
        /// Slot 1's first property is a card_id. Slots 2 and 3 follow the same card_id, soft, hard
        /// and amount pattern, while slots 4 to 6 use material_id in its place, so anything reading
        /// slots by number must switch field names at slot 4.
        /// </summary>
        int _slot1_card_id;
        public int slot1_card_id {
            get {
                return _slot1_card_id;
            }
            set {
                _slot1_card_id = value;
            }
        }
        /// <summary>
        /// The soft, hard and amount values are plain ints with no cross-check. Nothing here ties
        /// amount to the slot's id, and zero, negative or mismatched values are stored as given.
        /// </summary>
        int _slot1_soft;
        public int slot1_soft {
            get {
                return _slot1_soft;
            }
            set {
                _slot1_soft = value;
            }
        }
        int _slot1_hard;
        public int slot1_hard {
            get {
                return _slot1_hard;
            }
            set {
                _slot1_hard = value;
            }
        }
        int _slot1_amount;
        public int slot1_amount {
            get {
                return _slot1_amount;
            }
            set {
                _slot1_amount = value;
            }
        }
        /// <summary>
        /// Slot 2 repeats slot 1's four properties with separate backing fields, so changing one
        /// slot never touches another.
        /// </summary>
        int _slot2_card_id;
        public int slot2_card_id {
            get {
                return _slot2_card_id;
            }
            set {
                _slot2_card_id = value;
            }
        }
        int _slot2_soft;
        public int slot2_soft {
            get {
                return _slot2_soft;
            }
            set {
                _slot2_soft = value;
            }
        }
        int _slot2_hard;
        public int slot2_hard {
            get {
                return _slot2_hard;
            }
            set {
                _slot2_hard = value;
            }
        }
        int _slot2_amount;
        public int slot2_amount {
            get {
                return _slot2_amount;
            }
            set {
                _slot2_amount = value;
            }
        }
        /// <summary>
        /// Slot 3 is the last slot whose first property is a card_id.
        /// </summary>
        int _slot3_card_id;
        public int slot3_card_id {
            get {
                return _slot3_card_id;
            }
            set {
                _slot3_card_id = value;
            }
        }
        int _slot3_soft;
        public int slot3_soft {
            get {
                return _slot3_soft;
            }
            set {
                _slot3_soft = value;
            }
        }
        int _slot3_hard;
        public int slot3_hard {
            get {
                return _slot3_hard;
            }
            set {
                _slot3_hard = value;
            }
        }
        int _slot3_amount;
        public int slot3_amount {
            get {
                return _slot3_amount;
            }
            set {
                _slot3_amount = value;
            }
        }
        /// <summary>
        /// From slot 4 onward, the first property of each slot is material_id instead of card_id.
        /// Its soft, hard and amount properties keep the same names and behaviour as in slots 1 to
        /// 3.
        /// </summary>
        int _slot4_material_id;
        public int slot4_material_id {
            get {
                return _slot4_material_id;
            }
            set {
                _slot4_material_id = value;
            }
        }
        int _slot4_soft;
        public int slot4_soft {
            get {
                return _slot4_soft;
            }
            set {
                _slot4_soft = value;
            }
        }
        int _slot4_hard;
        public int slot4_hard {
            get {
                return _slot4_hard;
            }
            set {
                _slot4_hard = value;
            }
        }
        int _slot4_amount;
        public int slot4_amount {
            get {
                return _slot4_amount;
            }
            set {
                _slot4_amount = value;
            }
        }
        /// <summary>
        /// Slot 5 follows slot 4's material_id layout.
        /// </summary>
        int _slot5_material_id;
        public int slot5_material_id {
            get {
                return _slot5_material_id;
            }
            set {
                _slot5_material_id = value;
            }
        }
        int _slot5_soft;
        public int slot5_soft {
            get {
                return _slot5_soft;
            }
            set {
                _slot5_soft = value;
            }
        }
        int _slot5_hard;
        public int slot5_hard {
            get {
                return _slot5_hard;
            }
            set {
                _slot5_hard = value;
            }
        }
        int _slot5_amount;
        public int slot5_amount {
            get {
                return _slot5_amount;
            }
            set {
                _slot5_amount = value;
            }
        }
        /// <summary>
        /// Slot 6 is the last slot, and the comprada values for all six slots are declared after
        /// it.
        /// </summary>
        int _slot6_material_id;
        public int slot6_material_id {
            get {
                return _slot6_material_id;
            }
            set {
                _slot6_material_id = value;
            }
        }
        int _slot6_soft;
        public int slot6_soft {
            get {
                return _slot6_soft;
            }
            set {
                _slot6_soft = value;
            }
        }
        int _slot6_hard;
        public int slot6_hard {
            get {
                return _slot6_hard;
            }
            set {
                _slot6_hard = value;
            }
        }
        int _slot6_amount;
        public int slot6_amount {
            get {
                return _slot6_amount;
            }
            set {
                _slot6_amount = value;
            }
        }
        /// <summary>
        /// The comprada values are kept apart from their slots, one int per slot from 1 to 6. They
        /// are ordinary ints, so any value, not only 0 or 1, is accepted.
        /// </summary>
        int _slot1_comprada;
        public int slot1_comprada {
            get {
                return _slot1_comprada;
            }
            set {
                _slot1_comprada = value;
            }
        }
        int _slot2_comprada;
        public int slot2_comprada {
            get {
                return _slot2_comprada;
            }
            set {
                _slot2_comprada = value;
            }
        }
        int _slot3_comprada;
        public int slot3_comprada {
            get {
                return _slot3_comprada;
            }
            set {
                _slot3_comprada = value;
            }
        }
        int _slot4_comprada;
        public int slot4_comprada {
            get {
                return _slot4_comprada;
            }
            set {
                _slot4_comprada = value;
            }
        }
        int _slot5_comprada;
        public int slot5_comprada {
            get {
                return _slot5_comprada;
            }
            set {
                _slot5_comprada = value;
            }
        }
        int _slot6_comprada;
        public int slot6_comprada {
            get {
                return _slot6_comprada;
            }
            set {
                _slot6_comprada = value;
            }
        }

        /// <summary>
        /// Every field, date included, starts at 0, so a new instance has an unset id and all six
        /// slots zeroed.
        /// </summary>
        public Coffers() {}

        //Constructor de copia
        public Coffers(Coffers o){
            // The id is copied first through its guarded setter. The target is new, so its id is
            // still 0 and the write succeeds; a source id of 0 leaves the copy's id open for a
            // later assignment. A null argument throws NullReferenceException here, before
            // anything is copied.
            this.id = o.id;
            this.account_id = o.account_id;
            this.date = o.date;
            // Slot values are copied in declaration order, slot by slot, with card_id first for
            // slots 1 to 3.
            this.slot1_card_id = o.slot1_card_id;
            this.slot1_soft = o.slot1_soft;
            this.slot1_hard = o.slot1_hard;
            this.slot1_amount = o.slot1_amount;
            this.slot2_card_id = o.slot2_card_id;
            this.slot2_soft = o.slot2_soft;
            this.slot2_hard = o.slot2_hard;
            this.slot2_amount = o.slot2_amount;
            this.slot3_card_id = o.slot3_card_id;
            this.slot3_soft = o.slot3_soft;
            this.slot3_hard = o.slot3_hard;
            this.slot3_amount = o.slot3_amount;
            // Slots 4 to 6 copy material_id in the position card_id held in the first three slots.
            this.slot4_material_id = o.slot4_material_id;
            this.slot4_soft = o.slot4_soft;
            this.slot4_hard = o.slot4_hard;
            this.slot4_amount = o.slot4_amount;
            this.slot5_material_id = o.slot5_material_id;
            this.slot5_soft = o.slot5_soft;
            this.slot5_hard = o.slot5_hard;
            this.slot5_amount = o.slot5_amount;
            this.slot6_material_id = o.slot6_material_id;
            this.slot6_soft = o.slot6_soft;
            this.slot6_hard = o.slot6_hard;
            this.slot6_amount = o.slot6_amount;
            // The six comprada values come last, matching their declaration after the slots.
            // Leaving one out here would leave it at 0 in the copy.
            this.slot1_comprada = o.slot1_comprada;
            this.slot2_comprada = o.slot2_comprada;
            this.slot3_comprada = o.slot3_comprada;
            this.slot4_comprada = o.slot4_comprada;
            this.slot5_comprada = o.slot5_comprada;
            this.slot6_comprada = o.slot6_comprada;
        }
    }   
}
