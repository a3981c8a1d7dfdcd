/*
 * Holds fixed catalogs of GUI prefabs, one nested class per screen, where each entry pairs a name
 * with a path under GUI/ whose folder matches the class. Each class keeps two static lists: the
 * read-only entry list, and a lazily built cache for the recursive listing. Named getters read
 * entries by position from the entry list. The typed listings and the unload calls both pass a
 * list to TypeSafeUtil. Language fills its list in a static constructor, the other full classes
 * use field initializers, and Friends declares its fields without values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;

public sealed partial class TSResources {

    public sealed partial class GUI {
        public sealed partial class Language {
            /// <summary>
            /// Reads position 0 of the list built in the static constructor. The cast holds because
            /// that entry is created as a PrefabResource; a different resource kind placed first
            /// would make this getter throw InvalidCastException.
            /// </summary>
            public static PrefabResource GUI_Language { get => (PrefabResource)__ts_internal_resources[0]; }

            /// <summary>
            /// Returns the read-only list itself, not a copy, so every caller shares one instance.
            /// Add or Remove through this IList throws NotSupportedException, because
            /// ReadOnlyCollection rejects changes.
            /// </summary>
            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// Builds the flattened listing on the first call and keeps it. Language has no nested
            /// catalog, so the result holds the same single entry that GetContents gives.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                // A non-null cache means an earlier call already built the list, so the same List
                // instance comes back without copying again.
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                // Copies the entry references into a new, writable List. The cache is therefore a
                // separate object from the read-only list, though both hold the same
                // PrefabResource objects.
                newRecursiveList.AddRange(GetContents());

                // Storing the list before returning makes every later call take the early return
                // above.
                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// The constraint limits TResource to UnityEngine.Object types. Which entries count as
            /// matching is decided inside TypeSafeUtil.GetResourcesOfType; this method only
            /// supplies the flat list.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            /// <summary>
            /// Works over the cached recursive list instead of the flat one. The two hold the same
            /// entries here, so both typed listings are given identical input.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            /// <summary>
            /// Passes the flat list to TypeSafeUtil.UnloadAll, which decides what unloading means
            /// for each entry.
            /// </summary>
            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            /// <summary>
            /// This method has no access modifier and no static keyword, so it is a private
            /// instance method. It passes the recursive list where UnloadAll passes the flat one.
            /// </summary>
            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());

            /// <summary>
            /// The static constructor runs once, before the first access to any static member of
            /// Language. As a result, GUI_Language and GetContents never see the list unassigned.
            /// </summary>
            static Language() {
                // Array order fixes the index each getter uses. Here the one entry sits at
                // position 0, which is what GUI_Language reads.
                __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                    new PrefabResource("GUI_Language",   "GUI/Language/GUI_Language"),
                });
            }
        }

        /// <summary>
        /// Follows the same layout as Language, but fills its list with a field initializer instead
        /// of a static constructor.
        /// </summary>
        public sealed class Map {
            /// <summary>
            /// The first argument is the name the getter exposes, and the second is a path whose
            /// folder repeats the class name. For example, "GUI/Map/GUI_Map" sits in the Map
            /// folder.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_Map",   "GUI/Map/GUI_Map"),
            });
            /// <summary>
            /// Reads position 0, the only entry. An empty array would make this getter throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            public static PrefabResource GUI_Map { get => (PrefabResource)__ts_internal_resources[0]; }

            /// <summary>
            /// Stays null until the first GetContentsRecursive call. Nothing in this class sets it
            /// back to null, so the first list built is the one used from then on.
            /// </summary>
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// The private constructor stops code outside the class from creating instances, so
            /// members are reached through the class name.
            /// </summary>
            private Map() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// With one entry, the first call caches a one-item list, and later calls return that
            /// same list.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Groups four Ranking prefabs. The named getters depend on the exact order of the array.
        /// </summary>
        public sealed class Ranking {
            /// <summary>
            /// The getters follow this order: 0 is TierInfoPage, 1 is Item, 2 is GUI_Ranking and 3
            /// is Tier. Inserting an entry at the front would shift every getter. GUI_Ranking would
            /// then read what is now index 1, GUI_Ranking_Item.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_Ranking_TierInfoPage",   "GUI/Ranking/GUI_Ranking_TierInfoPage"),
                new PrefabResource("GUI_Ranking_Item",   "GUI/Ranking/GUI_Ranking_Item"),
                new PrefabResource("GUI_Ranking",   "GUI/Ranking/GUI_Ranking"),
                new PrefabResource("GUI_Ranking_Tier",   "GUI/Ranking/GUI_Ranking_Tier"),
            });
            public static PrefabResource GUI_Ranking_TierInfoPage { get => (PrefabResource)__ts_internal_resources[0]; }
            public static PrefabResource GUI_Ranking_Item { get => (PrefabResource)__ts_internal_resources[1]; }
            /// <summary>
            /// The main Ranking prefab is at index 2, not 0, because the index follows its place in
            /// the array rather than its name.
            /// </summary>
            public static PrefabResource GUI_Ranking { get => (PrefabResource)__ts_internal_resources[2]; }
            /// <summary>
            /// Index 3 is the last entry. Removing any array element would make this getter throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            public static PrefabResource GUI_Ranking_Tier { get => (PrefabResource)__ts_internal_resources[3]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private Ranking() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// On the first call, the four entry references are copied into the cache. Later calls
            /// return that four-item list as is.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Groups five Tutorial prefabs. Some names lack the GUI_ prefix, yet all of their paths
        /// still lie under GUI/Tutorial.
        /// </summary>
        public sealed class Tutorial {
            /// <summary>
            /// In each entry the name equals the last segment of the path. The getter name also
            /// equals the first argument, so renaming one without the others breaks that match.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_Tutorial_Bocadillo",   "GUI/Tutorial/GUI_Tutorial_Bocadillo"),
                new PrefabResource("GUI_Bocadillo_Ideas",   "GUI/Tutorial/GUI_Bocadillo_Ideas"),
                new PrefabResource("HandTutorialDuelDrag",   "GUI/Tutorial/HandTutorialDuelDrag"),
                new PrefabResource("HandTutorial",   "GUI/Tutorial/HandTutorial"),
                new PrefabResource("HandTutorialDuel",   "GUI/Tutorial/HandTutorialDuel"),
            });
            public static PrefabResource GUI_Tutorial_Bocadillo { get => (PrefabResource)__ts_internal_resources[0]; }
            public static PrefabResource GUI_Bocadillo_Ideas { get => (PrefabResource)__ts_internal_resources[1]; }
            /// <summary>
            /// HandTutorialDuelDrag is at index 2, although its name sorts after HandTutorialDuel.
            /// Index follows array order, not alphabetical order.
            /// </summary>
            public static PrefabResource HandTutorialDuelDrag { get => (PrefabResource)__ts_internal_resources[2]; }
            public static PrefabResource HandTutorial { get => (PrefabResource)__ts_internal_resources[3]; }
            /// <summary>
            /// Index 4 is the last of five entries, so this getter needs the array to keep at least
            /// five elements.
            /// </summary>
            public static PrefabResource HandTutorialDuel { get => (PrefabResource)__ts_internal_resources[4]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private Tutorial() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// The cached list holds all five Tutorial entries in array order, with no nested
            /// catalogs added.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Holds a single prefab, so its flat list, recursive list and getter all refer to the same
        /// one entry.
        /// </summary>
        public sealed class CardUpgrade {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_CardUpgrade",   "GUI/CardUpgrade/GUI_CardUpgrade"),
            });
            /// <summary>
            /// Reads position 0 of the one-entry list.
            /// </summary>
            public static PrefabResource GUI_CardUpgrade { get => (PrefabResource)__ts_internal_resources[0]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private CardUpgrade() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// After the first call, the cached list for this class contains exactly one
            /// PrefabResource.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Groups two prefabs. The item entry comes first and the screen entry second.
        /// </summary>
        public sealed class CardsManager {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_CardsManager_Card",   "GUI/CardsManager/GUI_CardsManager_Card"),
                new PrefabResource("GUI_CardsManager",   "GUI/CardsManager/GUI_CardsManager"),
            });
            /// <summary>
            /// The item prefab is index 0, because it is listed first.
            /// </summary>
            public static PrefabResource GUI_CardsManager_Card { get => (PrefabResource)__ts_internal_resources[0]; }
            /// <summary>
            /// The screen prefab is index 1, the second array element.
            /// </summary>
            public static PrefabResource GUI_CardsManager { get => (PrefabResource)__ts_internal_resources[1]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private CardsManager() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// The cache is built once, from the two entries, in the order item then screen.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Has the same item-first, screen-second layout as CardsManager.
        /// </summary>
        public sealed class Kitchen {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_Kitchen_Item",   "GUI/Kitchen/GUI_Kitchen_Item"),
                new PrefabResource("GUI_Kitchen",   "GUI/Kitchen/GUI_Kitchen"),
            });
            /// <summary>
            /// Index 0 is the item entry.
            /// </summary>
            public static PrefabResource GUI_Kitchen_Item { get => (PrefabResource)__ts_internal_resources[0]; }
            /// <summary>
            /// Index 1 is the screen entry.
            /// </summary>
            public static PrefabResource GUI_Kitchen { get => (PrefabResource)__ts_internal_resources[1]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private Kitchen() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// The first call copies both Kitchen entries into the cache.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Holds a single prefab at position 0.
        /// </summary>
        public sealed class Profile {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_Profile",   "GUI/Profile/GUI_Profile"),
            });
            /// <summary>
            /// Reads index 0. The cast succeeds because the entry was created as a PrefabResource.
            /// </summary>
            public static PrefabResource GUI_Profile { get => (PrefabResource)__ts_internal_resources[0]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private Profile() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// The cache for this class ends up as a one-element List.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Reverses the order used by Kitchen and CardsManager: here the screen is index 0 and the
        /// item is index 1. Check the array rather than assuming the order from a sibling class.
        /// </summary>
        public sealed class Inventory {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_Inventory",   "GUI/Inventory/GUI_Inventory"),
                new PrefabResource("GUI_Inventory_Item",   "GUI/Inventory/GUI_Inventory_Item"),
            });
            /// <summary>
            /// The screen prefab is at index 0 in this class.
            /// </summary>
            public static PrefabResource GUI_Inventory { get => (PrefabResource)__ts_internal_resources[0]; }
            /// <summary>
            /// The item prefab is at index 1 in this class.
            /// </summary>
            public static PrefabResource GUI_Inventory_Item { get => (PrefabResource)__ts_internal_resources[1]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private Inventory() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// The cached list keeps the same screen-first order as the array.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Holds one prefab whose name is all upper case, while its folder name Contextual is mixed
        /// case.
        /// </summary>
        public sealed class Contextual {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_CONTEXTUAL",   "GUI/Contextual/GUI_CONTEXTUAL"),
            });
            /// <summary>
            /// The getter name copies the upper-case entry name, and reads index 0.
            /// </summary>
            public static PrefabResource GUI_CONTEXTUAL { get => (PrefabResource)__ts_internal_resources[0]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private Contextual() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// The recursive result holds only the single Contextual entry.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        /// <summary>
        /// Holds a single prefab, following the field-initializer layout.
        /// </summary>
        public sealed class ChestLoot {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_ChestLoot",   "GUI/ChestLoot/GUI_ChestLoot"),
            });
            /// <summary>
            /// Reads the only entry, at index 0.
            /// </summary>
            public static PrefabResource GUI_ChestLoot { get => (PrefabResource)__ts_internal_resources[0]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private ChestLoot() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// The first call caches a one-item copy of the list.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Holds a single prefab at index 0.
        /// </summary>
        public sealed class TubiBot {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_TubiBot",   "GUI/TubiBot/GUI_TubiBot"),
            });
            /// <summary>
            /// Reads position 0 and casts it to PrefabResource.
            /// </summary>
            public static PrefabResource GUI_TubiBot { get => (PrefabResource)__ts_internal_resources[0]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private TubiBot() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// Later calls return the cached one-item list without rebuilding it.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Holds a single prefab at index 0, with the same members as the other one-entry classes.
        /// </summary>
        public sealed class Loading {
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new[] {
                new PrefabResource("GUI_Loading",   "GUI/Loading/GUI_Loading"),
            });
            /// <summary>
            /// Reads index 0 of the one-entry list.
            /// </summary>
            public static PrefabResource GUI_Loading { get => (PrefabResource)__ts_internal_resources[0]; }

            private static IList<IResource> __ts_internal_recursiveLookupCache;

            private Loading() { }

            public static IList<IResource> GetContents() => __ts_internal_resources;
            /// <summary>
            /// After the first call, the cache holds the Loading entry and is returned from then
            /// on.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;

                var newRecursiveList = new List<IResource>();
                newRecursiveList.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = newRecursiveList;
                return __ts_internal_recursiveLookupCache;
            }

            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());

            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                => TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());

            public static void UnloadAll()
                => TypeSafeUtil.UnloadAll(GetContents());

            void UnloadAllRecursive()
                => TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        public sealed partial class Friends {
            /// <summary>
            /// No initializer is given, and no static constructor appears in this part. The list
            /// stays null until something assigns it.
            /// </summary>
            private static IList<IResource> __ts_internal_resources;

            /// <summary>
            /// Declared the same way as the cache in the other classes, and likewise null until it
            /// is assigned.
            /// </summary>
            private static IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// The private constructor keeps code outside the class from creating instances, as in
            /// the sibling classes.
            /// </summary>
            private Friends() { }
        }
    }
}
