/*
 * Gives typed, named access to assets stored under folders whose paths start "Cards/",
 * "FontMaterials/" and "Deco_Kitchen/", and to the Deco_Playroom entries, by wrapping each asset
 * as an IResource in a per-folder static list. A static constructor fills a folder's list once, in
 * a fixed order. Each named property reads one fixed position in that list and casts it to its
 * asset type, so the list order and the property indices must stay in step. GetContents hands back
 * that list, and GetContentsRecursive copies it once into a cached List. The typed GetContents
 * overloads and UnloadAll pass these lists to TypeSafeUtil for filtering or unloading.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using TypeSafe;

public sealed partial class TSResources 
{
    public sealed partial class Deco_Kitchen
    {
        /// <summary>
        /// The runtime runs this static constructor once, before any static member of Deco_Kitchen
        /// is first used, so the list is already filled whenever any static member of the class
        /// reads it.
        /// </summary>
        static Deco_Kitchen()
        {
            // Builds 33 prefab entries, each a name plus the folder "Deco_Kitchen" joined to that
            // name with a slash. The entries are not in name order; for example, beertap_04 is at
            // position 0 and beertap_01 at position 15. Any code that reads this list by index
            // must follow this array's order, not alphabetical order. Wrapping the array in a
            // ReadOnlyCollection makes Add, Remove and item assignment through the IList throw
            // NotSupportedException, so the positions cannot be changed after construction.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {new PrefabResource("Prop_kitchen_beertap_04", "Deco_Kitchen/Prop_kitchen_beertap_04"), new PrefabResource("Prop_kitchen_wall_07", "Deco_Kitchen/Prop_kitchen_wall_07"), new PrefabResource("Prop_kitchen_microwave_01", "Deco_Kitchen/Prop_kitchen_microwave_01"), new PrefabResource("Prop_kitchen_beertap_06", "Deco_Kitchen/Prop_kitchen_beertap_06"), new PrefabResource("Prop_kitchen_wall_02", "Deco_Kitchen/Prop_kitchen_wall_02"), new PrefabResource("Prop_kitchen_table_02", "Deco_Kitchen/Prop_kitchen_table_02"), new PrefabResource("Prop_kitchen_table_07", "Deco_Kitchen/Prop_kitchen_table_07"), new PrefabResource("Prop_kitchen_beertap_07", "Deco_Kitchen/Prop_kitchen_beertap_07"), new PrefabResource("Prop_kitchen_microwave_08", "Deco_Kitchen/Prop_kitchen_microwave_08"), new PrefabResource("Prop_kitchen_beertap_08", "Deco_Kitchen/Prop_kitchen_beertap_08"), new PrefabResource("Prop_kitchen_wall_06", "Deco_Kitchen/Prop_kitchen_wall_06"), new PrefabResource("Prop_kitchen_table_06", "Deco_Kitchen/Prop_kitchen_table_06"), new PrefabResource("Prop_kitchen_table_01", "Deco_Kitchen/Prop_kitchen_table_01"), new PrefabResource("Prop_kitchen_table_03", "Deco_Kitchen/Prop_kitchen_table_03"), new PrefabResource("Prop_kitchen_floor_01", "Deco_Kitchen/Prop_kitchen_floor_01"), new PrefabResource("Prop_kitchen_beertap_01", "Deco_Kitchen/Prop_kitchen_beertap_01"), new PrefabResource("Prop_kitchen_wall_09", "Deco_Kitchen/Prop_kitchen_wall_09"), new PrefabResource("Prop_kitchen_table_04", "Deco_Kitchen/Prop_kitchen_table_04"), new PrefabResource("Prop_kitchen_wall_03", "Deco_Kitchen/Prop_kitchen_wall_03"), new PrefabResource("Prop_kitchen_wall_04", "Deco_Kitchen/Prop_kitchen_wall_04"), new PrefabResource("Prop_kitchen_microwave_05", "Deco_Kitchen/Prop_kitchen_microwave_05"), new PrefabResource("Prop_kitchen_microwave_06", "Deco_Kitchen/Prop_kitchen_microwave_06"), new PrefabResource("Prop_kitchen_wall_05", "Deco_Kitchen/Prop_kitchen_wall_05"), new PrefabResource("Prop_kitchen_beertap_02", "Deco_Kitchen/Prop_kitchen_beertap_02"), new PrefabResource("Prop_kitchen_beertap_03", "Deco_Kitchen/Prop_kitchen_beertap_03"), new PrefabResource("Prop_kitchen_microwave_03", "Deco_Kitchen/Prop_kitchen_microwave_03"), new PrefabResource("Prop_kitchen_table_05", "Deco_Kitchen/Prop_kitchen_table_05"), new PrefabResource("Prop_kitchen_wall_01", "Deco_Kitchen/Prop_kitchen_wall_01"), new PrefabResource("Prop_kitchen_wall_08", "Deco_Kitchen/Prop_kitchen_wall_08"), new PrefabResource("Prop_kitchen_microwave_07", "Deco_Kitchen/Prop_kitchen_microwave_07"), new PrefabResource("Prop_kitchen_microwave_04", "Deco_Kitchen/Prop_kitchen_microwave_04"), new PrefabResource("Prop_kitchen_microwave_02", "Deco_Kitchen/Prop_kitchen_microwave_02"), new PrefabResource("Prop_kitchen_beertap_05", "Deco_Kitchen/Prop_kitchen_beertap_05") }) ;
        }
    }

    /// <summary>
    /// Holds the 50 sprite entries of the "Cards" folder. Every property below reads a fixed slot
    /// in __ts_internal_resources, and the static constructor at the end of the class fills that
    /// list.
    /// </summary>
    public sealed class Cards
    {
        /// <summary>
        /// Holds the direct contents of the folder. The static constructor sets it once to a
        /// read-only wrapper, and every property indexes into it. A property's index is the
        /// position of its entry in the constructor's array.
        /// </summary>
        private static IList<IResource> __ts_internal_resources;
        
        /// <summary>
        /// Stays null until the first call to GetContentsRecursive. From then on it holds the List
        /// that every later call returns.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        
        /// <summary>
        /// The private constructor stops other code from creating instances, so the class is used
        /// only through its static members.
        /// </summary>
        private Cards()
        {}
        
        /// <summary>
        /// Index 0 matches the first entry in the static constructor's array. If an entry is
        /// inserted or removed there, this index and every later one must shift to match. A
        /// mismatch returns the wrong sprite, or throws ArgumentOutOfRangeException past the end.
        /// </summary>
        public static Resource<Sprite> card_image_scumbag_steve
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[0];
            }
        }
        
        public static Resource<Sprite> card_image_techno_viking
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[1];
            }
        }
        
        public static Resource<Sprite> card_image_troll_face
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[2];
            }
        }
        
        public static Resource<Sprite> card_image_good_greg
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[3];
            }
        }
        
        public static Resource<Sprite> card_image_snoopy_cat
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[4];
            }
        }
        
        /// <summary>
        /// The cards_sprites entry is the sixth element of the array, so its index is 5. The cast
        /// succeeds only because that element was created as a Resource&lt;Sprite&gt;. A different
        /// element type at this slot would make the cast throw InvalidCastException.
        /// </summary>
        public static Resource<Sprite> cards_sprites
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[5];
            }
        }
        
        public static Resource<Sprite> card_image_grumpy
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[6];
            }
        }
        
        public static Resource<Sprite> card_image_nyan_cat
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[7];
            }
        }
        
        public static Resource<Sprite> card_image_tronguy
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[8];
            }
        }
        
        public static Resource<Sprite> card_image_fernanfloo
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[9];
            }
        }
        
        public static Resource<Sprite> card_image_success_kid
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[10];
            }
        }
        
        public static Resource<Sprite> card_image_rubius
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[11];
            }
        }
        
        public static Resource<Sprite> card_image_paula
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[12];
            }
        }
        
        public static Resource<Sprite> card_image_ice_bucket
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[13];
            }
        }
        
        public static Resource<Sprite> card_image_ratoborrachudo
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[14];
            }
        }
        
        public static Resource<Sprite> card_image_damiani
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[15];
            }
        }
        
        public static Resource<Sprite> card_image_malena
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[16];
            }
        }
        
        public static Resource<Sprite> card_image_colonel_meow
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[17];
            }
        }
        
        public static Resource<Sprite> card_image_byviruzz
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[18];
            }
        }
        
        public static Resource<Sprite> card_image_coco
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[19];
            }
        }
        
        public static Resource<Sprite> card_image_brksedu
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[20];
            }
        }
        
        public static Resource<Sprite> card_image_vegetta
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[21];
            }
        }
        
        public static Resource<Sprite> card_image_dinoviruzz
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[22];
            }
        }
        
        public static Resource<Sprite> card_image_goblin
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[23];
            }
        }
        
        public static Resource<Sprite> card_image_cara_anchoa
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[24];
            }
        }
        
        public static Resource<Sprite> card_image_omg
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[25];
            }
        }
        
        public static Resource<Sprite> card_image_dummy
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[26];
            }
        }
        
        public static Resource<Sprite> card_image_mick_rorty
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[27];
            }
        }
        
        public static Resource<Sprite> card_image_nino_raton
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[28];
            }
        }
        
        public static Resource<Sprite> card_image_annoying_orange
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[29];
            }
        }
        
        public static Resource<Sprite> card_image_shironeko
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[30];
            }
        }
        
        public static Resource<Sprite> card_image_charlie_unicorn
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[31];
            }
        }
        
        public static Resource<Sprite> card_image_crasher_squirrel
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[32];
            }
        }
        
        public static Resource<Sprite> card_image_ninja_spinner
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[33];
            }
        }
        
        public static Resource<Sprite> card_image_selfie_stick
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[34];
            }
        }
        
        public static Resource<Sprite> card_image_mannequin
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[35];
            }
        }
        
        public static Resource<Sprite> card_image_banana
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[36];
            }
        }
        
        public static Resource<Sprite> card_image_baby_suitting
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[37];
            }
        }
        
        public static Resource<Sprite> card_image_gatete
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[38];
            }
        }
        
        public static Resource<Sprite> card_image_galaxy_boom
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[39];
            }
        }
        
        public static Resource<Sprite> card_image_suelo_lava
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[40];
            }
        }
        
        public static Resource<Sprite> card_image_ermahgerd
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[41];
            }
        }
        
        public static Resource<Sprite> card_image_chuck
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[42];
            }
        }
        
        public static Resource<Sprite> card_image_forever_alone
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[43];
            }
        }
        
        public static Resource<Sprite> card_image_wilson
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[44];
            }
        }
        
        public static Resource<Sprite> card_image_poland_ball
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[45];
            }
        }
        
        public static Resource<Sprite> card_image_willyrex
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[46];
            }
        }
        
        public static Resource<Sprite> card_image_aliens
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[47];
            }
        }
        
        public static Resource<Sprite> card_image_filosoforaptor
        {
            get
            {
                return (Resource<Sprite>)__ts_internal_resources[48];
            }
        }
        
        public static Resource<Sprite> card_image_curly
        {
            get
            {
                // Index 49 is the last slot, so this list must keep at least 50 entries for this
                // property to work.
                return (Resource<Sprite>)__ts_internal_resources[49];
            }
        }
        
        /// <summary>
        ///  Returns the list of all directly referenced resources in the folder: "Cards".
        /// </summary>
        public static IList<IResource> GetContents()
        {
            // Returns the same read-only list on every call, not a copy. Callers can read and
            // index it, but any attempt to change it through the IList throws
            // NotSupportedException.
            return __ts_internal_resources;
        }
        
        /// <summary>
        ///  Returns the list of all directly and indirectly referenced resources in the folder: "Cards".
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            // A cached result short-circuits here, so the copy below is built only on the first
            // call.
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }
            
            // Cards has no subfolder lists to merge, so the recursive result holds the same 50
            // entries as GetContents, in the same order. Unlike that list, this one is a plain
            // mutable List.
            List<IResource> allResources = new List<IResource>();
            allResources.AddRange(GetContents());
            
            // Caching this List means later calls hand back this same instance. A caller that adds
            // or removes items changes what every later caller of GetContentsRecursive sees.
            __ts_internal_recursiveLookupCache = allResources;
            return __ts_internal_recursiveLookupCache;
        }
        
        /// <summary>
        ///  Returns the list of all directly referenced resources in the folder: "Cards".
        ///  Optional type parameter allows filtering resources by type at compile time, as an alternative to GetContents(),
        ///  so multiple casts are avoided.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object
        {
            // Passes the direct list to TypeSafeUtil.GetResourcesOfType, which builds a
            // List<Resource<TResource>> from it. Here every entry is a Resource<Sprite>, so
            // passing Sprite as TResource is the case that fits this folder's contents.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        ///  Returns the list of all directly and indirectly referenced resources in the folder: "Cards".
        ///  Optional type parameter allows filtering resources by type at compile time, as an alternative to GetContents(),
        ///  so multiple casts are avoided.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object
        {
            // This is the same filtering as the typed GetContents, but applied to the cached
            // recursive List. That List is built on first use if no earlier call has built it.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        /// <summary>
        ///  Unloads all the directly referenced assets loaded from the folder: "Cards".
        /// </summary>
        public static void UnloadAll()
        {
            // Hands every direct entry of the folder to TypeSafeUtil.UnloadAll in a single call.
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        /// <summary>
        ///  Unloads all the assets loaded from the folder: "Cards", including indirectly referenced ones (in subdirectories).
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// The runtime runs this once before the first access to any static member. Properties and
        /// GetContents can therefore index __ts_internal_resources without a null check.
        /// </summary>
        static Cards()
        {
            // The order of this array defines the property indices. For example,
            // card_image_scumbag_steve is element 0 and card_image_curly is element 49. Each entry
            // pairs a name with the path "Cards/" plus that name, and every entry is a
            // Resource<Sprite>, which is why each property's cast to Resource<Sprite> holds.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {new Resource<Sprite>("card_image_scumbag_steve", "Cards/card_image_scumbag_steve"), new Resource<Sprite>("card_image_techno_viking", "Cards/card_image_techno_viking"), new Resource<Sprite>("card_image_troll_face", "Cards/card_image_troll_face"), new Resource<Sprite>("card_image_good_greg", "Cards/card_image_good_greg"), new Resource<Sprite>("card_image_snoopy_cat", "Cards/card_image_snoopy_cat"), new Resource<Sprite>("cards_sprites", "Cards/cards_sprites"), new Resource<Sprite>("card_image_grumpy", "Cards/card_image_grumpy"), new Resource<Sprite>("card_image_nyan_cat", "Cards/card_image_nyan_cat"), new Resource<Sprite>("card_image_tronguy", "Cards/card_image_tronguy"), new Resource<Sprite>("card_image_fernanfloo", "Cards/card_image_fernanfloo"), new Resource<Sprite>("card_image_success_kid", "Cards/card_image_success_kid"), new Resource<Sprite>("card_image_rubius", "Cards/card_image_rubius"), new Resource<Sprite>("card_image_paula", "Cards/card_image_paula"), new Resource<Sprite>("card_image_ice_bucket", "Cards/card_image_ice_bucket"), new Resource<Sprite>("card_image_ratoborrachudo", "Cards/card_image_ratoborrachudo"), new Resource<Sprite>("card_image_damiani", "Cards/card_image_damiani"), new Resource<Sprite>("card_image_malena", "Cards/card_image_malena"), new Resource<Sprite>("card_image_colonel_meow", "Cards/card_image_colonel_meow"), new Resource<Sprite>("card_image_byviruzz", "Cards/card_image_byviruzz"), new Resource<Sprite>("card_image_coco", "Cards/card_image_coco"), new Resource<Sprite>("card_image_brksedu", "Cards/card_image_brksedu"), new Resource<Sprite>("card_image_vegetta", "Cards/card_image_vegetta"), new Resource<Sprite>("card_image_dinoviruzz", "Cards/card_image_dinoviruzz"), new Resource<Sprite>("card_image_goblin", "Cards/card_image_goblin"), new Resource<Sprite>("card_image_cara_anchoa", "Cards/card_image_cara_anchoa"), new Resource<Sprite>("card_image_omg", "Cards/card_image_omg"), new Resource<Sprite>("card_image_dummy", "Cards/card_image_dummy"), new Resource<Sprite>("card_image_mick_rorty", "Cards/card_image_mick_rorty"), new Resource<Sprite>("card_image_nino_raton", "Cards/card_image_nino_raton"), new Resource<Sprite>("card_image_annoying_orange", "Cards/card_image_annoying_orange"), new Resource<Sprite>("card_image_shironeko", "Cards/card_image_shironeko"), new Resource<Sprite>("card_image_charlie_unicorn", "Cards/card_image_charlie_unicorn"), new Resource<Sprite>("card_image_crasher_squirrel", "Cards/card_image_crasher_squirrel"), new Resource<Sprite>("card_image_ninja_spinner", "Cards/card_image_ninja_spinner"), new Resource<Sprite>("card_image_selfie_stick", "Cards/card_image_selfie_stick"), new Resource<Sprite>("card_image_mannequin", "Cards/card_image_mannequin"), new Resource<Sprite>("card_image_banana", "Cards/card_image_banana"), new Resource<Sprite>("card_image_baby_suitting", "Cards/card_image_baby_suitting"), new Resource<Sprite>("card_image_gatete", "Cards/card_image_gatete"), new Resource<Sprite>("card_image_galaxy_boom", "Cards/card_image_galaxy_boom"), new Resource<Sprite>("card_image_suelo_lava", "Cards/card_image_suelo_lava"), new Resource<Sprite>("card_image_ermahgerd", "Cards/card_image_ermahgerd"), new Resource<Sprite>("card_image_chuck", "Cards/card_image_chuck"), new Resource<Sprite>("card_image_forever_alone", "Cards/card_image_forever_alone"), new Resource<Sprite>("card_image_wilson", "Cards/card_image_wilson"), new Resource<Sprite>("card_image_poland_ball", "Cards/card_image_poland_ball"), new Resource<Sprite>("card_image_willyrex", "Cards/card_image_willyrex"), new Resource<Sprite>("card_image_aliens", "Cards/card_image_aliens"), new Resource<Sprite>("card_image_filosoforaptor", "Cards/card_image_filosoforaptor"), new Resource<Sprite>("card_image_curly", "Cards/card_image_curly")}) ;
        }
    }

    /// <summary>
    /// Holds the five material entries of the "FontMaterials" folder. It follows the same
    /// index-by-position scheme as Cards.
    /// </summary>
    public sealed class FontMaterials
    {
        /// <summary>
        /// The static constructor below fills this field with five Resource&lt;Material&gt;
        /// entries. Indices 0 to 4 used by the properties map to those entries in order.
        /// </summary>
        private static IList<IResource> __ts_internal_resources;

        /// <summary>
        /// This cache is null until GetContentsRecursive first runs, and it then keeps the List
        /// built on that call.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;

        private FontMaterials()
        {
        }

        /// <summary>
        /// A property name is its resource name with the hyphens removed. The resource name itself
        /// keeps the hyphens, as the constructor's strings show. The name at index 0 therefore ends
        /// in "Green2" in both forms.
        /// </summary>
        public static Resource<Material> KGCorneroftheSkySDFOutlineWhiteGreen2
        {
            get { return (Resource<Material>) __ts_internal_resources[0]; }
        }

        public static Resource<Material> KGCorneroftheSkySDFOutlineWhiteVioleta
        {
            get { return (Resource<Material>) __ts_internal_resources[1]; }
        }

        public static Resource<Material> KGCorneroftheSkySDFOutlineWhiteGreen
        {
            get { return (Resource<Material>) __ts_internal_resources[2]; }
        }

        public static Resource<Material> KGCorneroftheSkySDFOutlineWhiteAmarillo
        {
            get { return (Resource<Material>) __ts_internal_resources[3]; }
        }

        public static Resource<Material> KGCorneroftheSkySDFOutlineWhiteRed
        {
            // Index 4 is the last of the five entries, the one whose name ends in "Red". Adding an
            // entry before it in the constructor would move this material to another slot.
            get { return (Resource<Material>) __ts_internal_resources[4]; }
        }

        /// <summary>
        ///  Returns the list of all directly referenced resources in the folder: "FontMaterials".
        /// </summary>
        public static IList<IResource> GetContents()
        {
            // Returns the read-only list itself. Writing to it through the IList throws
            // NotSupportedException.
            return __ts_internal_resources;
        }

        /// <summary>
        ///  Returns the list of all directly and indirectly referenced resources in the folder: "FontMaterials".
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            // If an earlier call has already built the cache, that same List is returned and
            // nothing is copied again.
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            // With no subfolders merged in, this copies the five direct entries into a new mutable
            // List.
            List<IResource> allResources = new List<IResource>();
            allResources.AddRange(GetContents());

            // Stores the copy, so later calls return this one instance and see any changes a
            // caller has made to it.
            __ts_internal_recursiveLookupCache = allResources;
            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        ///  Returns the list of all directly referenced resources in the folder: "FontMaterials".
        ///  Optional type parameter allows filtering resources by type at compile time, as an alternative to GetContents(),
        ///  so multiple casts are avoided.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object
        {
            // TypeSafeUtil.GetResourcesOfType builds a List<Resource<TResource>> from the direct
            // entries. Every entry here is a Resource<Material>.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        ///  Returns the list of all directly and indirectly referenced resources in the folder: "FontMaterials".
        ///  Optional type parameter allows filtering resources by type at compile time, as an alternative to GetContents(),
        ///  so multiple casts are avoided.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object
        {
            // Works like the typed GetContents, but starts from the cached recursive List and
            // builds it first if needed.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        /// <summary>
        ///  Unloads all the directly referenced assets loaded from the folder: "FontMaterials".
        /// </summary>
        public static void UnloadAll()
        {
            // Passes the five direct entries to TypeSafeUtil.UnloadAll in a single call.
            TypeSafeUtil.UnloadAll(GetContents());
        }

        /// <summary>
        ///  Unloads all the assets loaded from the folder: "FontMaterials", including indirectly referenced ones (in subdirectories).
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Runs once before any static member of FontMaterials is first used, so the five material
        /// properties always index a filled list.
        /// </summary>
        static FontMaterials()
        {
            // Each path is "FontMaterials/" followed by the resource name, hyphens included. The
            // trailing comma after the last element is allowed in a C# array initializer, and it
            // does not add an element.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
            {
                new Resource<Material>("KGCorneroftheSkySDF-Outline-White-Green2", "FontMaterials/KGCorneroftheSkySDF-Outline-White-Green2"),
                new Resource<Material>("KGCorneroftheSkySDF-Outline-White-Violeta", "FontMaterials/KGCorneroftheSkySDF-Outline-White-Violeta"),
                new Resource<Material>("KGCorneroftheSkySDF-Outline-White-Green", "FontMaterials/KGCorneroftheSkySDF-Outline-White-Green"),
                new Resource<Material>("KGCorneroftheSkySDF-Outline-White-Amarillo", "FontMaterials/KGCorneroftheSkySDF-Outline-White-Amarillo"),
                new Resource<Material>("KGCorneroftheSkySDF-Outline-White-Red", "FontMaterials/KGCorneroftheSkySDF-Outline-White-Red"),
            });
        }
    }

    public sealed partial class Deco_Playroom
    {
        /// <summary>
        /// Each PrefabResource property below reads its entry from this field by a fixed index from
        /// 0 to 21. Whatever fills it must therefore supply at least 22 PrefabResource entries in
        /// the matching order.
        /// </summary>
        private static IList<IResource> __ts_internal_resources;
        
        /// <summary>
        /// This field mirrors the recursive-lookup cache used by Cards and FontMaterials, and stays
        /// null until something assigns it.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        
        /// <summary>
        /// The private constructor keeps the class from being instantiated, so access goes only
        /// through its static properties.
        /// </summary>
        private Deco_Playroom()
        {}
        
        /// <summary>
        /// Index 0 is decks_05, not decks_01. The indices follow the order of the list entries, not
        /// name or number order, so a property's name says nothing about its slot.
        /// </summary>
        public static PrefabResource Prop_playroom_decks_05
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[0];
            }
        }
        
        public static PrefabResource Prop_playroom_table_07
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[1];
            }
        }
        
        /// <summary>
        /// decks_04 sits at index 2, after table_07 at index 1. This shows again that positions
        /// follow the list order, not the numbering in the names.
        /// </summary>
        public static PrefabResource Prop_playroom_decks_04
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[2];
            }
        }
        
        public static PrefabResource Prop_playroom_wall_09
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[3];
            }
        }
        
        public static PrefabResource Prop_playroom_table_06
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[4];
            }
        }
        
        public static PrefabResource Prop_playroom_wall_08
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[5];
            }
        }
        
        public static PrefabResource Prop_playroom_poster_04
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[6];
            }
        }
        
        public static PrefabResource Prop_playroom_decks_08
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[7];
            }
        }
        
        public static PrefabResource Prop_playroom_wall_05
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[8];
            }
        }
        
        public static PrefabResource Prop_playroom_poster_08
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[9];
            }
        }
        
        public static PrefabResource Prop_playroom_decks_02
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[10];
            }
        }
        
        /// <summary>
        /// prop_playroom_blason has no number suffix, but it still takes the next slot in order,
        /// index 11. Its slot is fixed by its position, like every other entry.
        /// </summary>
        public static PrefabResource Prop_playroom_blason
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[11];
            }
        }
        
        public static PrefabResource Prop_playroom_poster_03
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[12];
            }
        }
        
        public static PrefabResource Prop_playroom_floor_05
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[13];
            }
        }
        
        public static PrefabResource Prop_playroom_table_05
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[14];
            }
        }
        
        public static PrefabResource Prop_playroom_floor_02
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[15];
            }
        }
        
        public static PrefabResource Prop_playroom_decks_07
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[16];
            }
        }
        
        public static PrefabResource Prop_playroom_table_08
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[17];
            }
        }
        
        public static PrefabResource Prop_playroom_decks_06
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[18];
            }
        }
        
        public static PrefabResource Prop_playroom_poster_06
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[19];
            }
        }
        
        public static PrefabResource Prop_playroom_table_02
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[20];
            }
        }
        
        /// <summary>
        /// Index 21 is the highest one read in this class. The underlying list must therefore have
        /// at least 22 elements, or this getter throws ArgumentOutOfRangeException.
        /// </summary>
        public static PrefabResource Prop_playroom_chest_01
        {
            get
            {
                return (PrefabResource)__ts_internal_resources[21];
            }
        }
    }

}
