/*
 * Holds one loot-table row: chest_type, level and tier, then groups of int tuning values. These
 * are averages with matching desviacion fields, per-kind rates, guarantee counts, a total card
 * count and variety counts. Every setter checks Cchest_lootDAO.blocked. When it is true, the
 * setter throws ArgumentException with ParamName "estatica" and leaves the field as it was. Beyond
 * that flag nothing is validated: rates need not add up to any total, deviations may be negative
 * and guarantees may exceed total_cards. Rows must therefore be built and copied while the flag is
 * false.
 */
using System;
using System.Data;              //IDbConnection
using UnityEngine;               //Application path

namespace DB
{
    public class Cchest_loot
    {

        // atributos que contiene la tabla
        private int _id;
        /// <summary>
        /// chest_type, level and tier are plain ints. The class does not treat any combination of
        /// them as a key or check it for uniqueness.
        /// </summary>
        private int _chest_type;
        private int _level;
        private int _tier;
        /// <summary>
        /// soft, hard and mat each have an _average field and a _desviacion field. Each is stored
        /// separately, and nothing ties a deviation to its average.
        /// </summary>
        private int _soft_average;
        private int _soft_desviacion;
        private int _hard_average;
        private int _hard_desviacion;
        /// <summary>
        /// The rate fields are ints with no range. For example, common_rate 70 and rare_rate 70 are
        /// both accepted, and their sum of 140 is never checked.
        /// </summary>
        private int _hard_rate;
        private int _mat_average;
        private int _mat_desviacion;
        private int _mat_rate;
        private int _mat2_rate;
        private int _mat3_rate;
        /// <summary>
        /// Never compared with the three guarantee fields. rare_guaran 3 with total_cards 2 is
        /// stored as given.
        /// </summary>
        private int _total_cards;
        private int _rare_guaran;
        private int _epic_guaran;
        private int _legenda_guaran;
        private int _common_rate;
        private int _rare_rate;
        private int _epic_rate;
        private int _legend_rate;
        private int _new_rate;
        /// <summary>
        /// The four variety counts are independent ints. Setting card_variety does not limit or
        /// adjust the per-kind ones.
        /// </summary>
        private int _card_variety;
        private int _card_variety_rare;
        private int _card_variety_epic;
        private int _card_variety_legend;

        public Cchest_loot() { }

        /// <summary>
        /// Performs 27 assignments through the guarded setters. The first one, id, throws when the
        /// flag is true, so a copy can be made only while the table is unblocked. A null o throws
        /// NullReferenceException when o.id is read. Every field is an int, so the finished copy
        /// shares no state with o.
        /// </summary>
        public Cchest_loot(Cchest_loot o)
        {
            this.id = o.id;
            this.chest_type = o.chest_type;
            this.level = o.level;
            this.tier = o.tier;
            this.soft_average = o.soft_average;
            this.soft_desviacion = o.soft_desviacion;
            this.hard_average = o.hard_average;
            this.hard_desviacion = o.hard_desviacion;
            this.hard_rate = o.hard_rate;
            this.mat_average = o.mat_average;
            this.mat_desviacion = o.mat_desviacion;
            this.mat_rate = o.mat_rate;
            this.mat2_rate = o.mat2_rate;
            this.mat3_rate = o.mat3_rate;
            this.total_cards = o.total_cards;
            this.rare_guaran = o.rare_guaran;
            this.epic_guaran = o.epic_guaran;
            this.legenda_guaran = o.legenda_guaran;
            this.common_rate = o.common_rate;
            this.rare_rate = o.rare_rate;
            this.epic_rate = o.epic_rate;
            this.legend_rate = o.legend_rate;
            this.new_rate = o.new_rate;
            this.card_variety = o.card_variety;
            this.card_variety_rare = o.card_variety_rare;
            this.card_variety_epic = o.card_variety_epic;
            this.card_variety_legend = o.card_variety_legend;
        }

        /// <summary>
        /// No set-once rule: while unblocked, the id can be reassigned freely. Once blocked, even
        /// the first assignment throws.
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
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _id = value;

            }
        }


        /// <summary>
        /// The guard does not compare old and new values, so a blocked write throws even when it
        /// would store the same number.
        /// </summary>
        public int chest_type
        {
            get
            {
                return _chest_type;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _chest_type = value;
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
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _level = value;
            }
        }

        public int tier
        {
            get
            {
                return _tier;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _tier = value;
            }
        }

        /// <summary>
        /// Accepts any int. soft_average 100 with soft_desviacion 150 is stored without complaint.
        /// </summary>
        public int soft_average
        {
            get
            {
                return _soft_average;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _soft_average = value;
            }
        }

        public int soft_desviacion
        {
            get
            {
                return _soft_desviacion;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _soft_desviacion = value;
            }
        }

        /// <summary>
        /// The hard group pairs this average with hard_desviacion and hard_rate. All three are set
        /// independently.
        /// </summary>
        public int hard_average
        {
            get
            {
                return _hard_average;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _hard_average = value;
            }
        }

        public int hard_desviacion
        {
            get
            {
                return _hard_desviacion;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _hard_desviacion = value;
            }
        }

        /// <summary>
        /// Any int is stored, including 0 or a negative value. Deciding what such a rate means is
        /// left to the code that reads it.
        /// </summary>
        public int hard_rate
        {
            get
            {
                return _hard_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _hard_rate = value;
            }
        }

        public int mat_average
        {
            get
            {
                return _mat_average;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _mat_average = value;
            }
        }

        public int mat_desviacion
        {
            get
            {
                return _mat_desviacion;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _mat_desviacion = value;
            }
        }

        /// <summary>
        /// mat_rate, mat2_rate and mat3_rate are three separate ints. Setting one does not adjust
        /// the others.
        /// </summary>
        public int mat_rate
        {
            get
            {
                return _mat_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _mat_rate = value;
            }
        }

        public int mat2_rate
        {
            get
            {
                return _mat2_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _mat2_rate = value;
            }
        }

        public int mat3_rate
        {
            get
            {
                return _mat3_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _mat3_rate = value;
            }
        }

        /// <summary>
        /// Zero or negative values are accepted. Nothing here keeps total_cards consistent with the
        /// guarantee or variety fields.
        /// </summary>
        public int total_cards
        {
            get
            {
                return _total_cards;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _total_cards = value;
            }
        }

        /// <summary>
        /// rare_guaran, epic_guaran and legenda_guaran are stored independently. Their sum is not
        /// compared with any other field.
        /// </summary>
        public int rare_guaran
        {
            get
            {
                return _rare_guaran;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _rare_guaran = value;
            }
        }

        public int epic_guaran
        {
            get
            {
                return _epic_guaran;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _epic_guaran = value;
            }
        }

        public int legenda_guaran
        {
            get
            {
                return _legenda_guaran;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _legenda_guaran = value;
            }
        }

        /// <summary>
        /// common_rate, rare_rate, epic_rate and legend_rate are not normalized. A reader that
        /// needs proportions must work them out from the stored ints.
        /// </summary>
        public int common_rate
        {
            get
            {
                return _common_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _common_rate = value;
            }
        }

        public int rare_rate
        {
            get
            {
                return _rare_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _rare_rate = value;
            }
        }

        public int epic_rate
        {
            get
            {
                return _epic_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _epic_rate = value;
            }
        }

        public int legend_rate
        {
            get
            {
                return _legend_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _legend_rate = value;
            }
        }

        /// <summary>
        /// Stored like the other rates, with only the lock flag checked.
        /// </summary>
        public int new_rate
        {
            get
            {
                return _new_rate;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _new_rate = value;
            }
        }

        /// <summary>
        /// Accepts any int. A variety of 0 is stored as given.
        /// </summary>
        public int card_variety
        {
            get
            {
                return _card_variety;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _card_variety = value;
            }
        }

        public int card_variety_rare
        {
            get
            {
                return _card_variety_rare;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _card_variety_rare = value;
            }
        }

        public int card_variety_epic
        {
            get
            {
                return _card_variety_epic;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _card_variety_epic = value;
            }
        }

        /// <summary>
        /// The last guarded property. Like every other one here, it rejects writes only on the flag
        /// and never on the value.
        /// </summary>
        public int card_variety_legend
        {
            get
            {
                return _card_variety_legend;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_lootDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _card_variety_legend = value;
            }
        }

    }
}
