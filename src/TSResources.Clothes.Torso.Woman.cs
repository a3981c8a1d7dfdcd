/*
 * Exposes a fixed catalogue of sprite assets for woman torso clothing as nested static classes
 * whose nesting mirrors the asset paths under Clothes/Torso/Woman/Adult, split into the Strong,
 * Icon and Slim folders. Each of those three leaf classes holds a read-only array of twenty
 * Resource<Sprite> entries and one named property per entry, and each property casts a fixed index
 * of that array, so the properties depend on the array order. Each level's GetContentsRecursive
 * joins its own entries with its children's recursive results and caches the list on the first
 * call, so Woman and Adult each yield 60 entries, 20 from each leaf. The generic overloads hand
 * those listings to TypeSafeUtil.GetResourcesOfType, and UnloadAll passes a level's own listing to
 * TypeSafeUtil.UnloadAll.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;

public sealed partial class TSResources
{
    public sealed partial class Clothes
    {
        public sealed partial class Torso
        {
            /// <summary>
            /// Passes Torso's non-generic GetContents result to TypeSafeUtil.GetResourcesOfType to
            /// get a list typed by TResource; the constraint limits TResource to Unity object types
            /// such as Sprite.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.GetContents());
            }
            /// <summary>
            /// Same narrowing as the overload above, applied to Torso's recursive listing instead
            /// of its own entries.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.GetContentsRecursive());
            }
            /// <summary>
            /// Hands Torso's non-recursive listing to TypeSafeUtil.UnloadAll; the recursive
            /// counterpart below passes the deeper listing instead.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.GetContents());
            }
            /// <summary>
            /// Recursive variant of UnloadAll, passing Torso's recursive listing to
            /// TypeSafeUtil.UnloadAll.
            /// </summary>
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.GetContentsRecursive());
            }
            /// <summary>
            /// Torso's own entries: an empty array wrapped in a ReadOnlyCollection, so a caller
            /// holding it cannot add or remove items, because those calls throw
            /// NotSupportedException. Woman and Adult each declare a field with this same name, and
            /// inside those classes the nearer declaration hides this one.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
            {
            });
            public sealed partial class Woman
            {
                /// <summary>
                /// The private constructor stops code outside Woman from creating instances; its
                /// public members are all static and are called on the type.
                /// </summary>
                private Woman()
                {
                }
                /// <summary>
                /// Returns Woman's own field declared further down, not Torso's field of the same
                /// name, because the nearer declaration hides the outer one. That array is empty,
                /// so this returns zero entries.
                /// </summary>
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }
                /// <summary>
                /// Null until the first GetContentsRecursive call fills it. Nothing here resets it,
                /// so the listing stays fixed for the rest of the run once built.
                /// </summary>
                private static IList<IResource> __ts_internal_recursiveLookupCache;

                /// <summary>
                /// On the first call this builds Woman's own zero entries followed by Adult's
                /// recursive 60: Strong, Icon and Slim with 20 each. Later calls return that same
                /// list instance without rebuilding it.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                    {
                        return __ts_internal_recursiveLookupCache;
                    }
                    else
                    {
                        // The result is a plain List, not a read-only wrapper. A caller that
                        // modifies the returned IList therefore changes what every later call
                        // returns.
                        List<IResource> list = new List<IResource>();
                        list.AddRange(GetContents());
                        // Adult's recursive listing is cached as well, so Woman's first call also
                        // fills Adult's cache, and each leaf is walked only once.
                        list.AddRange(TSResources.Clothes.Torso.Woman.Adult.GetContentsRecursive());
                        // If two threads reach this branch together, each builds an equal list and
                        // the later assignment is the one kept.
                        __ts_internal_recursiveLookupCache = list;
                        return __ts_internal_recursiveLookupCache;
                    }
                }

                /// <summary>
                /// Narrows Woman's own listing, which is empty, so this overload has no entries to
                /// return for any TResource.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.GetContents());
                }
                /// <summary>
                /// Narrows the 60-entry recursive listing; every entry in the three leaves is a
                /// Resource&lt;Sprite&gt;, so Sprite is the type that matches them through this
                /// level.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.GetContentsRecursive());
                }
                /// <summary>
                /// Woman's own listing is empty, so this call reaches none of the sprites held by
                /// the Adult leaves. Those are released through the recursive variant or through a
                /// leaf's own UnloadAll.
                /// </summary>
                public static void UnloadAll()
                {
                    TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.Woman.GetContents());
                }
                /// <summary>
                /// Passes all 60 recursive entries from the three Adult leaves to
                /// TypeSafeUtil.UnloadAll.
                /// </summary>
                private void UnloadAllRecursive()
                {
                    TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.Woman.GetContentsRecursive());
                }
                /// <summary>
                /// Woman's own entry array, empty and read-only. Inside Woman it hides Torso's
                /// field of the same name, and Adult in turn hides it with its own field.
                /// </summary>
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                });
                public sealed partial class Adult
                {
                    /// <summary>
                    /// The private constructor keeps other code from creating Adult instances;
                    /// callers use its static members.
                    /// </summary>
                    private Adult()
                    {
                    }
                    /// <summary>
                    /// Returns Adult's own field, which is empty; the sprites are held by the
                    /// Strong, Icon and Slim classes instead.
                    /// </summary>
                    public static IList<IResource> GetContents()
                    {
                        return __ts_internal_resources;
                    }
                    /// <summary>
                    /// Can be filled by a direct call or as a side effect of Woman's first
                    /// recursive build, whichever comes first.
                    /// </summary>
                    private static IList<IResource> __ts_internal_recursiveLookupCache;

                    /// <summary>
                    /// Concatenates in a fixed order: Adult's zero own entries, then Strong at
                    /// positions 0–19 of the result, Icon at 20–39 and Slim at 40–59. A name that
                    /// exists in all three leaves therefore appears three times, once per leaf,
                    /// each time with a different folder path.
                    /// </summary>
                    public static IList<IResource> GetContentsRecursive()
                    {
                        if (__ts_internal_recursiveLookupCache != null)
                        {
                            return __ts_internal_recursiveLookupCache;
                        }
                        else
                        {
                            List<IResource> list = new List<IResource>();
                            list.AddRange(GetContents());
                            // Strong's entries come first; reordering these three calls changes
                            // the positions that callers see in the combined list.
                            list.AddRange(TSResources.Clothes.Torso.Woman.Adult.Strong.GetContentsRecursive());
                            list.AddRange(TSResources.Clothes.Torso.Woman.Adult.Icon.GetContentsRecursive());
                            // Slim is added last, so its twenty entries end the list at position
                            // 59.
                            list.AddRange(TSResources.Clothes.Torso.Woman.Adult.Slim.GetContentsRecursive());
                            // The cached object is a mutable List, the same one Woman's recursive
                            // build copies from on its first call.
                            __ts_internal_recursiveLookupCache = list;
                            return __ts_internal_recursiveLookupCache;
                        }
                    }

                    /// <summary>
                    /// Narrows Adult's own listing, which is empty, so no sprites come back from
                    /// this overload.
                    /// </summary>
                    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                    {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.Adult.GetContents());
                    }
                    /// <summary>
                    /// Narrows the 60-entry combined listing built by GetContentsRecursive above.
                    /// </summary>
                    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                    {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.Adult.GetContentsRecursive());
                    }
                    /// <summary>
                    /// Adult's own listing is empty, so this call passes no leaf sprites to
                    /// TypeSafeUtil.UnloadAll.
                    /// </summary>
                    public static void UnloadAll()
                    {
                        TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.Woman.Adult.GetContents());
                    }
                    /// <summary>
                    /// Recursive variant covering the combined 60 entries of all three leaves.
                    /// </summary>
                    private void UnloadAllRecursive()
                    {
                        TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.Woman.Adult.GetContentsRecursive());
                    }
                    /// <summary>
                    /// Adult's own empty, read-only entry array; inside Adult it hides the fields
                    /// of the same name in Woman and Torso.
                    /// </summary>
                    private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                    {
                    });
                    /// <summary>
                    /// Leaf class for the Strong folder, with 20 sprite entries and one accessor
                    /// property per entry. It has no nested classes, so its recursive listing holds
                    /// the same entries as its own.
                    /// </summary>
                    public sealed class Strong
                    {
                        /// <summary>
                        /// The private constructor keeps Strong from being created outside the
                        /// class; every member except UnloadAllRecursive is static.
                        /// </summary>
                        private Strong()
                        {
                        }
                        /// <summary>
                        /// Order matters: each property below reads a fixed index into this array,
                        /// so inserting, removing or reordering an entry shifts which sprite every
                        /// later property returns. An entry of another Resource type at an accessed
                        /// index would make that property's cast throw InvalidCastException. Each
                        /// path is the folder chain of the class nesting followed by the entry's
                        /// name.
                        /// </summary>
                        private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                        {
                            new Resource<UnityEngine.Sprite>("dress_torso_fernanfloo_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_fernanfloo_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_11", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_11"),
                            new Resource<UnityEngine.Sprite>("dress_torso_brksedu_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_brksedu_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_08", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_08"),
                            new Resource<UnityEngine.Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_ratoborrachudo_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_malena_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_malena_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_04", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_04"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_03", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_03"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_10", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_10"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_12", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_12"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_09", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_09"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_02", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_02"),
                            new Resource<UnityEngine.Sprite>("dress_torso_rubius_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_rubius_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_07", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_07"),
                            new Resource<UnityEngine.Sprite>("dress_torso_paula_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_paula_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_05", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_05"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_06", "Clothes/Torso/Woman/Adult/Strong/dress_torso_female_06"),
                            new Resource<UnityEngine.Sprite>("dress_torso_byviruzz_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_byviruzz_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_damiani_01", "Clothes/Torso/Woman/Adult/Strong/dress_torso_damiani_01"),
                        });
                        /// <summary>
                        /// Returns the read-only array itself, the same instance on every call, so
                        /// modifying it through the IList throws rather than changing the
                        /// catalogue.
                        /// </summary>
                        public static IList<IResource> GetContents()
                        {
                            return __ts_internal_resources;
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_fernanfloo_01
                        {
                            get
                            {
                                // Index 0 is the first array entry. Icon and Slim hold a sprite of
                                // the same name at indexes 10 and 12, so the name alone never
                                // fixes the index.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_11
                        {
                            get
                            {
                                // The cast turns the stored IResource back into Resource<Sprite>;
                                // it succeeds because the entry at index 1 was created as one.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_brksedu_01
                        {
                            get
                            {
                                // Index 2 here; Icon and Slim store their entry of this name at
                                // indexes 1 and 9.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_08
                        {
                            get
                            {
                                // Index 3 matches the fourth entry in the array above; Slim's
                                // property of the same name reads index 16.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_ratoborrachudo_01
                        {
                            get
                            {
                                // Index 4, the same position Slim uses for its entry of this name,
                                // while Icon uses 12.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_malena_01
                        {
                            get
                            {
                                // Index 5 here; the Icon and Slim entries of this name sit at 2
                                // and 17.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_04
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_03
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_10
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[8];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_01
                        {
                            get
                            {
                                // Index 9; Icon keeps its entry of this name first, at index 0,
                                // and Slim at index 8.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[9];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_12
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[10];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_09
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[11];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_02
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[12];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_rubius_01
                        {
                            get
                            {
                                // Index 13 here; Icon stores its entry of this name last, at 19,
                                // and Slim at 10.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[13];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_07
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[14];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_paula_01
                        {
                            get
                            {
                                // Index 15; the same name is Slim's first entry, at index 0.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[15];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_05
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[16];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_06
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[17];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_byviruzz_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[18];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_damiani_01
                        {
                            get
                            {
                                // Index 19 is the last valid position in the twenty-entry array;
                                // any higher index would throw ArgumentOutOfRangeException.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[19];
                            }
                        }
                        /// <summary>
                        /// Null until GetContentsRecursive is called directly or through Adult's
                        /// recursive build.
                        /// </summary>
                        private static IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// With no nested classes, the cached listing copies the 20 own entries in
                        /// the same order, but into a mutable List instead of the read-only array.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive()
                        {
                            if (__ts_internal_recursiveLookupCache != null)
                            {
                                return __ts_internal_recursiveLookupCache;
                            }
                            else
                            {
                                // The copy keeps the leaf's read-only array out of the cache, so a
                                // caller's changes to the cache do not reach it.
                                List<IResource> list = new List<IResource>();
                                list.AddRange(GetContents());
                                __ts_internal_recursiveLookupCache = list;
                                return __ts_internal_recursiveLookupCache;
                            }
                        }

                        /// <summary>
                        /// Narrows Strong's 20 own entries, all Resource&lt;Sprite&gt;, by
                        /// TResource.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.Adult.Strong.GetContents());
                        }
                        /// <summary>
                        /// Gives the same narrowing as the overload above, because the recursive
                        /// listing here holds the same 20 entries.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.Adult.Strong.GetContentsRecursive());
                        }
                        /// <summary>
                        /// Unlike the levels above, this level's own listing holds all 20 sprites,
                        /// so this call is the one that passes them to TypeSafeUtil.UnloadAll.
                        /// </summary>
                        public static void UnloadAll()
                        {
                            TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.Woman.Adult.Strong.GetContents());
                        }
                        /// <summary>
                        /// Passes the same 20 entries as UnloadAll, since the recursive listing
                        /// adds nothing at this level.
                        /// </summary>
                        private void UnloadAllRecursive()
                        {
                            TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.Woman.Adult.Strong.GetContentsRecursive());
                        }
                    }
                    /// <summary>
                    /// Leaf class for the Icon folder, with the same shape as Strong: 20 sprite
                    /// entries, index-based accessors and a cached recursive listing equal to its
                    /// own entries.
                    /// </summary>
                    public sealed class Icon
                    {
                        /// <summary>
                        /// The private constructor keeps Icon from being created outside the class.
                        /// </summary>
                        private Icon()
                        {
                        }
                        /// <summary>
                        /// Holds the same 20 names as Strong but in a different order and with
                        /// paths under the Icon folder; the accessors below index this order, not
                        /// Strong's.
                        /// </summary>
                        private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                        {
                            new Resource<UnityEngine.Sprite>("dress_torso_female_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_brksedu_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_brksedu_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_malena_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_malena_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_07", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_07"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_06", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_06"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_05", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_05"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_02", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_02"),
                            new Resource<UnityEngine.Sprite>("dress_torso_paula_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_paula_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_byviruzz_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_byviruzz_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_08", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_08"),
                            new Resource<UnityEngine.Sprite>("dress_torso_fernanfloo_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_fernanfloo_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_damiani_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_damiani_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_ratoborrachudo_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_12", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_12"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_03", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_03"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_10", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_10"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_09", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_09"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_04", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_04"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_11", "Clothes/Torso/Woman/Adult/Icon/dress_torso_female_11"),
                            new Resource<UnityEngine.Sprite>("dress_torso_rubius_01", "Clothes/Torso/Woman/Adult/Icon/dress_torso_rubius_01"),
                        });
                        /// <summary>
                        /// Returns the read-only array itself, so each call yields the same
                        /// instance.
                        /// </summary>
                        public static IList<IResource> GetContents()
                        {
                            return __ts_internal_resources;
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_01
                        {
                            get
                            {
                                // Index 0 here, whereas Strong's property of the same name reads
                                // index 9.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_brksedu_01
                        {
                            get
                            {
                                // Index 1; the entry of this name sits at 2 in Strong and 9 in
                                // Slim.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_malena_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_07
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_06
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_05
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_02
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_paula_01
                        {
                            get
                            {
                                // Index 7, the eighth entry; Slim stores the entry of this name
                                // first, at index 0.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_byviruzz_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[8];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_08
                        {
                            get
                            {
                                // Index 9 here; Strong and Slim put the entry of this name at 3
                                // and 16.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[9];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_fernanfloo_01
                        {
                            get
                            {
                                // Index 10, while Strong keeps the entry of this name first, at
                                // index 0.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[10];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_damiani_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[11];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_ratoborrachudo_01
                        {
                            get
                            {
                                // Index 12; Strong and Slim both put the entry of this name at 4.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[12];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_12
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[13];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_03
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[14];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_10
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[15];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_09
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[16];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_04
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[17];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_11
                        {
                            get
                            {
                                // Index 18; the entry of this name is second, at index 1, in
                                // Strong.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[18];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_rubius_01
                        {
                            get
                            {
                                // Index 19, the last entry; inserting an entry earlier in the
                                // array moves this property onto a different sprite.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[19];
                            }
                        }
                        /// <summary>
                        /// Null until GetContentsRecursive is first called directly or through
                        /// Adult's recursive build.
                        /// </summary>
                        private static IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// Copies Icon's 20 own entries into a List on the first call and returns
                        /// that same List from then on.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive()
                        {
                            if (__ts_internal_recursiveLookupCache != null)
                            {
                                return __ts_internal_recursiveLookupCache;
                            }
                            else
                            {
                                List<IResource> list = new List<IResource>();
                                list.AddRange(GetContents());
                                __ts_internal_recursiveLookupCache = list;
                                return __ts_internal_recursiveLookupCache;
                            }
                        }

                        /// <summary>
                        /// Narrows Icon's 20 own entries by TResource.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.Adult.Icon.GetContents());
                        }
                        /// <summary>
                        /// Same result set as the overload above, since this leaf's recursive
                        /// listing adds no nested entries.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.Adult.Icon.GetContentsRecursive());
                        }
                        /// <summary>
                        /// Passes Icon's 20 sprites, its entire catalogue, to
                        /// TypeSafeUtil.UnloadAll.
                        /// </summary>
                        public static void UnloadAll()
                        {
                            TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.Woman.Adult.Icon.GetContents());
                        }
                        /// <summary>
                        /// Passes the same 20 entries as UnloadAll, through the cached recursive
                        /// listing.
                        /// </summary>
                        private void UnloadAllRecursive()
                        {
                            TypeSafeUtil.UnloadAll(TSResources.Clothes.Torso.Woman.Adult.Icon.GetContentsRecursive());
                        }
                    }
                    public sealed partial class Slim
                    {
                        /// <summary>
                        /// The private constructor keeps Slim from being created outside the class;
                        /// Slim is reached through its static members.
                        /// </summary>
                        private Slim()
                        {
                        }
                        /// <summary>
                        /// Slim's own order of the same 20 names, with paths under the Slim folder;
                        /// each property below must keep pointing at the index of its own name in
                        /// this array.
                        /// </summary>
                        private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                        {
                            new Resource<UnityEngine.Sprite>("dress_torso_paula_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_paula_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_07", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_07"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_11", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_11"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_05", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_05"),
                            new Resource<UnityEngine.Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_ratoborrachudo_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_06", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_06"),
                            new Resource<UnityEngine.Sprite>("dress_torso_damiani_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_damiani_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_12", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_12"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_brksedu_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_brksedu_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_rubius_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_rubius_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_byviruzz_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_byviruzz_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_fernanfloo_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_fernanfloo_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_02", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_02"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_04", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_04"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_03", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_03"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_08", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_08"),
                            new Resource<UnityEngine.Sprite>("dress_torso_malena_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_malena_01"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_09", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_09"),
                            new Resource<UnityEngine.Sprite>("dress_torso_female_10", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_10"),
                        });
                        /// <summary>
                        /// Returns the read-only array, so callers cannot reorder it and break the
                        /// index-based properties.
                        /// </summary>
                        public static IList<IResource> GetContents()
                        {
                            return __ts_internal_resources;
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_paula_01
                        {
                            get
                            {
                                // Index 0; Strong and Icon keep their entry of this name at 15 and
                                // 7.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_07
                        {
                            get
                            {
                                // Index 1 here, against 14 in Strong and 3 in Icon.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_11
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_05
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_ratoborrachudo_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_06
                        {
                            get
                            {
                                // Index 5; Strong's entry of this name is at 17, Icon's at 4.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_damiani_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_12
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_01
                        {
                            get
                            {
                                // Index 8; in Icon the entry of this name is first, at 0.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[8];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_brksedu_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[9];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_rubius_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[10];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_byviruzz_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[11];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_fernanfloo_01
                        {
                            get
                            {
                                // Index 12, while Strong keeps the entry of this name at 0 and
                                // Icon at 10.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[12];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_02
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[13];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_04
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[14];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_03
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[15];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_08
                        {
                            get
                            {
                                // Index 16; the entry of this name is at 3 in Strong and 9 in
                                // Icon.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[16];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_malena_01
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[17];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_09
                        {
                            get
                            {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[18];
                            }
                        }
                        public static Resource<UnityEngine.Sprite> dress_torso_female_10
                        {
                            get
                            {
                                // Index 19, the last of the twenty entries; Strong and Icon hold
                                // their entry of this name at 8 and 15.
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[19];
                            }
                        }
                        /// <summary>
                        /// Null until the first GetContentsRecursive call, made directly or by
                        /// Adult when it builds positions 40–59 of its combined list.
                        /// </summary>
                        private static IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// Copies the 20 own entries once, in array order, and returns the cached
                        /// List on every later call.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive()
                        {
                            if (__ts_internal_recursiveLookupCache != null)
                            {
                                return __ts_internal_recursiveLookupCache;
                            }
                            else
                            {
                                List<IResource> list = new List<IResource>();
                                list.AddRange(GetContents());
                                __ts_internal_recursiveLookupCache = list;
                                return __ts_internal_recursiveLookupCache;
                            }
                        }

                        /// <summary>
                        /// Narrows Slim's 20 own entries by TResource.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.Adult.Slim.GetContents());
                        }
                        /// <summary>
                        /// Narrows the cached recursive listing, which holds the same 20 entries as
                        /// GetContents.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.Clothes.Torso.Woman.Adult.Slim.GetContentsRecursive());
                        }
                    }
                }
            }
        }
    }
}
