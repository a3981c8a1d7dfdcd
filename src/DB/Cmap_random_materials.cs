using System;

//Table representation for model cmap_random_materials
// In charge of the name of the fields and their data
namespace DB {
    /// <summary>
    /// Player-side row. Only id is write-once.
    /// </summary>
    public class Cmap_random_materials
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        public int id {
            get {
                return _id;
            }
            set {
                if (_id == 0) {
                    _id = value;
                } else {
                    throw new System.ArgumentException("no puedes cambiar el id una vez establecido","original");
                }
            }
        }
        int _material_id;
        public int material_id {
            get {
                return _material_id;
            }
            set {
                _material_id = value;
            }
        }
        /// <summary>
        /// A long, unlike the int dates in some other tables, so wider time values fit. It is
        /// stored as given.
        /// </summary>
        long _last_time_open;
        public long last_time_open {
            get {
                return _last_time_open;
            }
            set {
                _last_time_open = value;
            }
        }

        public Cmap_random_materials() {}

        //Constructor de copia
        public Cmap_random_materials(Cmap_random_materials o){
            this.id = o.id;
            this.material_id = o.material_id;
            this.last_time_open = o.last_time_open;
        }
    }   
}
