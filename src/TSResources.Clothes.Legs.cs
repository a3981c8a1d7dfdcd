/*
 * Builds a nested static catalogue of leg and arm clothing sprites, where each nested class holds
 * a fixed read-only list of Resource<Sprite> entries that pair a short name with a resource path
 * under Clothes/. Named properties read entries from that list by a fixed index, so each index has
 * to match the entry's position in the array that fills the list. GetContents returns a class's
 * own list. GetContentsRecursive appends the recursive lists of the child classes it names, in a
 * set order, and keeps the result in a static cache after the first call. The generic overloads
 * and UnloadAll pass these lists on to TypeSafeUtil, and UnloadAll passes only a class's own
 * entries, never those of its children.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using TypeSafe;

public sealed partial class TSResources {
    public sealed partial class Clothes {
        public sealed partial class Legs {
            public sealed partial class Kid {
                /// <summary>
                /// Runs once, before the first use of any static member of Kid, so the index-based
                /// properties below always see a filled list. Kid's GetContentsRecursive names no
                /// child classes, so its recursive list holds these same 16 entries in the same
                /// order.
                /// </summary>
                static Kid() {
                    // The array order fixes each entry's index: counting from zero, slot 12 is
                    // dress_pants_07 with path Clothes/Legs/Kid/dress_pants_07, which is what the
                    // dress_pants_07 property returns. Wrapping the array in ReadOnlyCollection
                    // makes Add, Remove and index writes through IList throw
                    // NotSupportedException.
                    __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                        new Resource<Sprite>("dress_pants_female_02", "Clothes/Legs/Kid/dress_pants_female_02"),
                        new Resource<Sprite>("dress_pants_female_03", "Clothes/Legs/Kid/dress_pants_female_03"),
                        new Resource<Sprite>("dress_pants_female_08", "Clothes/Legs/Kid/dress_pants_female_08"),
                        new Resource<Sprite>("dress_pants_01", "Clothes/Legs/Kid/dress_pants_01"),
                        new Resource<Sprite>("dress_pants_female_01", "Clothes/Legs/Kid/dress_pants_female_01"),
                        new Resource<Sprite>("dress_pants_female_06", "Clothes/Legs/Kid/dress_pants_female_06"),
                        new Resource<Sprite>("dress_pants_05", "Clothes/Legs/Kid/dress_pants_05"),
                        new Resource<Sprite>("dress_pants_02", "Clothes/Legs/Kid/dress_pants_02"),
                        new Resource<Sprite>("dress_pants_female_07", "Clothes/Legs/Kid/dress_pants_female_07"),
                        new Resource<Sprite>("dress_pants_08", "Clothes/Legs/Kid/dress_pants_08"),
                        new Resource<Sprite>("dress_pants_female_04", "Clothes/Legs/Kid/dress_pants_female_04"),
                        new Resource<Sprite>("dress_pants_04", "Clothes/Legs/Kid/dress_pants_04"),
                        new Resource<Sprite>("dress_pants_07", "Clothes/Legs/Kid/dress_pants_07"),
                        new Resource<Sprite>("dress_pants_03", "Clothes/Legs/Kid/dress_pants_03"),
                        new Resource<Sprite>("dress_pants_female_05", "Clothes/Legs/Kid/dress_pants_female_05"),
                        new Resource<Sprite>("dress_pants_06", "Clothes/Legs/Kid/dress_pants_06")
                    });
                }

                /// <summary>
                /// Reads slot 12 and casts it to Resource&lt;Sprite&gt;; the cast holds because
                /// every entry in the array is built as Resource&lt;Sprite&gt;. Inserting or
                /// reordering array entries without updating these indices makes a property return
                /// a different sprite, and an index of 16 or more throws
                /// ArgumentOutOfRangeException.
                /// </summary>
                public static Resource<Sprite> dress_pants_07 {
                    get { return (Resource<Sprite>) __ts_internal_resources[12]; }
                }

                /// <summary>
                /// Slot 13 is the fourteenth array entry, path Clothes/Legs/Kid/dress_pants_03.
                /// </summary>
                public static Resource<Sprite> dress_pants_03 {
                    get { return (Resource<Sprite>) __ts_internal_resources[13]; }
                }

                /// <summary>
                /// Slot 14; the same name also exists in Woman.Adult.Slim and Woman.Adult.Strong,
                /// but each class returns only its own entry with its own path.
                /// </summary>
                public static Resource<Sprite> dress_pants_female_05 {
                    get { return (Resource<Sprite>) __ts_internal_resources[14]; }
                }

                /// <summary>
                /// Slot 15 is the last entry of the 16-entry list.
                /// </summary>
                public static Resource<Sprite> dress_pants_06 {
                    get { return (Resource<Sprite>) __ts_internal_resources[15]; }
                }

                /// <summary>
                /// Returns the read-only list field itself, so every caller gets the same instance.
                /// </summary>
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// With no child classes, the recursive result is a List holding the 16 direct
                /// entries, built on the first call and then reused.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    // The cache is null only until the first call; after that the same List object
                    // is returned without being rebuilt.
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var allResources = new List<IResource>();
                    allResources.AddRange(GetContents());

                    // Storing the list before returning is what lets later calls take the early
                    // return above.
                    __ts_internal_recursiveLookupCache = allResources;

                    return __ts_internal_recursiveLookupCache;
                }

                /// <summary>
                /// Passes the direct list to TypeSafeUtil.GetResourcesOfType; the where clause
                /// limits TResource to UnityEngine.Object types such as Sprite.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                /// <summary>
                /// Same call over the recursive list, which for Kid holds the same entries as the
                /// direct one.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                /// <summary>
                /// Passes only Kid's direct list to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
            /// <summary>
            /// Holds no sprites of its own and only groups the Adult subtree: GetContents yields an
            /// empty list, while GetContentsRecursive reaches Adult and, through it, Slim.
            /// </summary>
            public sealed class Man {
                /// <summary>
                /// Null until the first GetContentsRecursive call fills it.
                /// </summary>
                static IList<IResource> __ts_internal_recursiveLookupCache;

                /// <summary>
                /// The private constructor leaves the class usable only through its static members.
                /// </summary>
                Man() {}

                /// <summary>
                /// An empty but non-null list, so GetContents never returns null and a parent's
                /// AddRange adds nothing from here.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                });

                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// Worked count: 0 own entries plus Adult's recursive 8 (0 of Adult's own plus
                /// Slim's 8) gives a cached list of 8 Slim sprites.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var allResources = new List<IResource>();
                    allResources.AddRange(GetContents());
                    // Calling Adult here also fills Adult's own cache, so Man and Adult each keep
                    // a separate List built from the same entry objects.
                    allResources.AddRange(TSResources.Clothes.Legs.Man.Adult.GetContentsRecursive());

                    __ts_internal_recursiveLookupCache = allResources;

                    return __ts_internal_recursiveLookupCache;
                }

                /// <summary>
                /// Over the empty direct list, so the result holds no entries.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                /// <summary>
                /// Works over the 8 cached entries; for TResource = Sprite all 8 are
                /// Resource&lt;Sprite&gt;.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                /// <summary>
                /// The direct list is empty, so no Slim entries are passed on by this call.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }

                /// <summary>
                /// The middle level between Man and Slim; its own list is empty and its recursive
                /// list is Slim's.
                /// </summary>
                public sealed class Adult {
                    static IList<IResource> __ts_internal_recursiveLookupCache;

                    Adult() {}

                    /// <summary>
                    /// Empty and non-null, like Man's, so only Slim contributes entries upward.
                    /// </summary>
                    static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                    });

                    public static IList<IResource> GetContents() {
                        return __ts_internal_resources;
                    }

                    /// <summary>
                    /// Result: 0 own entries plus Slim's 8, cached after the first call.
                    /// </summary>
                    public static IList<IResource> GetContentsRecursive() {
                        if (__ts_internal_recursiveLookupCache != null)
                            return __ts_internal_recursiveLookupCache;

                        var allResources = new List<IResource>();
                        allResources.AddRange(GetContents());
                        // Slim is the only child named, so adding another subfolder class requires
                        // another AddRange here, or its entries never reach Adult, Man or any
                        // caller of their recursive lists.
                        allResources.AddRange(TSResources.Clothes.Legs.Man.Adult.Slim.GetContentsRecursive());

                        __ts_internal_recursiveLookupCache = allResources;

                        return __ts_internal_recursiveLookupCache;
                    }

                    /// <summary>
                    /// Filters an empty list.
                    /// </summary>
                    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                    }

                    /// <summary>
                    /// Works over Slim's 8 entries taken through the recursive cache.
                    /// </summary>
                    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Passes Adult's empty direct list, so Slim's entries are not included.
                    /// </summary>
                    public static void UnloadAll() {
                        TypeSafeUtil.UnloadAll(GetContents());
                    }

                    void UnloadAllRecursive() {
                        TypeSafeUtil.UnloadAll(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Unlike Man and Adult, this class leaves its list field null at declaration
                    /// and fills it in the explicit static constructor below. C# runs that
                    /// constructor before any static member of Slim is first touched, so the
                    /// properties and GetContents never see null.
                    /// </summary>
                    public sealed class Slim {
                        /// <summary>
                        /// Assigned only in the static constructor.
                        /// </summary>
                        static IList<IResource> __ts_internal_resources;
                        static IList<IResource> __ts_internal_recursiveLookupCache;

                        Slim() {}

                        /// <summary>
                        /// Slot 0 is the first array entry, path
                        /// Clothes/Legs/Man/Adult/Slim/dress_pants_08.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_08 {
                            get { return (Resource<Sprite>) __ts_internal_resources[0]; }
                        }

                        public static Resource<Sprite> dress_pants_02 {
                            get { return (Resource<Sprite>) __ts_internal_resources[1]; }
                        }

                        /// <summary>
                        /// Slot 2 is the third array entry; the order differs from Kid's list, so
                        /// an index is meaningful only within its own class.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_05 {
                            get { return (Resource<Sprite>) __ts_internal_resources[2]; }
                        }

                        public static Resource<Sprite> dress_pants_03 {
                            get { return (Resource<Sprite>) __ts_internal_resources[3]; }
                        }

                        public static Resource<Sprite> dress_pants_07 {
                            get { return (Resource<Sprite>) __ts_internal_resources[4]; }
                        }

                        public static Resource<Sprite> dress_pants_06 {
                            get { return (Resource<Sprite>) __ts_internal_resources[5]; }
                        }

                        /// <summary>
                        /// Slot 6 is the seventh entry, dress_pants_01, even though its number is
                        /// the lowest.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_01 {
                            get { return (Resource<Sprite>) __ts_internal_resources[6]; }
                        }

                        /// <summary>
                        /// Slot 7 is the last of the 8 entries; any higher index would throw.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_04 {
                            get { return (Resource<Sprite>) __ts_internal_resources[7]; }
                        }

                        /// <summary>
                        /// Fills the list that the properties above index into; the array order
                        /// here must stay aligned with those eight indices.
                        /// </summary>
                        static Slim() {
                            // Eight entries, all Resource<Sprite>, with paths under
                            // Clothes/Legs/Man/Adult/Slim/.
                            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                                new Resource<Sprite>("dress_pants_08", "Clothes/Legs/Man/Adult/Slim/dress_pants_08"),
                                new Resource<Sprite>("dress_pants_02", "Clothes/Legs/Man/Adult/Slim/dress_pants_02"),
                                new Resource<Sprite>("dress_pants_05", "Clothes/Legs/Man/Adult/Slim/dress_pants_05"),
                                new Resource<Sprite>("dress_pants_03", "Clothes/Legs/Man/Adult/Slim/dress_pants_03"),
                                new Resource<Sprite>("dress_pants_07", "Clothes/Legs/Man/Adult/Slim/dress_pants_07"),
                                new Resource<Sprite>("dress_pants_06", "Clothes/Legs/Man/Adult/Slim/dress_pants_06"),
                                new Resource<Sprite>("dress_pants_01", "Clothes/Legs/Man/Adult/Slim/dress_pants_01"),
                                new Resource<Sprite>("dress_pants_04", "Clothes/Legs/Man/Adult/Slim/dress_pants_04")
                            });
                        }

                        /// <summary>
                        /// Returns the list built by the static constructor.
                        /// </summary>
                        public static IList<IResource> GetContents() {
                            return __ts_internal_resources;
                        }

                        /// <summary>
                        /// A leaf class: the recursive list is a one-time List copy of the 8 direct
                        /// entries.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive() {
                            // Man.Adult's recursion lands here, so whichever of the two is called
                            // first triggers this build.
                            if (__ts_internal_recursiveLookupCache != null)
                                return __ts_internal_recursiveLookupCache;

                            var allResources = new List<IResource>();
                            allResources.AddRange(GetContents());

                            __ts_internal_recursiveLookupCache = allResources;

                            return __ts_internal_recursiveLookupCache;
                        }

                        /// <summary>
                        /// Passes the 8 direct entries to TypeSafeUtil.GetResourcesOfType.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>
                        /// Same call over the cached copy, which holds the same 8 entries.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>
                        /// At this leaf the direct and recursive lists hold the same entries.
                        /// </summary>
                        public static void UnloadAll() {
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        void UnloadAllRecursive() {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }
                    }
                }
            }
            /// <summary>
            /// Groups the adult female subtree in the same way Man does: it has no sprites of its
            /// own and passes GetContentsRecursive on to Adult.
            /// </summary>
            public sealed class Woman {
                /// <summary>
                /// Null until the first recursive lookup.
                /// </summary>
                static IList<IResource> __ts_internal_recursiveLookupCache;

                Woman() {}

                /// <summary>
                /// Empty and non-null, so GetContents returns a zero-length list.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                });

                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// Worked count: 0 own entries plus Adult's recursive 16 (Slim's 8, then Strong's
                /// 8) gives 16 cached entries.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var allResources = new List<IResource>();
                    allResources.AddRange(GetContents());
                    // This call fills Woman.Adult's cache and, through it, the caches of Slim and
                    // Strong.
                    allResources.AddRange(TSResources.Clothes.Legs.Woman.Adult.GetContentsRecursive());

                    __ts_internal_recursiveLookupCache = allResources;

                    return __ts_internal_recursiveLookupCache;
                }

                /// <summary>
                /// Over the empty direct list, so the result holds no entries.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                /// <summary>
                /// Works over the 16 entries from both body types.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                /// <summary>
                /// Passes the empty direct list; the 16 sprites below are not included.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }

                /// <summary>
                /// Joins two leaf classes, Slim and Strong, each with 8 sprites.
                /// </summary>
                public sealed class Adult {
                    static IList<IResource> __ts_internal_recursiveLookupCache;

                    Adult() {}

                    /// <summary>
                    /// Empty and non-null, so only the two children contribute.
                    /// </summary>
                    static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                    });

                    public static IList<IResource> GetContents() {
                        return __ts_internal_resources;
                    }

                    /// <summary>
                    /// The result has 16 entries in call order: slots 0–7 from Slim, then slots
                    /// 8–15 from Strong.
                    /// </summary>
                    public static IList<IResource> GetContentsRecursive() {
                        if (__ts_internal_recursiveLookupCache != null)
                            return __ts_internal_recursiveLookupCache;

                        var allResources = new List<IResource>();
                        allResources.AddRange(GetContents());
                        // Slim comes first, so Slim's dress_pants_female_04 is slot 0 of the
                        // combined list.
                        allResources.AddRange(TSResources.Clothes.Legs.Woman.Adult.Slim.GetContentsRecursive());
                        // Strong follows, so its dress_pants_female_02 (its own slot 0) becomes
                        // slot 8 here; swapping these two calls would shift every combined index
                        // by 8.
                        allResources.AddRange(TSResources.Clothes.Legs.Woman.Adult.Strong.GetContentsRecursive());

                        __ts_internal_recursiveLookupCache = allResources;

                        return __ts_internal_recursiveLookupCache;
                    }

                    /// <summary>
                    /// Over the empty direct list.
                    /// </summary>
                    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                    }

                    /// <summary>
                    /// Works over the 16 combined entries; entries with the same name from Slim and
                    /// Strong both stay, since their paths differ.
                    /// </summary>
                    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Passes the empty direct list, not the 16 entries below.
                    /// </summary>
                    public static void UnloadAll() {
                        TypeSafeUtil.UnloadAll(GetContents());
                    }

                    void UnloadAllRecursive() {
                        TypeSafeUtil.UnloadAll(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Like Man.Adult.Slim, this class fills its list in an explicit static
                    /// constructor, which C# runs before any static member is first used.
                    /// </summary>
                    public sealed class Slim {
                        /// <summary>
                        /// Assigned only in the static constructor below.
                        /// </summary>
                        static IList<IResource> __ts_internal_resources;
                        static IList<IResource> __ts_internal_recursiveLookupCache;

                        Slim() {}

                        /// <summary>
                        /// Slot 0, path Clothes/Legs/Woman/Adult/Slim/dress_pants_female_04.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_female_04 {
                            get { return (Resource<Sprite>) __ts_internal_resources[0]; }
                        }

                        public static Resource<Sprite> dress_pants_female_01 {
                            get { return (Resource<Sprite>) __ts_internal_resources[1]; }
                        }

                        public static Resource<Sprite> dress_pants_female_06 {
                            get { return (Resource<Sprite>) __ts_internal_resources[2]; }
                        }

                        public static Resource<Sprite> dress_pants_female_05 {
                            get { return (Resource<Sprite>) __ts_internal_resources[3]; }
                        }

                        public static Resource<Sprite> dress_pants_female_08 {
                            get { return (Resource<Sprite>) __ts_internal_resources[4]; }
                        }

                        public static Resource<Sprite> dress_pants_female_03 {
                            get { return (Resource<Sprite>) __ts_internal_resources[5]; }
                        }

                        public static Resource<Sprite> dress_pants_female_07 {
                            get { return (Resource<Sprite>) __ts_internal_resources[6]; }
                        }

                        /// <summary>
                        /// Slot 7, the last entry; in Strong the same name sits at slot 0.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_female_02 {
                            get { return (Resource<Sprite>) __ts_internal_resources[7]; }
                        }

                        /// <summary>
                        /// Builds the list that the eight properties above index into; the array
                        /// order must match their indices.
                        /// </summary>
                        static Slim() {
                            // Eight Resource<Sprite> entries with paths under
                            // Clothes/Legs/Woman/Adult/Slim/.
                            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                                new Resource<Sprite>("dress_pants_female_04", "Clothes/Legs/Woman/Adult/Slim/dress_pants_female_04"),
                                new Resource<Sprite>("dress_pants_female_01", "Clothes/Legs/Woman/Adult/Slim/dress_pants_female_01"),
                                new Resource<Sprite>("dress_pants_female_06", "Clothes/Legs/Woman/Adult/Slim/dress_pants_female_06"),
                                new Resource<Sprite>("dress_pants_female_05", "Clothes/Legs/Woman/Adult/Slim/dress_pants_female_05"),
                                new Resource<Sprite>("dress_pants_female_08", "Clothes/Legs/Woman/Adult/Slim/dress_pants_female_08"),
                                new Resource<Sprite>("dress_pants_female_03", "Clothes/Legs/Woman/Adult/Slim/dress_pants_female_03"),
                                new Resource<Sprite>("dress_pants_female_07", "Clothes/Legs/Woman/Adult/Slim/dress_pants_female_07"),
                                new Resource<Sprite>("dress_pants_female_02", "Clothes/Legs/Woman/Adult/Slim/dress_pants_female_02")
                            });
                        }

                        /// <summary>
                        /// Returns the list built by the static constructor.
                        /// </summary>
                        public static IList<IResource> GetContents() {
                            return __ts_internal_resources;
                        }

                        /// <summary>
                        /// A leaf class: its recursive list is a one-time copy of the 8 direct
                        /// entries, and it is the first block added to Woman.Adult's recursive
                        /// list.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive() {
                            if (__ts_internal_recursiveLookupCache != null)
                                return __ts_internal_recursiveLookupCache;

                            var allResources = new List<IResource>();
                            allResources.AddRange(GetContents());

                            __ts_internal_recursiveLookupCache = allResources;

                            return __ts_internal_recursiveLookupCache;
                        }

                        /// <summary>
                        /// Passes the 8 direct entries to TypeSafeUtil.GetResourcesOfType.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>
                        /// Same entries, taken through the recursive cache.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>
                        /// At this leaf the direct list is the full set of 8.
                        /// </summary>
                        public static void UnloadAll() {
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        void UnloadAllRecursive() {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }
                    }
                    /// <summary>
                    /// Fills its list through a field initializer rather than a static constructor.
                    /// Without an explicit static constructor the runtime may run the initializer
                    /// earlier than the first access, but always before the field is read.
                    /// </summary>
                    public sealed class Strong {
                        /// <summary>
                        /// Null until the first recursive lookup.
                        /// </summary>
                        static IList<IResource> __ts_internal_recursiveLookupCache;

                        Strong() {}

                        /// <summary>
                        /// The same eight names as Woman.Adult.Slim in a different order, so, for
                        /// example, dress_pants_female_02 is slot 0 here but slot 7 in Slim.
                        /// </summary>
                        static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                            new Resource<Sprite>("dress_pants_female_02", "Clothes/Legs/Woman/Adult/Strong/dress_pants_female_02"),
                            new Resource<Sprite>("dress_pants_female_05", "Clothes/Legs/Woman/Adult/Strong/dress_pants_female_05"),
                            new Resource<Sprite>("dress_pants_female_01", "Clothes/Legs/Woman/Adult/Strong/dress_pants_female_01"),
                            new Resource<Sprite>("dress_pants_female_06", "Clothes/Legs/Woman/Adult/Strong/dress_pants_female_06"),
                            new Resource<Sprite>("dress_pants_female_04", "Clothes/Legs/Woman/Adult/Strong/dress_pants_female_04"),
                            new Resource<Sprite>("dress_pants_female_07", "Clothes/Legs/Woman/Adult/Strong/dress_pants_female_07"),
                            new Resource<Sprite>("dress_pants_female_08", "Clothes/Legs/Woman/Adult/Strong/dress_pants_female_08"),
                            new Resource<Sprite>("dress_pants_female_03", "Clothes/Legs/Woman/Adult/Strong/dress_pants_female_03")
                        });

                        /// <summary>
                        /// Slot 0, path Clothes/Legs/Woman/Adult/Strong/dress_pants_female_02.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_female_02 {
                            get { return (Resource<Sprite>) __ts_internal_resources[0]; }
                        }

                        public static Resource<Sprite> dress_pants_female_05 {
                            get { return (Resource<Sprite>) __ts_internal_resources[1]; }
                        }

                        public static Resource<Sprite> dress_pants_female_01 {
                            get { return (Resource<Sprite>) __ts_internal_resources[2]; }
                        }

                        public static Resource<Sprite> dress_pants_female_06 {
                            get { return (Resource<Sprite>) __ts_internal_resources[3]; }
                        }

                        /// <summary>
                        /// Slot 4; the Slim class keeps the same name at slot 0.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_female_04 {
                            get { return (Resource<Sprite>) __ts_internal_resources[4]; }
                        }

                        public static Resource<Sprite> dress_pants_female_07 {
                            get { return (Resource<Sprite>) __ts_internal_resources[5]; }
                        }

                        public static Resource<Sprite> dress_pants_female_08 {
                            get { return (Resource<Sprite>) __ts_internal_resources[6]; }
                        }

                        /// <summary>
                        /// Slot 7 is the last of the 8 entries.
                        /// </summary>
                        public static Resource<Sprite> dress_pants_female_03 {
                            get { return (Resource<Sprite>) __ts_internal_resources[7]; }
                        }

                        /// <summary>
                        /// Returns the list built by the field initializer.
                        /// </summary>
                        public static IList<IResource> GetContents() {
                            return __ts_internal_resources;
                        }

                        /// <summary>
                        /// A leaf class: the recursive list is the 8 direct entries, added after
                        /// Slim's in Woman.Adult.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive() {
                            if (__ts_internal_recursiveLookupCache != null)
                                return __ts_internal_recursiveLookupCache;

                            var allResources = new List<IResource>();
                            allResources.AddRange(GetContents());

                            __ts_internal_recursiveLookupCache = allResources;

                            return __ts_internal_recursiveLookupCache;
                        }

                        /// <summary>
                        /// Passes the 8 direct entries to TypeSafeUtil.GetResourcesOfType.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>
                        /// Same entries, taken through the recursive cache.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Passes all 8 direct entries.
                        /// </summary>
                        public static void UnloadAll() {
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        void UnloadAllRecursive() {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }
                    }
                }
            }
        }
        public sealed partial class Arms {
            /// <summary>
            /// Null until the first GetContentsRecursive call.
            /// </summary>
            static IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// The private constructor leaves Arms usable only through its static members.
            /// </summary>
            Arms() {}

            /// <summary>
            /// Empty and non-null, so Arms contributes no entries of its own.
            /// </summary>
            static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
            });

            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Arms has no direct entries, so its recursive list is its children's recursive lists
            /// joined in the order of the calls below, built once and then cached.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var allResources = new List<IResource>();
                allResources.AddRange(GetContents());
                // Man goes first, so Man's entries fill the front of the combined list.
                allResources.AddRange(TSResources.Clothes.Arms.Man.GetContentsRecursive());
                // Woman's entries follow Man's.
                allResources.AddRange(TSResources.Clothes.Arms.Woman.GetContentsRecursive());
                // Kid comes last; reordering these three calls changes the position of every entry
                // in the cached list.
                allResources.AddRange(TSResources.Clothes.Arms.Kid.GetContentsRecursive());

                __ts_internal_recursiveLookupCache = allResources;

                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Over the empty direct list, so the result holds no entries.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Works over the combined Man, Woman and Kid entries.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes the empty direct list, so none of the three children's entries are included.
            /// </summary>
            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            public sealed partial class Man {
                /// <summary>
                /// Null until the first recursive lookup.
                /// </summary>
                static IList<IResource> __ts_internal_recursiveLookupCache;

                /// <summary>
                /// The private constructor leaves the class usable only through its static members.
                /// </summary>
                Man() {}

                /// <summary>
                /// Returns the class's list field as it is, with no copy and no null check.
                /// </summary>
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }
            }
        }
    }
}
