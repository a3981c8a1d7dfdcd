/*
 * Defines seven row types, one for each table the code labels static (Tabla estatica), and each
 * keeps plain fields behind public properties. Every setter first reads the static blocked member
 * of the type's own DAO class. While that member is true, the setter throws ArgumentException, so
 * values can be written only while it is false. Getters read freely at any time. Each type also
 * has a copy constructor that assigns through those same guarded setters, so copying succeeds only
 * while the flag is false. Default construction leaves numbers at 0 and strings at null.
 */
namespace DB
{
    //Tabla estatica
    public class Cdeco_items
    {
        /// <summary>
        /// Backing fields for a deco item row: 20 ints, four strings and one long. They are written
        /// only by the property setters below, and the copy constructor also goes through those
        /// setters, so every change made through this type passes the Cdeco_itemsDAO.blocked check.
        /// </summary>
        private int _id;
        private int _available;
        private string _name;
        /// <summary>
        /// Named with two underscores because the public property that wraps it is already called
        /// _key, and one class cannot hold a field and a property with the same name.
        /// </summary>
        private string __key;
        private string _deco_family;
        private int _level_family;
        private int _money;
        private int _hmoney;
        private int _hmoneyunlock;
        private int _requires;
        private int _level;
        private int _plusxp;
        private int _color;
        private string _room_type;
        private int _need;
        /// <summary>
        /// Three Mat_0n and Mat_0n_qu pairs, each held as a separate int. Nothing in this class
        /// keeps a pair consistent, so each value is set and copied on its own.
        /// </summary>
        private int _Mat_01;
        private int _Mat_01_qu;
        private int _Mat_02;
        private int _Mat_02_qu;
        private int _Mat_03;
        private int _Mat_03_qu;
        /// <summary>
        /// The only long in this type. A value such as 5000000000, beyond int range, survives a
        /// copy because the property and the copy constructor both use long.
        /// </summary>
        private long _Time_Gating;
        private int _Smoney_limit;
        private int _Timetofull;
        private int _default_deco;
        
        /// <summary>
        /// Sets nothing, so every int and the long start at 0 and every string starts at null. No
        /// setter runs, so this constructor succeeds even while Cdeco_itemsDAO.blocked is true. The
        /// result is an empty row that cannot be filled in until the flag is false again.
        /// </summary>
        public Cdeco_items()
        {
            // default values
        }

        /// <summary>
        /// Copies o one property at a time through the public setters, not the private fields. If
        /// Cdeco_itemsDAO.blocked is true, the first assignment throws ArgumentException and no
        /// instance is produced. A null o throws NullReferenceException on its first read. The four
        /// string properties end up referring to the same string objects as o, which is harmless
        /// because strings are immutable.
        /// </summary>
        public Cdeco_items(Cdeco_items o)
        {
            // Order follows the field declarations. No setter reads another property, so
            // reordering these lines would not change the copy.
            id = o.id;
            available = o.available;
            name = o.name;
            _key = o._key;
            deco_family = o.deco_family;
            level_family = o.level_family;
            money = o.money;
            hmoney = o.hmoney;
            hmoneyunlock = o.hmoneyunlock;
            requires = o.requires;
            level = o.level;
            plusxp = o.plusxp;
            color = o.color;
            room_type = o.room_type;
            need = o.need;
            Mat_01 = o.Mat_01;
            Mat_01_qu = o.Mat_01_qu;
            Mat_02 = o.Mat_02;
            Mat_02_qu = o.Mat_02_qu;
            Mat_03 = o.Mat_03;
            Mat_03_qu = o.Mat_03_qu;
            Time_Gating = o.Time_Gating;
            Smoney_limit = o.Smoney_limit;
            Timetofull = o.Timetofull;
            // A property added to this class must also be assigned here, or every copy keeps that
            // property's default value.
            default_deco = o.default_deco;
        }

        /// <summary>
        /// Every property in this file has this shape: a getter that returns the field with no
        /// check, and a setter guarded by the matching DAO's blocked flag.
        /// </summary>
        public int id
        {
            get
            {
                return this._id;
            }

            set
            {
                   // blocked is read through the DAO type name on each set and is not stored per
                   // instance. Once it is true, every Cdeco_items object, old or new, rejects
                   // writes at the same moment.
                   if (Cdeco_itemsDAO.blocked){
                         // Thrown before the assignment, so a rejected set leaves the old value in
                         // place. ParamName is estatica for every property, so the stack trace,
                         // not the exception, shows which property was written.
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                // Any int is accepted, including 0 and negatives. This class does no range or
                // uniqueness check on id, so it does nothing to stop two rows from holding the
                // same id.
                this._id = value;
            }
        }

        /// <summary>
        /// Guarded the same way as id. Reading available works whether or not the flag is set.
        /// </summary>
        public int available
        {
            get
            {
                return this._available;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._available = value;
            }
        }

        /// <summary>
        /// Null and empty strings are stored as given, because the setter checks only the flag and
        /// never the value.
        /// </summary>
        public string name
        {
            get
            {
                return this._name;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._name = value;
            }
        }

        /// <summary>
        /// A public property whose own name begins with an underscore. Callers write obj._key,
        /// which looks like a private field, yet it is guarded like every other property.
        /// </summary>
        public string _key
        {
            get
            {
                return this.__key;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this.__key = value;
            }
        }

        /// <summary>
        /// A string, so after default construction it is null until set while the flag is false.
        /// </summary>
        public string deco_family
        {
            get
            {
                return this._deco_family;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._deco_family = value;
            }
        }

        public int level_family
        {
            get
            {
                return this._level_family;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._level_family = value;
            }
        }

        public int money
        {
            get
            {
                return this._money;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._money = value;
            }
        }

        public int hmoney
        {
            get
            {
                return this._hmoney;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hmoney = value;
            }
        }

        public int hmoneyunlock
        {
            get
            {
                return this._hmoneyunlock;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hmoneyunlock = value;
            }
        }

        public int requires
        {
            get
            {
                return this._requires;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._requires = value;
            }
        }

        public int level
        {
            get
            {
                return this._level;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._level = value;
            }
        }

        public int plusxp
        {
            get
            {
                return this._plusxp;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._plusxp = value;
            }
        }

        /// <summary>
        /// An int here, whereas Cdress_items.color is a string, so a value cannot move between the
        /// two types without a conversion.
        /// </summary>
        public int color
        {
            get
            {
                return this._color;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._color = value;
            }
        }

        public string room_type
        {
            get
            {
                return this._room_type;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._room_type = value;
            }
        }

        public int need
        {
            get
            {
                return this._need;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._need = value;
            }
        }

        public int Mat_01
        {
            get
            {
                return this._Mat_01;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Mat_01 = value;
            }
        }

        public int Mat_01_qu
        {
            get
            {
                return this._Mat_01_qu;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Mat_01_qu = value;
            }
        }

        public int Mat_02
        {
            get
            {
                return this._Mat_02;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Mat_02 = value;
            }
        }

        public int Mat_02_qu
        {
            get
            {
                return this._Mat_02_qu;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Mat_02_qu = value;
            }
        }

        public int Mat_03
        {
            get
            {
                return this._Mat_03;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Mat_03 = value;
            }
        }

        public int Mat_03_qu
        {
            get
            {
                return this._Mat_03_qu;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Mat_03_qu = value;
            }
        }

        /// <summary>
        /// Typed long, unlike its neighbours. Assigning it from an int widens implicitly, but
        /// reading it into an int needs an explicit cast that can overflow.
        /// </summary>
        public long Time_Gating
        {
            get
            {
                return this._Time_Gating;
            }

            set
            {
                   // Same flag check as every other setter of this type; the long type changes
                   // nothing about when a write is refused.
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Time_Gating = value;
            }
        }

        public int Smoney_limit
        {
            get
            {
                return this._Smoney_limit;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Smoney_limit = value;
            }
        }

        public int Timetofull
        {
            get
            {
                return this._Timetofull;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._Timetofull = value;
            }
        }

        /// <summary>
        /// Last guarded property of this type. Like the rest, it keeps its current value when the
        /// flag causes a throw.
        /// </summary>
        public int default_deco
        {
            get
            {
                return this._default_deco;
            }

            set
            {
                   if (Cdeco_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._default_deco = value;
            }
        }
    }
    //Tabla estatica
    public class Cdress_items
    {
        /// <summary>
        /// Backing fields for a dress item row: ten ints and seven strings. Each changes only
        /// through a setter that checks Cdress_itemsDAO.blocked, not the deco flag, so the two
        /// types can be locked separately.
        /// </summary>
        private int _id;
        private int _available;
        private string _name;
        /// <summary>
        /// Double underscore for the same reason as in Cdeco_items: the property itself is named
        /// _key.
        /// </summary>
        private string __key;
        private string _dress_family;
        private int _money;
        private int _hmoney;
        private int _addinfluence;
        /// <summary>
        /// Stored as a string in this type, not as an int as in Cdeco_items.
        /// </summary>
        private string _color;
        private int _level;
        private int _rank;
        private int _card;
        private int _sex;
        private string _stage;
        private string _complexion;
        private string _description;
        private int _id_youtuber_default;
        
        /// <summary>
        /// Leaves the ints at 0 and all seven strings null. No setter runs, so it works whatever
        /// Cdress_itemsDAO.blocked holds.
        /// </summary>
        public Cdress_items()
        {
            // default values
        }

        /// <summary>
        /// Copies o through the guarded setters. It throws ArgumentException on the id line
        /// whenever Cdress_itemsDAO.blocked is true, and NullReferenceException when o is null. The
        /// copy shares the same string instances as o for name, _key, dress_family, color, stage,
        /// complexion and description.
        /// </summary>
        public Cdress_items(Cdress_items o)
        {
            id = o.id;
            available = o.available;
            name = o.name;
            _key = o._key;
            dress_family = o.dress_family;
            money = o.money;
            hmoney = o.hmoney;
            addinfluence = o.addinfluence;
            color = o.color;
            level = o.level;
            rank = o.rank;
            card = o.card;
            sex = o.sex;
            stage = o.stage;
            complexion = o.complexion;
            description = o.description;
            id_youtuber_default = o.id_youtuber_default;
        }

        public int id
        {
            get
            {
                return this._id;
            }

            set
            {
                   // Checks only Cdress_itemsDAO.blocked. A true Cdeco_itemsDAO.blocked has no
                   // effect on this type.
                   if (Cdress_itemsDAO.blocked){
                         // Fires before the store, so the previous id stays.
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._id = value;
            }
        }

        public int available
        {
            get
            {
                return this._available;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._available = value;
            }
        }

        public string name
        {
            get
            {
                return this._name;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._name = value;
            }
        }

        public string _key
        {
            get
            {
                return this.__key;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this.__key = value;
            }
        }

        public string dress_family
        {
            get
            {
                return this._dress_family;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._dress_family = value;
            }
        }

        public int money
        {
            get
            {
                return this._money;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._money = value;
            }
        }

        public int hmoney
        {
            get
            {
                return this._hmoney;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hmoney = value;
            }
        }

        public int addinfluence
        {
            get
            {
                return this._addinfluence;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._addinfluence = value;
            }
        }

        public string color
        {
            get
            {
                return this._color;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._color = value;
            }
        }

        public int level
        {
            get
            {
                return this._level;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._level = value;
            }
        }

        public int rank
        {
            get
            {
                return this._rank;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._rank = value;
            }
        }

        public int card
        {
            get
            {
                return this._card;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._card = value;
            }
        }

        public int sex
        {
            get
            {
                return this._sex;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._sex = value;
            }
        }

        public string stage
        {
            get
            {
                return this._stage;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._stage = value;
            }
        }

        public string complexion
        {
            get
            {
                return this._complexion;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._complexion = value;
            }
        }

        /// <summary>
        /// Any string, null included, is stored as it is. Only the flag can refuse the write.
        /// </summary>
        public string description
        {
            get
            {
                return this._description;
            }

            set
            {
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._description = value;
            }
        }

        public int id_youtuber_default
        {
            get
            {
                return this._id_youtuber_default;
            }

            set
            {
                   // Last guarded setter of the dress type. It refuses the write under the same
                   // flag as the other sixteen properties.
                   if (Cdress_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._id_youtuber_default = value;
            }
        }
    }
    //Tabla estatica
    public class Cfood_items
    {
        /// <summary>
        /// Twelve backing fields for a food item row: ten ints and two strings, __key and shop.
        /// This type has no name field, unlike the deco and dress rows.
        /// </summary>
        private int _id;
        private int _available;
        private string __key;
        /// <summary>
        /// Five mod fields held as plain ints. No bounds are applied, so negative or large values
        /// are stored and copied unchanged.
        /// </summary>
        private int _modHappines;
        private int _modHungrer;
        private int _modHygiene;
        private int _modBladder;
        private int _modFatigue;
        private int _money;
        private int _hmoney;
        private int _minlevel;
        private string _shop;
        
        /// <summary>
        /// Produces a row of zeros with _key and shop null, and never reads Cfood_itemsDAO.blocked.
        /// </summary>
        public Cfood_items()
        {
            // default values
        }

        /// <summary>
        /// Twelve guarded assignments in declaration order. The first one, id, throws if
        /// Cfood_itemsDAO.blocked is true, so a failed copy never hands back a half-filled object.
        /// </summary>
        public Cfood_items(Cfood_items o)
        {
            id = o.id;
            available = o.available;
            _key = o._key;
            modHappines = o.modHappines;
            modHungrer = o.modHungrer;
            modHygiene = o.modHygiene;
            modBladder = o.modBladder;
            modFatigue = o.modFatigue;
            money = o.money;
            hmoney = o.hmoney;
            minlevel = o.minlevel;
            shop = o.shop;
        }

        public int id
        {
            get
            {
                return this._id;
            }

            set
            {
                   // Reads Cfood_itemsDAO.blocked on every write; the same check repeats in each
                   // setter below.
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._id = value;
            }
        }

        public int available
        {
            get
            {
                return this._available;
            }

            set
            {
                   // A rejected write leaves available at its earlier value, because the throw
                   // comes first.
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._available = value;
            }
        }

        public string _key
        {
            get
            {
                return this.__key;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this.__key = value;
            }
        }

        public int modHappines
        {
            get
            {
                return this._modHappines;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._modHappines = value;
            }
        }

        public int modHungrer
        {
            get
            {
                return this._modHungrer;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._modHungrer = value;
            }
        }

        public int modHygiene
        {
            get
            {
                return this._modHygiene;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._modHygiene = value;
            }
        }

        public int modBladder
        {
            get
            {
                return this._modBladder;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._modBladder = value;
            }
        }

        public int modFatigue
        {
            get
            {
                return this._modFatigue;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._modFatigue = value;
            }
        }

        public int money
        {
            get
            {
                return this._money;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._money = value;
            }
        }

        public int hmoney
        {
            get
            {
                return this._hmoney;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hmoney = value;
            }
        }

        public int minlevel
        {
            get
            {
                return this._minlevel;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._minlevel = value;
            }
        }

        /// <summary>
        /// A string, so it is null after default construction. Code reading it must handle that
        /// case.
        /// </summary>
        public string shop
        {
            get
            {
                return this._shop;
            }

            set
            {
                   if (Cfood_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._shop = value;
            }
        }
    }
    //Tabla estatica
    public class Cfriends_rewards
    {
        /// <summary>
        /// Twenty int fields: id, level, then soft, hard and food values numbered 1 to 3, each with
        /// a matching _rate field declared further down. All are guarded by
        /// Cfriends_rewardsDAO.blocked.
        /// </summary>
        private int _id;
        private int _level;
        private int _soft_1;
        private int _soft_2;
        private int _soft_3;
        private int _hard_1;
        private int _hard_2;
        private int _hard_3;
        private int _food_1;
        private int _food_2;
        private int _food_3;
        /// <summary>
        /// Each _rate field pairs by name with a value field above it, such as soft_2_rate with
        /// soft_2. The class itself does not link them, sum them or check any range.
        /// </summary>
        private int _soft_1_rate;
        private int _soft_2_rate;
        private int _soft_3_rate;
        private int _hard_1_rate;
        private int _hard_2_rate;
        private int _hard_3_rate;
        private int _food_1_rate;
        private int _food_2_rate;
        private int _food_3_rate;
        
        /// <summary>
        /// All twenty ints start at 0. The flag is not read, so construction never throws.
        /// </summary>
        public Cfriends_rewards()
        {
            // default values
        }

        /// <summary>
        /// Copies all twenty ints through the guarded setters. Since there are no strings here, the
        /// finished copy shares nothing with o.
        /// </summary>
        public Cfriends_rewards(Cfriends_rewards o)
        {
            id = o.id;
            level = o.level;
            soft_1 = o.soft_1;
            soft_2 = o.soft_2;
            soft_3 = o.soft_3;
            hard_1 = o.hard_1;
            hard_2 = o.hard_2;
            hard_3 = o.hard_3;
            food_1 = o.food_1;
            food_2 = o.food_2;
            food_3 = o.food_3;
            soft_1_rate = o.soft_1_rate;
            soft_2_rate = o.soft_2_rate;
            soft_3_rate = o.soft_3_rate;
            hard_1_rate = o.hard_1_rate;
            hard_2_rate = o.hard_2_rate;
            hard_3_rate = o.hard_3_rate;
            food_1_rate = o.food_1_rate;
            food_2_rate = o.food_2_rate;
            food_3_rate = o.food_3_rate;
        }

        public int id
        {
            get
            {
                return this._id;
            }

            set
            {
                   // Checks Cfriends_rewardsDAO.blocked only. The other tables' flags do not
                   // affect this type.
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._id = value;
            }
        }

        public int level
        {
            get
            {
                return this._level;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._level = value;
            }
        }

        public int soft_1
        {
            get
            {
                return this._soft_1;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._soft_1 = value;
            }
        }

        public int soft_2
        {
            get
            {
                return this._soft_2;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._soft_2 = value;
            }
        }

        public int soft_3
        {
            get
            {
                return this._soft_3;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._soft_3 = value;
            }
        }

        public int hard_1
        {
            get
            {
                return this._hard_1;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hard_1 = value;
            }
        }

        public int hard_2
        {
            get
            {
                return this._hard_2;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hard_2 = value;
            }
        }

        public int hard_3
        {
            get
            {
                return this._hard_3;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hard_3 = value;
            }
        }

        public int food_1
        {
            get
            {
                return this._food_1;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._food_1 = value;
            }
        }

        public int food_2
        {
            get
            {
                return this._food_2;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._food_2 = value;
            }
        }

        public int food_3
        {
            get
            {
                return this._food_3;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._food_3 = value;
            }
        }

        /// <summary>
        /// Stored unchanged, so a value of 0 or one above 100 is accepted; the setter checks only
        /// the flag.
        /// </summary>
        public int soft_1_rate
        {
            get
            {
                return this._soft_1_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._soft_1_rate = value;
            }
        }

        public int soft_2_rate
        {
            get
            {
                return this._soft_2_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._soft_2_rate = value;
            }
        }

        public int soft_3_rate
        {
            get
            {
                return this._soft_3_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._soft_3_rate = value;
            }
        }

        public int hard_1_rate
        {
            get
            {
                return this._hard_1_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hard_1_rate = value;
            }
        }

        public int hard_2_rate
        {
            get
            {
                return this._hard_2_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hard_2_rate = value;
            }
        }

        public int hard_3_rate
        {
            get
            {
                return this._hard_3_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hard_3_rate = value;
            }
        }

        public int food_1_rate
        {
            get
            {
                return this._food_1_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._food_1_rate = value;
            }
        }

        public int food_2_rate
        {
            get
            {
                return this._food_2_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._food_2_rate = value;
            }
        }

        public int food_3_rate
        {
            get
            {
                return this._food_3_rate;
            }

            set
            {
                   if (Cfriends_rewardsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                // Last field copied and last guarded here. Its setter behaves like the other
                // nineteen.
                this._food_3_rate = value;
            }
        }
    }
    //Tabla estatica
    public class Cgame_balance
    {
        /// <summary>
        /// Three fields. id is a string here, unlike the int id of the other six row types, so this
        /// table's rows are identified by text.
        /// </summary>
        private string _id;
        /// <summary>
        /// Backs a public property named value, which meets the setter keyword value in the
        /// accessors below.
        /// </summary>
        private int _value;
        private string _description;
        
        /// <summary>
        /// Leaves id and description null and value 0, whatever Cgame_balanceDAO.blocked holds.
        /// </summary>
        public Cgame_balance()
        {
            // default values
        }

        /// <summary>
        /// Copies through the guarded setters, so it throws ArgumentException while
        /// Cgame_balanceDAO.blocked is true and NullReferenceException when o is null.
        /// </summary>
        public Cgame_balance(Cgame_balance o)
        {
            id = o.id;
            // Outside an accessor, value names the property, so this line calls the value setter
            // with o.value, and the flag check applies to it like any other.
            value = o.value;
            description = o.description;
        }

        public string id
        {
            get
            {
                return this._id;
            }

            set
            {
                   if (Cgame_balanceDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                // Inside this setter, value is the implicit string parameter, not the int property
                // named value, which is why storing it in a string field compiles.
                this._id = value;
            }
        }

        public int value
        {
            get
            {
                return this._value;
            }

            set
            {
                   if (Cgame_balanceDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                // Here value again means the incoming int argument. Reaching the property itself
                // from inside its own setter would need this.value.
                this._value = value;
            }
        }

        public string description
        {
            get
            {
                return this._description;
            }

            set
            {
                   // Guarded like id and value, so all three fields of a balance row freeze
                   // together when the flag is true.
                   if (Cgame_balanceDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._description = value;
            }
        }
    }
    //Tabla estatica
    public class Cgrind_points_items
    {
        /// <summary>
        /// Eleven fields: one long for time_between_activations and ten ints, all locked by
        /// Cgrind_points_itemsDAO.blocked.
        /// </summary>
        private int _id;
        /// <summary>
        /// Typed long, so assignments and copies keep values beyond int range, such as 3000000000.
        /// </summary>
        private long _time_between_activations;
        /// <summary>
        /// Three _average and _desviacion pairs, for soft, hard and mat, plus three mat_rate
        /// values. The class only stores them and does no arithmetic with them.
        /// </summary>
        private int _soft_average;
        private int _soft_desviacion;
        private int _hard_average;
        private int _hard_desviacion;
        private int _mat_average;
        private int _mat_desviacion;
        private int _mat1_rate;
        private int _mat2_rate;
        private int _mat3_rate;
        
        /// <summary>
        /// Leaves all eleven values at 0 and does not read the flag.
        /// </summary>
        public Cgrind_points_items()
        {
            // default values
        }

        /// <summary>
        /// Eleven guarded assignments. A true Cgrind_points_itemsDAO.blocked stops the copy at the
        /// first one, id.
        /// </summary>
        public Cgrind_points_items(Cgrind_points_items o)
        {
            id = o.id;
            time_between_activations = o.time_between_activations;
            soft_average = o.soft_average;
            soft_desviacion = o.soft_desviacion;
            hard_average = o.hard_average;
            hard_desviacion = o.hard_desviacion;
            mat_average = o.mat_average;
            mat_desviacion = o.mat_desviacion;
            mat1_rate = o.mat1_rate;
            mat2_rate = o.mat2_rate;
            mat3_rate = o.mat3_rate;
        }

        public int id
        {
            get
            {
                return this._id;
            }

            set
            {
                   // Same check repeated in each setter of this type.
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._id = value;
            }
        }

        public long time_between_activations
        {
            get
            {
                return this._time_between_activations;
            }

            set
            {
                   // Accepts any long once the flag is false, including 0 or a negative, because
                   // nothing here enforces a minimum.
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._time_between_activations = value;
            }
        }

        public int soft_average
        {
            get
            {
                return this._soft_average;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._soft_average = value;
            }
        }

        public int soft_desviacion
        {
            get
            {
                return this._soft_desviacion;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._soft_desviacion = value;
            }
        }

        public int hard_average
        {
            get
            {
                return this._hard_average;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hard_average = value;
            }
        }

        public int hard_desviacion
        {
            get
            {
                return this._hard_desviacion;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._hard_desviacion = value;
            }
        }

        public int mat_average
        {
            get
            {
                return this._mat_average;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._mat_average = value;
            }
        }

        public int mat_desviacion
        {
            get
            {
                return this._mat_desviacion;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._mat_desviacion = value;
            }
        }

        public int mat1_rate
        {
            get
            {
                return this._mat1_rate;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._mat1_rate = value;
            }
        }

        public int mat2_rate
        {
            get
            {
                return this._mat2_rate;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._mat2_rate = value;
            }
        }

        public int mat3_rate
        {
            get
            {
                return this._mat3_rate;
            }

            set
            {
                   if (Cgrind_points_itemsDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._mat3_rate = value;
            }
        }
    }
    //Tabla estatica
    public class Chouse_progress
    {
        /// <summary>
        /// Six fields: id, level, tubis and hcoin as ints, and name and _key as strings, locked by
        /// Chouse_progressDAO.blocked.
        /// </summary>
        private int _id;
        private string _name;
        /// <summary>
        /// Double underscore because the property is named _key.
        /// </summary>
        private string __key;
        private int _tubis;
        private int _level;
        private int _hcoin;
        
        /// <summary>
        /// Leaves the ints at 0 and name and _key null; construction ignores the flag.
        /// </summary>
        public Chouse_progress()
        {
            // default values
        }

        /// <summary>
        /// Six guarded assignments. With the flag true, the id assignment throws and nothing is
        /// copied. After a successful copy, name and _key refer to the same strings as o.
        /// </summary>
        public Chouse_progress(Chouse_progress o)
        {
            id = o.id;
            name = o.name;
            _key = o._key;
            tubis = o.tubis;
            level = o.level;
            hcoin = o.hcoin;
        }

        public int id
        {
            get
            {
                return this._id;
            }

            set
            {
                   // Reads Chouse_progressDAO.blocked each time, so raising it freezes all
                   // existing rows of this type at once.
                   if (Chouse_progressDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._id = value;
            }
        }

        public string name
        {
            get
            {
                return this._name;
            }

            set
            {
                   if (Chouse_progressDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._name = value;
            }
        }

        public string _key
        {
            get
            {
                return this.__key;
            }

            set
            {
                   if (Chouse_progressDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this.__key = value;
            }
        }

        public int tubis
        {
            get
            {
                return this._tubis;
            }

            set
            {
                   if (Chouse_progressDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._tubis = value;
            }
        }

        public int level
        {
            get
            {
                return this._level;
            }

            set
            {
                   if (Chouse_progressDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                this._level = value;
            }
        }

        public int hcoin
        {
            get
            {
                return this._hcoin;
            }

            set
            {
                   if (Chouse_progressDAO.blocked){
                         throw new System.ArgumentException("no puedes cambiar el valor de una tabla estatica", "estatica");
                   }
                // Runs only when the flag is false. When the throw above fires, hcoin keeps its
                // earlier value.
                this._hcoin = value;
            }
        }
    }
}
