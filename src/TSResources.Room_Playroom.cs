/*
 * Declares fixed, ordered catalogs of asset entries, each entry pairing a short name with a path.
 * The catalogs sit in nested classes of TSResources, and each is held as a read-only list of
 * IResource. Typed static properties fetch entries by their position in the list and cast them, so
 * a property's index and its array slot must always agree. Room_Playroom also offers a cached flat
 * copy of its list, type-filtered views and bulk unloading, all passed through TypeSafeUtil over
 * that same list. Character_Egg fills its list in a static constructor, while Room_Bedroom
 * declares its list and 19 position-bound sprite accessors.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;
public sealed partial class TSResources
{
    public sealed partial class Characters
    {
        public sealed partial class Character_Egg
        {
            /// <summary>
            /// The runtime calls this static constructor once, before the first use of any static
            /// member of Character_Egg, so the list is in place before anything reads it. The list
            /// holds 13 entries: 12 Sprite resources plus one PrefabResource, "Egg_Break", at
            /// position 9. Any code that casts entries by position has to respect that mixed
            /// layout.
            /// </summary>
            static Character_Egg()
            {
                // Wrapping the array in ReadOnlyCollection makes Add, Remove and indexer writes
                // through the IList interface throw NotSupportedException. The entry order
                // therefore stays exactly as written here for as long as the class is loaded.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new Resource<Sprite>("huevo_sprite0004", "Characters/Character_Egg/huevo_sprite0004"),
                    new Resource<Sprite>("huevo_break", "Characters/Character_Egg/huevo_break"),
                    new Resource<Sprite>("huevo_sprite0006", "Characters/Character_Egg/huevo_sprite0006"),
                    new Resource<Sprite>("huevo_sprite0005", "Characters/Character_Egg/huevo_sprite0005"),
                    new Resource<Sprite>("huevo_sprite0008", "Characters/Character_Egg/huevo_sprite0008"),
                    new Resource<Sprite>("huevo_sprite0001", "Characters/Character_Egg/huevo_sprite0001"),
                    new Resource<Sprite>("sprite_egg", "Characters/Character_Egg/sprite_egg"),
                    new Resource<Sprite>("huevo_sprite0007", "Characters/Character_Egg/huevo_sprite0007"),
                    new Resource<Sprite>("huevo_sprite0010", "Characters/Character_Egg/huevo_sprite0010"),
                    new PrefabResource("Egg_Break", "Characters/Character_Egg/Egg_Break"),
                    new Resource<Sprite>("huevo_sprite0009", "Characters/Character_Egg/huevo_sprite0009"),
                    new Resource<Sprite>("huevo_sprite0002", "Characters/Character_Egg/huevo_sprite0002"),
                    new Resource<Sprite>("huevo_sprite0003", "Characters/Character_Egg/huevo_sprite0003")
                });
            }
        }
    }

    public sealed class Room_Playroom
    {
        /// <summary>
        /// Holds 67 Sprite entries, at positions 0 through 66, and is built by the static field
        /// initializer on first use of the class. The array order is the contract for the
        /// properties below. For example, "playroom_table_06" is the last entry, at index 66, and
        /// the property of that name reads index 66. Reordering, inserting or removing an entry
        /// without renumbering every property after it makes those properties return the wrong
        /// sprite. An entry that is not a Resource&lt;Sprite&gt; makes its property's cast throw
        /// InvalidCastException.
        /// </summary>
        static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
        {
            new Resource<Sprite>("playroom_furniture_06", "Room_Playroom/playroom_furniture_06"),
            new Resource<Sprite>("playroom_chest_01", "Room_Playroom/playroom_chest_01"),
            new Resource<Sprite>("playroom_table_03", "Room_Playroom/playroom_table_03"),
            new Resource<Sprite>("playroom_floor_03_prev", "Room_Playroom/playroom_floor_03_prev"),
            new Resource<Sprite>("playroom_table_07", "Room_Playroom/playroom_table_07"),
            new Resource<Sprite>("playroom_table_02", "Room_Playroom/playroom_table_02"),
            new Resource<Sprite>("playroom_wall_02_prev", "Room_Playroom/playroom_wall_02_prev"),
            new Resource<Sprite>("playroom_furniture_08", "Room_Playroom/playroom_furniture_08"),
            new Resource<Sprite>("playroom_wall_06_prev", "Room_Playroom/playroom_wall_06_prev"),
            new Resource<Sprite>("playroom_floor_06", "Room_Playroom/playroom_floor_06"),
            new Resource<Sprite>("playroom_floor_04", "Room_Playroom/playroom_floor_04"),
            new Resource<Sprite>("playroom_floor_03", "Room_Playroom/playroom_floor_03"),
            new Resource<Sprite>("playroom_floor_01", "Room_Playroom/playroom_floor_01"),
            new Resource<Sprite>("playroom_decks_01", "Room_Playroom/playroom_decks_01"),
            new Resource<Sprite>("playroom_table_01", "Room_Playroom/playroom_table_01"),
            new Resource<Sprite>("playroom_wall_07_prev", "Room_Playroom/playroom_wall_07_prev"),
            new Resource<Sprite>("playroom_furniture_07", "Room_Playroom/playroom_furniture_07"),
            new Resource<Sprite>("playroom_poster_08", "Room_Playroom/playroom_poster_08"),
            new Resource<Sprite>("playroom_wall_09", "Room_Playroom/playroom_wall_09"),
            new Resource<Sprite>("playroom_decks_03", "Room_Playroom/playroom_decks_03"),
            new Resource<Sprite>("playroom_floor_04_prev", "Room_Playroom/playroom_floor_04_prev"),
            new Resource<Sprite>("playroom_album_01", "Room_Playroom/playroom_album_01"),
            new Resource<Sprite>("playroom_decks_02", "Room_Playroom/playroom_decks_02"),
            new Resource<Sprite>("playroom_poster_06", "Room_Playroom/playroom_poster_06"),
            new Resource<Sprite>("playroom_wall_09_prev", "Room_Playroom/playroom_wall_09_prev"),
            new Resource<Sprite>("playroom_furniture_02", "Room_Playroom/playroom_furniture_02"),
            new Resource<Sprite>("playroom_wall_02", "Room_Playroom/playroom_wall_02"),
            new Resource<Sprite>("playroom_wall_03_prev", "Room_Playroom/playroom_wall_03_prev"),
            new Resource<Sprite>("playroom_poster_04", "Room_Playroom/playroom_poster_04"),
            new Resource<Sprite>("playroom_wall_04_prev", "Room_Playroom/playroom_wall_04_prev"),
            new Resource<Sprite>("playroom_floor_02", "Room_Playroom/playroom_floor_02"),
            new Resource<Sprite>("playroom_floor_06_prev", "Room_Playroom/playroom_floor_06_prev"),
            new Resource<Sprite>("playroom_poster_07", "Room_Playroom/playroom_poster_07"),
            new Resource<Sprite>("playroom_decks_05", "Room_Playroom/playroom_decks_05"),
            new Resource<Sprite>("playroom_table_05", "Room_Playroom/playroom_table_05"),
            new Resource<Sprite>("playroom_wall_06", "Room_Playroom/playroom_wall_06"),
            new Resource<Sprite>("playroom_poster_03", "Room_Playroom/playroom_poster_03"),
            new Resource<Sprite>("playroom_floor_05_prev", "Room_Playroom/playroom_floor_05_prev"),
            new Resource<Sprite>("playroom_wall_08_prev", "Room_Playroom/playroom_wall_08_prev"),
            new Resource<Sprite>("playroom_table_04", "Room_Playroom/playroom_table_04"),
            new Resource<Sprite>("playroom_wall_01_prev", "Room_Playroom/playroom_wall_01_prev"),
            new Resource<Sprite>("playroom_decks_07", "Room_Playroom/playroom_decks_07"),
            new Resource<Sprite>("playroom_furniture_01", "Room_Playroom/playroom_furniture_01"),
            new Resource<Sprite>("playroom_floor_07_prev", "Room_Playroom/playroom_floor_07_prev"),
            new Resource<Sprite>("playroom_furniture_03", "Room_Playroom/playroom_furniture_03"),
            new Resource<Sprite>("playroom_wall_01", "Room_Playroom/playroom_wall_01"),
            new Resource<Sprite>("playroom_floor_05", "Room_Playroom/playroom_floor_05"),
            new Resource<Sprite>("playroom_poster_02", "Room_Playroom/playroom_poster_02"),
            new Resource<Sprite>("playroom_wall_05_prev", "Room_Playroom/playroom_wall_05_prev"),
            new Resource<Sprite>("playroom_decks_06", "Room_Playroom/playroom_decks_06"),
            new Resource<Sprite>("playroom_decks_04", "Room_Playroom/playroom_decks_04"),
            new Resource<Sprite>("playroom_wall_04", "Room_Playroom/playroom_wall_04"),
            new Resource<Sprite>("playroom_chest_02", "Room_Playroom/playroom_chest_02"),
            new Resource<Sprite>("playroom_wall_08", "Room_Playroom/playroom_wall_08"),
            new Resource<Sprite>("playroom_wall_03", "Room_Playroom/playroom_wall_03"),
            new Resource<Sprite>("playroom_floor_07", "Room_Playroom/playroom_floor_07"),
            new Resource<Sprite>("playroom_wall_05", "Room_Playroom/playroom_wall_05"),
            new Resource<Sprite>("playroom_furniture_05", "Room_Playroom/playroom_furniture_05"),
            new Resource<Sprite>("playroom_poster_05", "Room_Playroom/playroom_poster_05"),
            new Resource<Sprite>("playroom_furniture_04", "Room_Playroom/playroom_furniture_04"),
            new Resource<Sprite>("playroom_floor_01_prev", "Room_Playroom/playroom_floor_01_prev"),
            new Resource<Sprite>("playroom_decks_08", "Room_Playroom/playroom_decks_08"),
            new Resource<Sprite>("playroom_table_08", "Room_Playroom/playroom_table_08"),
            new Resource<Sprite>("playroom_wall_07", "Room_Playroom/playroom_wall_07"),
            new Resource<Sprite>("playroom_poster_01", "Room_Playroom/playroom_poster_01"),
            new Resource<Sprite>("playroom_floor_02_prev", "Room_Playroom/playroom_floor_02_prev"),
            new Resource<Sprite>("playroom_table_06", "Room_Playroom/playroom_table_06")
        });

        /// <summary>
        /// The private constructor stops any code outside the class from creating instances, so the
        /// class is used only through its static members.
        /// </summary>
        private Room_Playroom() {}

        /// <summary>
        /// Each property reads its entry by a fixed index and casts it on every access. It never
        /// caches the result, so it always returns the same object that GetContents exposes at that
        /// position.
        /// </summary>
        public static Resource<Sprite> playroom_furniture_06 => (Resource<Sprite>) __ts_internal_resources[0];
        public static Resource<Sprite> playroom_chest_01 => (Resource<Sprite>) __ts_internal_resources[1];
        public static Resource<Sprite> playroom_table_03 => (Resource<Sprite>) __ts_internal_resources[2];
        /// <summary>
        /// Names ending in "_prev" are separate entries with their own paths and indices. They are
        /// not derived from the entry of the same base name, and they must be renumbered like any
        /// other entry.
        /// </summary>
        public static Resource<Sprite> playroom_floor_03_prev => (Resource<Sprite>) __ts_internal_resources[3];
        public static Resource<Sprite> playroom_table_07 => (Resource<Sprite>) __ts_internal_resources[4];
        public static Resource<Sprite> playroom_table_02 => (Resource<Sprite>) __ts_internal_resources[5];
        public static Resource<Sprite> playroom_wall_02_prev => (Resource<Sprite>) __ts_internal_resources[6];
        public static Resource<Sprite> playroom_furniture_08 => (Resource<Sprite>) __ts_internal_resources[7];
        public static Resource<Sprite> playroom_wall_06_prev => (Resource<Sprite>) __ts_internal_resources[8];
        public static Resource<Sprite> playroom_floor_06 => (Resource<Sprite>) __ts_internal_resources[9];
        public static Resource<Sprite> playroom_floor_04 => (Resource<Sprite>) __ts_internal_resources[10];
        public static Resource<Sprite> playroom_floor_03 => (Resource<Sprite>) __ts_internal_resources[11];
        public static Resource<Sprite> playroom_floor_01 => (Resource<Sprite>) __ts_internal_resources[12];
        public static Resource<Sprite> playroom_decks_01 => (Resource<Sprite>) __ts_internal_resources[13];
        public static Resource<Sprite> playroom_table_01 => (Resource<Sprite>) __ts_internal_resources[14];
        public static Resource<Sprite> playroom_wall_07_prev => (Resource<Sprite>) __ts_internal_resources[15];
        public static Resource<Sprite> playroom_furniture_07 => (Resource<Sprite>) __ts_internal_resources[16];
        public static Resource<Sprite> playroom_poster_08 => (Resource<Sprite>) __ts_internal_resources[17];
        public static Resource<Sprite> playroom_wall_09 => (Resource<Sprite>) __ts_internal_resources[18];
        public static Resource<Sprite> playroom_decks_03 => (Resource<Sprite>) __ts_internal_resources[19];
        public static Resource<Sprite> playroom_floor_04_prev => (Resource<Sprite>) __ts_internal_resources[20];
        public static Resource<Sprite> playroom_album_01 => (Resource<Sprite>) __ts_internal_resources[21];
        public static Resource<Sprite> playroom_decks_02 => (Resource<Sprite>) __ts_internal_resources[22];
        public static Resource<Sprite> playroom_poster_06 => (Resource<Sprite>) __ts_internal_resources[23];
        public static Resource<Sprite> playroom_wall_09_prev => (Resource<Sprite>) __ts_internal_resources[24];
        public static Resource<Sprite> playroom_furniture_02 => (Resource<Sprite>) __ts_internal_resources[25];
        public static Resource<Sprite> playroom_wall_02 => (Resource<Sprite>) __ts_internal_resources[26];
        public static Resource<Sprite> playroom_wall_03_prev => (Resource<Sprite>) __ts_internal_resources[27];
        public static Resource<Sprite> playroom_poster_04 => (Resource<Sprite>) __ts_internal_resources[28];
        public static Resource<Sprite> playroom_wall_04_prev => (Resource<Sprite>) __ts_internal_resources[29];
        public static Resource<Sprite> playroom_floor_02 => (Resource<Sprite>) __ts_internal_resources[30];
        public static Resource<Sprite> playroom_floor_06_prev => (Resource<Sprite>) __ts_internal_resources[31];
        public static Resource<Sprite> playroom_poster_07 => (Resource<Sprite>) __ts_internal_resources[32];
        public static Resource<Sprite> playroom_decks_05 => (Resource<Sprite>) __ts_internal_resources[33];
        public static Resource<Sprite> playroom_table_05 => (Resource<Sprite>) __ts_internal_resources[34];
        public static Resource<Sprite> playroom_wall_06 => (Resource<Sprite>) __ts_internal_resources[35];
        public static Resource<Sprite> playroom_poster_03 => (Resource<Sprite>) __ts_internal_resources[36];
        public static Resource<Sprite> playroom_floor_05_prev => (Resource<Sprite>) __ts_internal_resources[37];
        public static Resource<Sprite> playroom_wall_08_prev => (Resource<Sprite>) __ts_internal_resources[38];
        public static Resource<Sprite> playroom_table_04 => (Resource<Sprite>) __ts_internal_resources[39];
        public static Resource<Sprite> playroom_wall_01_prev => (Resource<Sprite>) __ts_internal_resources[40];
        public static Resource<Sprite> playroom_decks_07 => (Resource<Sprite>) __ts_internal_resources[41];
        public static Resource<Sprite> playroom_furniture_01 => (Resource<Sprite>) __ts_internal_resources[42];
        public static Resource<Sprite> playroom_floor_07_prev => (Resource<Sprite>) __ts_internal_resources[43];
        public static Resource<Sprite> playroom_furniture_03 => (Resource<Sprite>) __ts_internal_resources[44];
        public static Resource<Sprite> playroom_wall_01 => (Resource<Sprite>) __ts_internal_resources[45];
        public static Resource<Sprite> playroom_floor_05 => (Resource<Sprite>) __ts_internal_resources[46];
        public static Resource<Sprite> playroom_poster_02 => (Resource<Sprite>) __ts_internal_resources[47];
        public static Resource<Sprite> playroom_wall_05_prev => (Resource<Sprite>) __ts_internal_resources[48];
        public static Resource<Sprite> playroom_decks_06 => (Resource<Sprite>) __ts_internal_resources[49];
        public static Resource<Sprite> playroom_decks_04 => (Resource<Sprite>) __ts_internal_resources[50];
        public static Resource<Sprite> playroom_wall_04 => (Resource<Sprite>) __ts_internal_resources[51];
        public static Resource<Sprite> playroom_chest_02 => (Resource<Sprite>) __ts_internal_resources[52];
        public static Resource<Sprite> playroom_wall_08 => (Resource<Sprite>) __ts_internal_resources[53];
        public static Resource<Sprite> playroom_wall_03 => (Resource<Sprite>) __ts_internal_resources[54];
        public static Resource<Sprite> playroom_floor_07 => (Resource<Sprite>) __ts_internal_resources[55];
        public static Resource<Sprite> playroom_wall_05 => (Resource<Sprite>) __ts_internal_resources[56];
        public static Resource<Sprite> playroom_furniture_05 => (Resource<Sprite>) __ts_internal_resources[57];
        public static Resource<Sprite> playroom_poster_05 => (Resource<Sprite>) __ts_internal_resources[58];
        public static Resource<Sprite> playroom_furniture_04 => (Resource<Sprite>) __ts_internal_resources[59];
        public static Resource<Sprite> playroom_floor_01_prev => (Resource<Sprite>) __ts_internal_resources[60];
        public static Resource<Sprite> playroom_decks_08 => (Resource<Sprite>) __ts_internal_resources[61];
        public static Resource<Sprite> playroom_table_08 => (Resource<Sprite>) __ts_internal_resources[62];
        public static Resource<Sprite> playroom_wall_07 => (Resource<Sprite>) __ts_internal_resources[63];
        public static Resource<Sprite> playroom_poster_01 => (Resource<Sprite>) __ts_internal_resources[64];
        public static Resource<Sprite> playroom_floor_02_prev => (Resource<Sprite>) __ts_internal_resources[65];
        /// <summary>
        /// This is the highest index in use. The list must keep at least 67 entries, or this
        /// property throws ArgumentOutOfRangeException.
        /// </summary>
        public static Resource<Sprite> playroom_table_06 => (Resource<Sprite>) __ts_internal_resources[66];

        /// <summary>
        /// Every call returns the same read-only list instance, not a copy, so callers can compare
        /// or cache it but cannot modify it.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// Stays null until the first GetContentsRecursive call, then keeps the built list for the
        /// rest of the class's lifetime.
        /// </summary>
        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Builds the recursive listing lazily and returns the cached list on every later call.
        /// Room_Playroom has no nested catalogs, so the result holds the same 67 entries in the
        /// same order as GetContents.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            // A non-null cache means the list was already built, so the method skips the copy and
            // returns the earlier list.
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            // The result is a new, writable List rather than the read-only list. Every caller
            // receives this one shared instance, so any change a caller makes shows up in all
            // later results.
            var list = new List<IResource>();
            var deepListingNamespace = GetContents();
            list.AddRange(deepListingNamespace);

            // The method stores the list before returning it, so the copy is made only once. If
            // the cache field were later set back to null, the next call would build a fresh copy.
            __ts_internal_recursiveLookupCache = list;
            return __ts_internal_recursiveLookupCache;
        }
        /// <summary>
        /// Object resolves to UnityEngine.Object here, because UnityEngine is imported and System
        /// is not. The flat list is handed to TypeSafeUtil.GetResourcesOfType, and its result comes
        /// back unchanged. For example, GetContents&lt;Sprite&gt;() passes all 67 entries for
        /// filtering.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(Room_Playroom.GetContents());
        }

        /// <summary>
        /// Works the same way as the generic GetContents but starts from the cached recursive list.
        /// Calling it also triggers the one-time build of that cache if the cache does not exist
        /// yet.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(Room_Playroom.GetContentsRecursive());
        }

        /// <summary>
        /// Passes the 67-entry read-only list to TypeSafeUtil.UnloadAll in a single call. It leaves
        /// the recursive cache untouched, so entries listed there are the same objects that were
        /// just unloaded.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(Room_Playroom.GetContents());
        }

        /// <summary>
        /// Unlike the other members, this is a private instance method. It runs
        /// TypeSafeUtil.UnloadAll over the cached recursive list and builds that cache first if it
        /// does not exist yet.
        /// </summary>
        void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(Room_Playroom.GetContentsRecursive());
        }
    }

    public sealed partial class Room_Bedroom
    {
        /// <summary>
        /// No value is assigned in this declaration, so the field starts as null. Every accessor
        /// below needs it set to a list of at least 19 entries, with a Resource&lt;Sprite&gt; at
        /// each index read. Until then, reading any accessor throws NullReferenceException.
        /// </summary>
        static IList<IResource> __ts_internal_resources;
        /// <summary>
        /// Declared for the same lazy-cache pattern that Room_Playroom uses. Nothing shown here
        /// reads or writes it.
        /// </summary>
        static IList<IResource> __ts_internal_recursiveLookupCache;

        /// <summary>
        /// As with Room_Playroom, the private constructor keeps outside code from creating
        /// instances of Room_Bedroom.
        /// </summary>
        private Room_Bedroom() { }

        /// <summary>
        /// The accessors cover indices 0 through 18 in order. The list assigned to the field must
        /// therefore match this order exactly, for example "window_night" at index 1 and
        /// "bedroom_toy_08" at index 18.
        /// </summary>
        public static Resource<Sprite> bedroom_alarm_02_night => (Resource<Sprite>) __ts_internal_resources[0];
        public static Resource<Sprite> window_night => (Resource<Sprite>) __ts_internal_resources[1];
        public static Resource<Sprite> bedroom_wall_06 => (Resource<Sprite>) __ts_internal_resources[2];
        public static Resource<Sprite> bedroom_toy_08_night => (Resource<Sprite>) __ts_internal_resources[3];
        public static Resource<Sprite> bedroom_toy_02 => (Resource<Sprite>) __ts_internal_resources[4];
        public static Resource<Sprite> bedroom_wall_01 => (Resource<Sprite>) __ts_internal_resources[5];
        public static Resource<Sprite> bedroom_wall_08_prev => (Resource<Sprite>) __ts_internal_resources[6];
        public static Resource<Sprite> bedroom_wall_09 => (Resource<Sprite>) __ts_internal_resources[7];
        public static Resource<Sprite> bedroom_alarm_01 => (Resource<Sprite>) __ts_internal_resources[8];
        public static Resource<Sprite> bedroom_toy_04_night => (Resource<Sprite>) __ts_internal_resources[9];
        public static Resource<Sprite> bedroom_alarm_06 => (Resource<Sprite>) __ts_internal_resources[10];
        public static Resource<Sprite> bedroom_toy_07 => (Resource<Sprite>) __ts_internal_resources[11];
        public static Resource<Sprite> bedroom_bed_05 => (Resource<Sprite>) __ts_internal_resources[12];
        public static Resource<Sprite> bedroom_alarm_05 => (Resource<Sprite>) __ts_internal_resources[13];
        public static Resource<Sprite> bedroom_wall_05 => (Resource<Sprite>) __ts_internal_resources[14];
        public static Resource<Sprite> bedroom_alarm_03 => (Resource<Sprite>) __ts_internal_resources[15];
        public static Resource<Sprite> bedroom_furniture_01 => (Resource<Sprite>) __ts_internal_resources[16];
        public static Resource<Sprite> bedroom_floor_01_prev => (Resource<Sprite>) __ts_internal_resources[17];
        /// <summary>
        /// This is the highest index read in this class. A list of only 18 entries would make this
        /// property throw ArgumentOutOfRangeException while the other properties keep working.
        /// </summary>
        public static Resource<Sprite> bedroom_toy_08 => (Resource<Sprite>) __ts_internal_resources[18];
    }
}
