/*
 * Holds one record as eleven integer properties: an id that accepts a value only while it is still
 * zero, then three groups of mat, qu and done values and an hmoney value, all with unchecked
 * setters. The parameterless constructor leaves every field at zero. The copy constructor fills a
 * new instance by sending each value through those setters, so the write-once rule on id applies
 * to copies too.
 */
using System;

//Table representation for model cinventory_upgrade
// In charge of the name of the fields and their data
namespace DB {
    public class Cinventory_upgrade
    { 
        
        //las propiedades de las columnas existentes


        //propiedades de las columnas habituales
        int _id;
        public int id {
            get {
                return _id;
            }
            set {
                // Zero is the unset marker. On a fresh instance, assigning 5 works and assigning 7
                // afterwards throws. Assigning 5 again also throws, because the check looks only
                // at the stored value, not the new one. Writing 0 never throws while the field is
                // still 0.
                if (_id == 0) {
                    _id = value;
                } else {
                    throw new System.ArgumentException("no puedes cambiar el id una vez establecido","original");
                }
            }
        }
        int _mat1;
        public int mat1 {
            get {
                return _mat1;
            }
            set {
                _mat1 = value;
            }
        }
        int _mat1qu;
        public int mat1qu {
            get {
                return _mat1qu;
            }
            set {
                _mat1qu = value;
            }
        }
        int _mat1done;
        public int mat1done {
            get {
                return _mat1done;
            }
            set {
                _mat1done = value;
            }
        }
        int _mat2;
        public int mat2 {
            get {
                return _mat2;
            }
            set {
                _mat2 = value;
            }
        }
        int _mat2qu;
        public int mat2qu {
            get {
                return _mat2qu;
            }
            set {
                _mat2qu = value;
            }
        }
        int _mat2done;
        public int mat2done {
            get {
                return _mat2done;
            }
            set {
                _mat2done = value;
            }
        }
        int _mat3;
        public int mat3 {
            get {
                return _mat3;
            }
            set {
                _mat3 = value;
            }
        }
        int _mat3qu;
        public int mat3qu {
            get {
                return _mat3qu;
            }
            set {
                _mat3qu = value;
            }
        }
        int _mat3done;
        public int mat3done {
            get {
                return _mat3done;
            }
            set {
                _mat3done = value;
            }
        }
        int _hmoney;
        public int hmoney {
            get {
                return _hmoney;
            }
            set {
                _hmoney = value;
            }
        }

        public Cinventory_upgrade() {}

        //Constructor de copia
        public Cinventory_upgrade(Cinventory_upgrade o){
            // A new instance starts with id 0, so this first assignment always succeeds. If the
            // source id is 0, the copy stays unset and can still take an id later. A null argument
            // fails here with a NullReferenceException before any field is written.
            this.id = o.id;
            this.mat1 = o.mat1;
            this.mat1qu = o.mat1qu;
            this.mat1done = o.mat1done;
            this.mat2 = o.mat2;
            this.mat2qu = o.mat2qu;
            this.mat2done = o.mat2done;
            this.mat3 = o.mat3;
            this.mat3qu = o.mat3qu;
            this.mat3done = o.mat3done;
            this.hmoney = o.hmoney;
        }
    }   
}
