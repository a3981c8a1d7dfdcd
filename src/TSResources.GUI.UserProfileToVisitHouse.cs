/*
 * Registers named prefab entries for each GUI screen group as fixed, read-only lists, one static
 * class per group, nested under TSResources.GUI. Each group's static constructor fills its list
 * once. Typed properties then fetch single entries by their position in that list. GetContents
 * returns the list as it is, and GetContentsRecursive builds and caches a flat list of the group
 * plus any nested groups, as MiniGames does with Jumper. Typed filtering and unloading are passed
 * to TypeSafeUtil with one of those two lists. No call order is needed, because the runtime runs
 * each static constructor before the first access to a static member of its class.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;

public sealed partial class TSResources
{
    public sealed partial class GUI
    {
        public sealed partial class TubiManager
        {
            /// <summary>
            /// Fills the six-entry list for this group. Each entry pairs a name with a path under
            /// GUI/TubiManager. An entry's position in the array is the index that any accessor for
            /// that name must use, so inserting or reordering entries changes which prefab those
            /// accessors return.
            /// </summary>
            static TubiManager()
            {
                // Wrapping the array in a ReadOnlyCollection means callers of GetContents cannot
                // add, remove or replace entries through the returned list. Add, Remove or an
                // indexer set on it throws NotSupportedException.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_TubiManager_TubiBox", "GUI/TubiManager/GUI_TubiManager_TubiBox"),
                    new PrefabResource("GUI_TubiManager_TubiBox_Empty", "GUI/TubiManager/GUI_TubiManager_TubiBox_Empty"),
                    new PrefabResource("GUI_TubiManager_TubiInfo", "GUI/TubiManager/GUI_TubiManager_TubiInfo"),
                    new PrefabResource("GUI_TubiManager_EvolutionBox", "GUI/TubiManager/GUI_TubiManager_EvolutionBox"),
                    new PrefabResource("GUI_TubiManager", "GUI/TubiManager/GUI_TubiManager"),
                    new PrefabResource("GUI_TubiManager_EvolutionPage", "GUI/TubiManager/GUI_TubiManager_EvolutionPage")
                });
            }

            /// <summary>
            /// This group has no nested groups, so the result holds the same six entries in the
            /// same order. It is returned as a separate List rather than the read-only wrapper.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                // Once the cache is set, later calls skip the build and hand back the same List
                // object. A change a caller makes to that list is therefore seen by every later
                // caller of this method and of the generic overload below.
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                // A fresh List is filled from the read-only entries, so the cached result holds
                // references to the same resource objects without sharing the wrapper.
                var list = new List<IResource>();
                list.AddRange(GetContents());

                // The cache is assigned only after the list is fully filled, so this field never
                // holds a partly built list.
                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Hands this group's direct entries to TypeSafeUtil together with the requested type,
            /// which is constrained to UnityEngine.Object. Which entries match is decided by that
            /// helper, and a new call is made on every request.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Same as the direct overload, but over the cached recursive list. For this group,
            /// whose recursive list equals its direct entries, both overloads see the same six
            /// items.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes only the direct entries to TypeSafeUtil.UnloadAll. Entries reached only
            /// through nested groups are not included.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>
            /// Unloads the recursive list instead of the direct one. It is an instance method,
            /// while every other member here is static.
            /// </summary>
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Groups three prefab entries whose paths all sit under GUI/UserProfile. Its private
        /// constructor limits use of the class to its static members.
        /// </summary>
        public sealed class UserProfile
        {
            /// <summary>
            /// Ordered entry list set once by the static constructor. The index positions in it are
            /// the contract the properties below depend on.
            /// </summary>
            private static IList<IResource> __ts_internal_resources;
            /// <summary>
            /// Null until the first GetContentsRecursive call, then holds the flat list built by
            /// that call.
            /// </summary>
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Order here fixes the indexes: GUI_UserProfile at 0, GUI_MessageInside at 1,
            /// GUI_UserProfile_Inbox at 2.
            /// </summary>
            static UserProfile()
            {
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_UserProfile", "GUI/UserProfile/GUI_UserProfile"),
                    new PrefabResource("GUI_MessageInside", "GUI/UserProfile/GUI_MessageInside"),
                    new PrefabResource("GUI_UserProfile_Inbox", "GUI/UserProfile/GUI_UserProfile_Inbox")
                });
            }

            /// <summary>
            /// A private constructor stops code outside the class from creating instances. Access
            /// goes through the static members.
            /// </summary>
            private UserProfile()
            {
            }

            public static PrefabResource GUI_UserProfile
            {
                // Index 0 yields the "GUI_UserProfile" entry. The cast succeeds because that slot
                // was built as a PrefabResource. Replacing it with another IResource type would
                // make this getter throw InvalidCastException.
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static PrefabResource GUI_MessageInside
            {
                // Reads slot 1, the "GUI_MessageInside" entry. Every property name in this file
                // matches the name string of the entry it reads.
                get { return (PrefabResource)__ts_internal_resources[1]; }
            }

            public static PrefabResource GUI_UserProfile_Inbox
            {
                // Slot 2 is the last valid index for this three-entry list. Removing an entry from
                // the array would make this getter throw ArgumentOutOfRangeException.
                get { return (PrefabResource)__ts_internal_resources[2]; }
            }

            /// <summary>
            /// Returns the read-only wrapper itself rather than a copy, so every caller shares one
            /// instance.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Builds once and caches. With no nested groups, the result is a List holding the same
            /// three entries as GetContents.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Unloads the three direct entries through TypeSafeUtil. The outcome for resources
            /// that were never loaded depends on that helper.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Single-entry group for the path GUI/Shower/GUI_Shower.
        /// </summary>
        public sealed class Shower
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static Shower()
            {
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_Shower", "GUI/Shower/GUI_Shower")
                });
            }

            private Shower()
            {
            }

            public static PrefabResource GUI_Shower
            {
                // The list holds one entry, so 0 is its only valid index.
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The recursive list for this group contains exactly one item, the same GUI_Shower
            /// entry.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Unloads the one direct entry. For this group it covers the same items as the
            /// recursive unload.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds one prefab of its own and contains the nested Jumper group. It is the only group
        /// in this file whose recursive list is larger than its direct list.
        /// </summary>
        public sealed class MiniGames
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static MiniGames()
            {
                // Only GUI_MiniGames is registered directly here. Jumper's four prefabs live in
                // Jumper's own list.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_MiniGames", "GUI/MiniGames/GUI_MiniGames")
                });
            }

            private MiniGames()
            {
            }

            /// <summary>
            /// Reads slot 0 of the one-entry direct list. Jumper's entries are reached only through
            /// Jumper's own properties.
            /// </summary>
            public static PrefabResource GUI_MiniGames
            {
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Flattens this group and Jumper into one cached list. Own entries come first, then
            /// Jumper's, giving five items in this order: GUI_MiniGames, GUI_Continue, StarFogBlue,
            /// GUI_Score, GUI_JTutorial.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());
                // Calling Jumper.GetContentsRecursive runs Jumper's static constructor if needed
                // and fills Jumper's cache as a side effect. AddRange copies Jumper's entries at
                // this moment, so a later change to Jumper's cached list does not reach this
                // group's cache.
                list.AddRange(Jumper.GetContentsRecursive());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Filters only the one direct entry. Use the recursive overload to include Jumper's
            /// prefabs.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Filters the five-item combined list. It triggers the build of both this group's
            /// cache and Jumper's cache on first use.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Unloads only GUI_MiniGames and leaves Jumper's four prefabs untouched. The recursive
            /// variant covers all five.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                // Goes through GetContentsRecursive, so it reaches Jumper's entries by way of the
                // combined cache.
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// Nested group whose entry paths sit under GUI/MiniGames/Jumper, mirroring the class
            /// nesting. Its own recursive list has no further children.
            /// </summary>
            public sealed class Jumper
            {
                private static IList<IResource> __ts_internal_resources;
                private static IList<IResource> __ts_internal_recursiveLookupCache;

                static Jumper()
                {
                    // Index order: GUI_Continue 0, StarFogBlue 1, GUI_Score 2, GUI_JTutorial 3.
                    // StarFogBlue has no GUI_ prefix, and its property keeps that exact name.
                    __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                    {
                        new PrefabResource("GUI_Continue", "GUI/MiniGames/Jumper/GUI_Continue"),
                        new PrefabResource("StarFogBlue", "GUI/MiniGames/Jumper/StarFogBlue"),
                        new PrefabResource("GUI_Score", "GUI/MiniGames/Jumper/GUI_Score"),
                        new PrefabResource("GUI_JTutorial", "GUI/MiniGames/Jumper/GUI_JTutorial")
                    });
                }

                private Jumper()
                {
                }

                public static PrefabResource GUI_Continue
                {
                    // Slot 0 of Jumper's own list. In MiniGames' combined list, the same entry
                    // sits at position 1, after GUI_MiniGames.
                    get { return (PrefabResource)__ts_internal_resources[0]; }
                }

                public static PrefabResource StarFogBlue
                {
                    get { return (PrefabResource)__ts_internal_resources[1]; }
                }

                public static PrefabResource GUI_Score
                {
                    get { return (PrefabResource)__ts_internal_resources[2]; }
                }

                public static PrefabResource GUI_JTutorial
                {
                    // Slot 3 is the last valid index of the four-entry list.
                    get { return (PrefabResource)__ts_internal_resources[3]; }
                }

                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// Returns a cached List of Jumper's four entries. MiniGames also calls this when
                /// building its own combined list.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var list = new List<IResource>();
                    list.AddRange(GetContents());

                    __ts_internal_recursiveLookupCache = list;
                    return __ts_internal_recursiveLookupCache;
                }

                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                /// <summary>
                /// Unloads Jumper's four entries only. MiniGames.UnloadAll does not reach them.
                /// </summary>
                public static void UnloadAll()
                {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                private void UnloadAllRecursive()
                {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
        }

        /// <summary>
        /// Four prefab entries under GUI/Store. The array order differs from the name order, so
        /// positions rather than names decide what each property returns.
        /// </summary>
        public sealed class Store
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static Store()
            {
                // The main GUI_Store entry sits at index 2, between the alert entries. Any
                // reordering must update the indexes in all four getters.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_StoreAlertSoftCoin", "GUI/Store/GUI_StoreAlertSoftCoin"),
                    new PrefabResource("GUI_StoreAlertSale", "GUI/Store/GUI_StoreAlertSale"),
                    new PrefabResource("GUI_Store", "GUI/Store/GUI_Store"),
                    new PrefabResource("GUI_StoreAlertChest", "GUI/Store/GUI_StoreAlertChest")
                });
            }

            private Store()
            {
            }

            public static PrefabResource GUI_StoreAlertSoftCoin
            {
                // Slot 0 holds the GUI_StoreAlertSoftCoin entry.
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static PrefabResource GUI_StoreAlertSale
            {
                get { return (PrefabResource)__ts_internal_resources[1]; }
            }

            public static PrefabResource GUI_Store
            {
                // Slot 2 holds GUI_Store. With the array as written, this index is not 0 even
                // though the entry has the group's own name.
                get { return (PrefabResource)__ts_internal_resources[2]; }
            }

            public static PrefabResource GUI_StoreAlertChest
            {
                get { return (PrefabResource)__ts_internal_resources[3]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// No nested groups, so the cached result equals the four direct entries in array
            /// order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Unloads the four direct store entries through TypeSafeUtil.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Two entries whose paths are under GUI/Wardrope. The spelling is used consistently in the
        /// class, the names and the paths.
        /// </summary>
        public sealed class Wardrope
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static Wardrope()
            {
                // GUI_Wardrope_Item is placed first at index 0, and GUI_Wardrope second at index
                // 1.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_Wardrope_Item", "GUI/Wardrope/GUI_Wardrope_Item"),
                    new PrefabResource("GUI_Wardrope", "GUI/Wardrope/GUI_Wardrope")
                });
            }

            private Wardrope()
            {
            }

            public static PrefabResource GUI_Wardrope_Item
            {
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            /// <summary>
            /// Slot 1 of the two-entry list. It is the last valid index.
            /// </summary>
            public static PrefabResource GUI_Wardrope
            {
                get { return (PrefabResource)__ts_internal_resources[1]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Builds a cached two-item List equal to the direct entries.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Single-entry group for GUI/TubiInfo/GUI_TubiInfo.
        /// </summary>
        public sealed class TubiInfo
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static TubiInfo()
            {
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_TubiInfo", "GUI/TubiInfo/GUI_TubiInfo")
                });
            }

            private TubiInfo()
            {
            }

            public static PrefabResource GUI_TubiInfo
            {
                // Index 0 is the only valid slot in this one-entry list.
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The cached recursive list contains the same one GUI_TubiInfo entry.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Four entries under GUI/SocialRanking, with the group's main GUI_SocialRanking entry at
        /// index 1.
        /// </summary>
        public sealed class SocialRanking
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static SocialRanking()
            {
                // Order fixes the indexes: TubisBox 0, GUI_SocialRanking 1, TubisGroupList 2,
                // TubiInfoPanel 3.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_SocialRanking_TubisBox", "GUI/SocialRanking/GUI_SocialRanking_TubisBox"),
                    new PrefabResource("GUI_SocialRanking", "GUI/SocialRanking/GUI_SocialRanking"),
                    new PrefabResource("GUI_SocialRanking_TubisGroupList", "GUI/SocialRanking/GUI_SocialRanking_TubisGroupList"),
                    new PrefabResource("GUI_SocialRanking_TubiInfoPanel", "GUI/SocialRanking/GUI_SocialRanking_TubiInfoPanel")
                });
            }

            private SocialRanking()
            {
            }

            public static PrefabResource GUI_SocialRanking_TubisBox
            {
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static PrefabResource GUI_SocialRanking
            {
                // Slot 1 holds GUI_SocialRanking, not slot 0.
                get { return (PrefabResource)__ts_internal_resources[1]; }
            }

            public static PrefabResource GUI_SocialRanking_TubisGroupList
            {
                get { return (PrefabResource)__ts_internal_resources[2]; }
            }

            public static PrefabResource GUI_SocialRanking_TubiInfoPanel
            {
                // Slot 3 is the last valid index for this list.
                get { return (PrefabResource)__ts_internal_resources[3]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// No nested groups, so the cached result is a four-item copy of the direct entries.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Two entries under GUI/TubiCardInfo: the main prefab at index 0 and GUI_TubiCardInfo_Item
        /// at index 1.
        /// </summary>
        public sealed class TubiCardInfo
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static TubiCardInfo()
            {
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_TubiCardInfo", "GUI/TubiCardInfo/GUI_TubiCardInfo"),
                    new PrefabResource("GUI_TubiCardInfo_Item", "GUI/TubiCardInfo/GUI_TubiCardInfo_Item")
                });
            }

            private TubiCardInfo()
            {
            }

            public static PrefabResource GUI_TubiCardInfo
            {
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static PrefabResource GUI_TubiCardInfo_Item
            {
                // Slot 1 of the two-entry list.
                get { return (PrefabResource)__ts_internal_resources[1]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Cached two-item List matching the direct entries.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Two entries under GUI/ChestHall. The second one, Vendor, has no GUI_ prefix in either
        /// its name or its path.
        /// </summary>
        public sealed class ChestHall
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static ChestHall()
            {
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("GUI_ChestHall", "GUI/ChestHall/GUI_ChestHall"),
                    new PrefabResource("Vendor", "GUI/ChestHall/Vendor")
                });
            }

            private ChestHall()
            {
            }

            public static PrefabResource GUI_ChestHall
            {
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static PrefabResource Vendor
            {
                // Slot 1 yields the Vendor entry. The property name matches the entry's name
                // string exactly.
                get { return (PrefabResource)__ts_internal_resources[1]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Cached two-item List matching the direct entries in order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Two entries under GUI/VisitHouse, with VisitedTubi listed before the group's main
        /// GUI_VisitHouse entry.
        /// </summary>
        public sealed class VisitHouse
        {
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            static VisitHouse()
            {
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("VisitedTubi", "GUI/VisitHouse/VisitedTubi"),
                    new PrefabResource("GUI_VisitHouse", "GUI/VisitHouse/GUI_VisitHouse")
                });
            }

            private VisitHouse()
            {
            }

            public static PrefabResource VisitedTubi
            {
                // Slot 0 holds VisitedTubi, which comes before GUI_VisitHouse in the array.
                get { return (PrefabResource)__ts_internal_resources[0]; }
            }

            public static PrefabResource GUI_VisitHouse
            {
                // Slot 1 holds GUI_VisitHouse, the last valid index.
                get { return (PrefabResource)__ts_internal_resources[1]; }
            }

            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Cached two-item List matching the direct entries in array order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var list = new List<IResource>();
                list.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = list;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Unloads both VisitHouse entries through TypeSafeUtil.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        public sealed partial class Language
        {
            /// <summary>
            /// Same pair of per-class lists as the other groups: the ordered entries and the lazily
            /// built recursive cache.
            /// </summary>
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// A private constructor stops code outside the class from creating instances of this
            /// group.
            /// </summary>
            private Language()
            {
            }
        }
    }
}
