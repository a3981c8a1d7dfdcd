/*
 * Holds one row with an id and a type_id. Both setters throw ArgumentException with ParamName
 * "estatica" while Cchest_cycleDAO.blocked is true, so the row can be filled or edited only while
 * that flag is false.
 */
using System;
using System.Data;              //IDbConnection
using UnityEngine;               //Application path

namespace DB
{
    public class Cchest_cycle
    {

        // atributos que contiene la tabla
        private int _id;
        private int _type_id;

        public Cchest_cycle() { }

        /// <summary>
        /// Copying goes through the guarded setters. With the flag set, the id assignment throws
        /// and no copy is produced.
        /// </summary>
        public Cchest_cycle(Cchest_cycle o)
        {
            this.id = o.id;
            this.type_id = o.type_id;
        }

        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _id = value;

            }
        }


        public int type_id
        {
            get
            {
                return _type_id;
            }
            set
            {
                //comprueba flag de bloqueo de tabla
                if (Cchest_cycleDAO.blocked == true) throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                _type_id = value;
            }
        }
    }
}
