/*
 * Holds fixed lists of Unity prefab entries, grouped by GUI screen, with each entry built from a
 * name and a path under GUI/. In most nested classes a private static read-only list stores the
 * entries, and named static properties read single entries by their position in that list.
 * GetContents returns a class's own list. GetContentsRecursive builds a list once, caches it and
 * returns it; it adds entries from nested classes as well, which here only Common does, through
 * Chest. The generic overloads pass one of these lists to TypeSafeUtil.GetResourcesOfType, and
 * UnloadAll passes the own list to TypeSafeUtil.UnloadAll.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
public sealed partial class TSResources {
    public sealed partial class GUI {
        public sealed partial class SelectTubi {
            /// <summary>
            /// Builds the list on the first call by copying GetContents into a new List, then
            /// stores it in the cache field. Nothing else is appended here, so the result holds the
            /// same entries as GetContents, in the same order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                // A non-null cache means an earlier call already built the list. That same List
                // instance is returned, so any change a caller makes to it is seen by every later
                // caller.
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                // The list is cached before it is returned, so later calls take the early exit
                // above and do not copy the entries again.
                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Hands the class's own list to TypeSafeUtil.GetResourcesOfType with TResource as the
            /// type argument. The constraint limits TResource to Unity object types.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Same as the overload above, except that it works on the cached recursive list, so a
            /// first call here also builds that cache.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes only the class's own entries to TypeSafeUtil.UnloadAll. For a class with
            /// nested classes, their entries are covered only by UnloadAllRecursive.
            /// </summary>
            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>
            /// Has no access modifier or static keyword, so it is a private instance method. It
            /// passes the recursive list to TypeSafeUtil.UnloadAll.
            /// </summary>
            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds a single prefab entry, so its one property reads index 0.
        /// </summary>
        public sealed class Curtain {
            /// <summary>
            /// The ReadOnlyCollection wrapper stops callers of GetContents from adding, removing or
            /// replacing entries. The order written here sets the index each property reads.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_Curtain", "GUI/Curtain/GUI_Curtain")
            });
            /// <summary>
            /// Stays null until the first call to GetContentsRecursive, which fills it.
            /// </summary>
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            /// <summary>
            /// The constructor is private, so code outside the class cannot create instances and
            /// uses it only through its static members.
            /// </summary>
            Curtain() {
            }

            public static PrefabResource GUI_Curtain {
                // The as cast returns null rather than throwing if the entry at index 0 is not a
                // PrefabResource.
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Curtain has no nested classes, so the cached list is a copy of its single entry.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Unloads the one Curtain entry through TypeSafeUtil.UnloadAll.
            /// </summary>
            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds three prefab entries, which are read by the properties at indexes 0 to 2.
        /// </summary>
        public sealed class LevelUp {
            /// <summary>
            /// The order GUI_LevelUp, GUI_LevelUpRewardBox, GUI_LevelUpRewardBoxOLD maps to indexes
            /// 0, 1 and 2. Inserting a new entry before the end shifts the later indexes, so the
            /// properties below would have to change with it.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_LevelUp", "GUI/LevelUp/GUI_LevelUp"),
                new PrefabResource("GUI_LevelUpRewardBox", "GUI/LevelUp/GUI_LevelUpRewardBox"),
                new PrefabResource("GUI_LevelUpRewardBoxOLD", "GUI/LevelUp/GUI_LevelUpRewardBoxOLD")
            });
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            LevelUp() {
            }

            public static PrefabResource GUI_LevelUp {
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            public static PrefabResource GUI_LevelUpRewardBox {
                // For example, GUI_LevelUpRewardBox is the second entry in the initializer, so it
                // reads index 1.
                get { return __ts_internal_resources[1] as PrefabResource; }
            }

            public static PrefabResource GUI_LevelUpRewardBoxOLD {
                get { return __ts_internal_resources[2] as PrefabResource; }
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The cached list is a copy of the three entries, in initializer order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds two prefab entries. The item prefab comes first at index 0, and the screen prefab
        /// second at index 1.
        /// </summary>
        public sealed class RoomDesign {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_RoomDesign_Item", "GUI/RoomDesign/GUI_RoomDesign_Item"),
                new PrefabResource("GUI_RoomDesign", "GUI/RoomDesign/GUI_RoomDesign")
            });
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            RoomDesign() {
            }

            public static PrefabResource GUI_RoomDesign_Item {
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            /// <summary>
            /// GUI_RoomDesign reads index 1, because it comes after GUI_RoomDesign_Item in the
            /// initializer.
            /// </summary>
            public static PrefabResource GUI_RoomDesign {
                get { return __ts_internal_resources[1] as PrefabResource; }
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Nothing nested is appended, so the cached list holds the same two entries as
            /// GetContents.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds one prefab entry, read at index 0.
        /// </summary>
        public sealed class Home {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_Home", "GUI/Home/GUI_Home")
            });
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            Home() {
            }

            public static PrefabResource GUI_Home {
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The cached list is a copy of the single Home entry.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds one prefab entry, read at index 0.
        /// </summary>
        public sealed class DeckSelector {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_DeckSelector", "GUI/DeckSelector/GUI_DeckSelector")
            });
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            DeckSelector() {
            }

            public static PrefabResource GUI_DeckSelector {
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The cached list is a copy of the single DeckSelector entry.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds no entries of its own. Its content comes from the nested Chest class, reached
        /// through GetContentsRecursive.
        /// </summary>
        public sealed class Common {
            /// <summary>
            /// This list is empty, so GetContents returns zero items and there are no indexed
            /// properties.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
            });

            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            Common() {
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The only recursive lookup here that appends a nested class. The result is Common's
            /// own 0 entries plus Chest's 11 entries, which gives 11 entries in Chest's initializer
            /// order.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());
                // Calls Chest.GetContentsRecursive, which builds and caches Chest's own list
                // first. AddRange copies its entries, so Common's cached list is a separate List
                // from Chest's cache.
                resources.AddRange(TSResources.GUI.Common.Chest.GetContentsRecursive());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Works on the empty own list, so any Chest entries have to be requested through the
            /// recursive overload below.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Receives the empty own list, so no Chest entry is passed to TypeSafeUtil.UnloadAll
            /// here. UnloadAllRecursive or Chest.UnloadAll covers those entries.
            /// </summary>
            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>
            /// Passes all 11 Chest entries, taken from the recursive list.
            /// </summary>
            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// Holds eleven chest prefab entries. The properties read them by position, and the
            /// positions do not follow the numbers in the names.
            /// </summary>
            public sealed class Chest {
                /// <summary>
                /// The initializer order, starting UIChest07, UIChest14, UIChest02, sets the
                /// indexes 0 to 10. Each property below must read the index of its own name in this
                /// list.
                /// </summary>
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                    new PrefabResource("UIChest07", "GUI/Common/Chest/UIChest07"),
                    new PrefabResource("UIChest14", "GUI/Common/Chest/UIChest14"),
                    new PrefabResource("UIChest02", "GUI/Common/Chest/UIChest02"),
                    new PrefabResource("UIChest01", "GUI/Common/Chest/UIChest01"),
                    new PrefabResource("UIChest12", "GUI/Common/Chest/UIChest12"),
                    new PrefabResource("UIChest13", "GUI/Common/Chest/UIChest13"),
                    new PrefabResource("UIChest06", "GUI/Common/Chest/UIChest06"),
                    new PrefabResource("UIChest05", "GUI/Common/Chest/UIChest05"),
                    new PrefabResource("UIChest04", "GUI/Common/Chest/UIChest04"),
                    new PrefabResource("UIChest15", "GUI/Common/Chest/UIChest15"),
                    new PrefabResource("UIChest03", "GUI/Common/Chest/UIChest03")
                });
                private static IList<IResource> __ts_internal_recursiveLookupCache = null;
                Chest() {
                }

                public static PrefabResource UIChest07 {
                    // UIChest07 is first in the initializer, so it reads index 0, not the index
                    // its name's number suggests.
                    get { return __ts_internal_resources[0] as PrefabResource; }
                }

                public static PrefabResource UIChest14 {
                    get { return __ts_internal_resources[1] as PrefabResource; }
                }

                public static PrefabResource UIChest02 {
                    get { return __ts_internal_resources[2] as PrefabResource; }
                }

                public static PrefabResource UIChest01 {
                    // UIChest01 is the fourth entry, so it reads index 3.
                    get { return __ts_internal_resources[3] as PrefabResource; }
                }

                public static PrefabResource UIChest12 {
                    get { return __ts_internal_resources[4] as PrefabResource; }
                }

                public static PrefabResource UIChest13 {
                    get { return __ts_internal_resources[5] as PrefabResource; }
                }

                public static PrefabResource UIChest06 {
                    get { return __ts_internal_resources[6] as PrefabResource; }
                }

                public static PrefabResource UIChest05 {
                    get { return __ts_internal_resources[7] as PrefabResource; }
                }

                public static PrefabResource UIChest04 {
                    get { return __ts_internal_resources[8] as PrefabResource; }
                }

                public static PrefabResource UIChest15 {
                    get { return __ts_internal_resources[9] as PrefabResource; }
                }

                public static PrefabResource UIChest03 {
                    // UIChest03 is the last of the 11 entries, so it reads index 10, the highest
                    // valid index.
                    get { return __ts_internal_resources[10] as PrefabResource; }
                }

                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// Chest has no nested classes, so its cached list is a copy of the 11 entries.
                /// Common's recursive lookup also fills this cache.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    var resources = new List<IResource>();

                    resources.AddRange(GetContents());

                    __ts_internal_recursiveLookupCache = resources;
                    return __ts_internal_recursiveLookupCache;
                }

                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                /// <summary>
                /// Passes all 11 chest entries to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
        }

        /// <summary>
        /// Holds nine alert prefab entries, read by position at indexes 0 to 8.
        /// </summary>
        public sealed class Alerts {
            /// <summary>
            /// The initializer order sets the indexes. For example, GUI_Visit_Present is sixth, so
            /// its property reads index 5.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_AlertHardCoin", "GUI/Alerts/GUI_AlertHardCoin"),
                new PrefabResource("GUI_AlertHardCoinUnlock", "GUI/Alerts/GUI_AlertHardCoinUnlock"),
                new PrefabResource("GUI_AlertInput", "GUI/Alerts/GUI_AlertInput"),
                new PrefabResource("GUI_AlertDuelFriend", "GUI/Alerts/GUI_AlertDuelFriend"),
                new PrefabResource("GUI_AlertReviewApp", "GUI/Alerts/GUI_AlertReviewApp"),
                new PrefabResource("GUI_Visit_Present", "GUI/Alerts/GUI_Visit_Present"),
                new PrefabResource("GUI_AlertText", "GUI/Alerts/GUI_AlertText"),
                new PrefabResource("GUI_AlertSales", "GUI/Alerts/GUI_AlertSales"),
                new PrefabResource("GUI_AlertVideoAdd", "GUI/Alerts/GUI_AlertVideoAdd")
            });
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            Alerts() {
            }

            public static PrefabResource GUI_AlertHardCoin {
                // GUI_AlertHardCoin is first in the initializer, so it reads index 0.
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            public static PrefabResource GUI_AlertHardCoinUnlock {
                get { return __ts_internal_resources[1] as PrefabResource; }
            }

            public static PrefabResource GUI_AlertInput {
                get { return __ts_internal_resources[2] as PrefabResource; }
            }

            public static PrefabResource GUI_AlertDuelFriend {
                get { return __ts_internal_resources[3] as PrefabResource; }
            }

            public static PrefabResource GUI_AlertReviewApp {
                get { return __ts_internal_resources[4] as PrefabResource; }
            }

            public static PrefabResource GUI_Visit_Present {
                get { return __ts_internal_resources[5] as PrefabResource; }
            }

            public static PrefabResource GUI_AlertText {
                get { return __ts_internal_resources[6] as PrefabResource; }
            }

            public static PrefabResource GUI_AlertSales {
                get { return __ts_internal_resources[7] as PrefabResource; }
            }

            public static PrefabResource GUI_AlertVideoAdd {
                // GUI_AlertVideoAdd is the ninth and last entry, so it reads index 8.
                get { return __ts_internal_resources[8] as PrefabResource; }
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The cached list is a copy of the nine alert entries.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds two prefab entries. GUI_SplashScreen is at index 0 and GUI_PreSplashScreen at
        /// index 1; these indexes are the list order only and say nothing about when either prefab
        /// is shown.
        /// </summary>
        public sealed class SplashScreen {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_SplashScreen", "GUI/SplashScreen/GUI_SplashScreen"),
                new PrefabResource("GUI_PreSplashScreen", "GUI/SplashScreen/GUI_PreSplashScreen")
            });
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            SplashScreen() {
            }

            public static PrefabResource GUI_SplashScreen {
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            public static PrefabResource GUI_PreSplashScreen {
                get { return __ts_internal_resources[1] as PrefabResource; }
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The cached list is a copy of the two splash entries.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        /// <summary>
        /// Holds two prefab entries. The shop box prefab is at index 0 and the market screen at
        /// index 1.
        /// </summary>
        public sealed class Market {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_Market_Shop_Box", "GUI/Market/GUI_Market_Shop_Box"),
                new PrefabResource("GUI_Market", "GUI/Market/GUI_Market")
            });
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;
            Market() {
            }

            public static PrefabResource GUI_Market_Shop_Box {
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            /// <summary>
            /// GUI_Market reads index 1 because it comes second in the initializer.
            /// </summary>
            public static PrefabResource GUI_Market {
                get { return __ts_internal_resources[1] as PrefabResource; }
            }

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// The cached list is a copy of the two market entries.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                var resources = new List<IResource>();

                resources.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = resources;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }

        public sealed partial class TubiManager {
            /// <summary>
            /// Holds six prefab entries, read by the properties at indexes 0 to 5. GetContents is
            /// the only list accessor declared in this part of the class.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>() {
                new PrefabResource("GUI_TubiManager_TubiBox", "GUI/TubiManager/GUI_TubiManager_TubiBox"),
                new PrefabResource("GUI_TubiManager_TubiBox_Empty", "GUI/TubiManager/GUI_TubiManager_TubiBox_Empty"),
                new PrefabResource("GUI_TubiManager_TubiInfo", "GUI/TubiManager/GUI_TubiManager_TubiInfo"),
                new PrefabResource("GUI_TubiManager_EvolutionBox", "GUI/TubiManager/GUI_TubiManager_EvolutionBox"),
                new PrefabResource("GUI_TubiManager", "GUI/TubiManager/GUI_TubiManager"),
                new PrefabResource("GUI_TubiManager_EvolutionPage", "GUI/TubiManager/GUI_TubiManager_EvolutionPage")
            });
            private static IList<IResource> __ts_internal_recursiveLookupCache = null;

            /// <summary>
            /// The constructor is private, so the class is used only through its static members.
            /// </summary>
            TubiManager() {
            }

            public static PrefabResource GUI_TubiManager_TubiBox {
                get { return __ts_internal_resources[0] as PrefabResource; }
            }

            public static PrefabResource GUI_TubiManager_TubiBox_Empty {
                get { return __ts_internal_resources[1] as PrefabResource; }
            }

            public static PrefabResource GUI_TubiManager_TubiInfo {
                get { return __ts_internal_resources[2] as PrefabResource; }
            }

            public static PrefabResource GUI_TubiManager_EvolutionBox {
                get { return __ts_internal_resources[3] as PrefabResource; }
            }

            public static PrefabResource GUI_TubiManager {
                // The main GUI_TubiManager prefab is fifth in the initializer, so it reads index
                // 4, not 0.
                get { return __ts_internal_resources[4] as PrefabResource; }
            }

            public static PrefabResource GUI_TubiManager_EvolutionPage {
                get { return __ts_internal_resources[5] as PrefabResource; }
            }

            /// <summary>
            /// Returns the read-only wrapper itself, so callers share one instance and cannot
            /// change the six entries through it.
            /// </summary>
            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }
        }
    }
}
