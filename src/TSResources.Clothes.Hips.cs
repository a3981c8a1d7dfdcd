/*
 * Exposes sprite resources grouped under Clothes/Hips as nested static classes, and the nesting of
 * the classes mirrors the slash-separated path of each resource. Leaf classes such as Kid and the
 * Slim groups build a fixed read-only collection of Resource<Sprite> entries in their static
 * constructors. Named properties on those classes hand back single entries by their position in
 * that collection. Branch classes such as Woman and the Adult classes hold an empty collection of
 * their own and gather their children's lists in GetContentsRecursive, caching the combined list
 * in a static field on the first call. The generic GetContents overloads and the UnloadAll methods
 * pass these lists on to TypeSafeUtil, so a level can be filtered or unloaded either alone or
 * together with everything below it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using TypeSafe;

public sealed partial class TSResources {
    public sealed partial class Clothes {
        public sealed partial class Hips {
            public sealed partial class Man {
                /// <summary>
                /// Passes only the list that GetContents returns, which comes from the empty
                /// collection below, so the sprites in Man.Adult and its children are not part of
                /// this call.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                /// <summary>
                /// Unlike UnloadAll, this takes the recursive list, so sprites held by nested
                /// classes would be included.
                /// </summary>
                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }

                /// <summary>
                /// Man keeps no sprites at its own level: this is an empty collection wrapped
                /// read-only, so any Add or Remove through the IList interface throws
                /// NotSupportedException instead of changing it.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>());
                /// <summary>
                /// Branch level with no sprites of its own; its recursive list is the Icon group
                /// followed by the Slim group.
                /// </summary>
                public sealed class Adult {
                    /// <summary>
                    /// Stays null until GetContentsRecursive first runs, then holds the combined
                    /// list for the rest of the program's run.
                    /// </summary>
                    static IList<IResource> __ts_internal_recursiveLookupCache;

                    /// <summary>
                    /// Private constructor, so code outside the class cannot create an instance;
                    /// the public members are all static.
                    /// </summary>
                    Adult() {}

                    /// <summary>
                    /// Returns the empty read-only collection declared after this method, never
                    /// null, because a static field initializer runs before any static member of
                    /// the class reads it.
                    /// </summary>
                    public static IList<IResource> GetContents() {
                        return __ts_internal_resources;
                    }

                    /// <summary>
                    /// Builds the combined list once and then returns the same List object on every
                    /// later call, so all callers share one instance.
                    /// </summary>
                    public static IList<IResource> GetContentsRecursive() {
                        if(__ts_internal_recursiveLookupCache != null) {
                            return __ts_internal_recursiveLookupCache;
                        }

                        List<IResource> resources = new List<IResource>();
                        // The class's own (empty) entries come first, then each child's full
                        // recursive list, in a fixed order that sets the index of every entry.
                        resources.AddRange(GetContents());
                        // Icon adds its 8 entries at indices 0 to 7: index 0 is Icon's
                        // dress_pants_03.
                        resources.AddRange(Icon.GetContentsRecursive());
                        // Slim follows at indices 8 to 15, so index 8 is Slim's dress_pants_02;
                        // the combined list has 16 entries, and the same sprite name can appear
                        // twice with different paths.
                        resources.AddRange(Slim.GetContentsRecursive());

                        // The child lists are already cached and their contents are fixed, so
                        // storing the result here cannot go stale.
                        __ts_internal_recursiveLookupCache = resources;
                        return __ts_internal_recursiveLookupCache;
                    }

                    /// <summary>
                    /// Hands the direct list to TypeSafeUtil.GetResourcesOfType and returns its
                    /// result; because this level's list is empty, there is nothing to select from
                    /// here.
                    /// </summary>
                    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                    }

                    /// <summary>
                    /// Same as the overload above, but applied to the combined 16-entry list, so
                    /// the Icon and Slim sprites are the candidates.
                    /// </summary>
                    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Covers only this level's empty list; the Icon and Slim sprites are not
                    /// passed on.
                    /// </summary>
                    public static void UnloadAll() {
                        TypeSafeUtil.UnloadAll(GetContents());
                    }

                    /// <summary>
                    /// Takes the combined list, which reaches both child groups.
                    /// </summary>
                    void UnloadAllRecursive() {
                        TypeSafeUtil.UnloadAll(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Declared after the methods that read it; this is safe because static field
                    /// initializers run before the class's static members are first used.
                    /// </summary>
                    static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>());
                    /// <summary>
                    /// Leaf group of 8 sprites under Clothes/Hips/Man/Adult/Icon, with no child
                    /// classes.
                    /// </summary>
                    public sealed class Icon {
                        /// <summary>
                        /// Assigned only in the static constructor below; the properties index into
                        /// it by position.
                        /// </summary>
                        static IList<IResource> __ts_internal_resources;
                        /// <summary>
                        /// Cache for GetContentsRecursive; null until that method first runs.
                        /// </summary>
                        static IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// Index 0 holds dress_pants_03 because the static constructor puts that
                        /// entry first; the cast back to Resource&lt;Sprite&gt; holds only while
                        /// that index still holds an entry of that type.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_03 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_06 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_05 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_04 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_07 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_08 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5];
                            }
                        }

                        /// <summary>
                        /// dress_pants_01 sits at index 6, not 0: each index follows the array
                        /// order in the static constructor, not the number in the name, so
                        /// reordering that array without changing these indices makes properties
                        /// return the wrong sprite.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_01 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6];
                            }
                        }

                        /// <summary>
                        /// Index 7 is the last slot; a shorter array in the static constructor
                        /// would make this getter throw on an out-of-range index.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_02 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7];
                            }
                        }

                        /// <summary>
                        /// Private constructor, so the group is used only through its static
                        /// members.
                        /// </summary>
                        Icon() {}

                        /// <summary>
                        /// Runs once, before the first static member of Icon is used, so every
                        /// property getter finds the collection already filled.
                        /// </summary>
                        static Icon() {
                            // Each entry takes a name and a path whose segments repeat this
                            // class's nesting; wrapping the array read-only stops callers from
                            // replacing entries through GetContents.
                            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                                new Resource<UnityEngine.Sprite>("dress_pants_03", "Clothes/Hips/Man/Adult/Icon/dress_pants_03"),
                                new Resource<UnityEngine.Sprite>("dress_pants_06", "Clothes/Hips/Man/Adult/Icon/dress_pants_06"),
                                new Resource<UnityEngine.Sprite>("dress_pants_05", "Clothes/Hips/Man/Adult/Icon/dress_pants_05"),
                                new Resource<UnityEngine.Sprite>("dress_pants_04", "Clothes/Hips/Man/Adult/Icon/dress_pants_04"),
                                new Resource<UnityEngine.Sprite>("dress_pants_07", "Clothes/Hips/Man/Adult/Icon/dress_pants_07"),
                                new Resource<UnityEngine.Sprite>("dress_pants_08", "Clothes/Hips/Man/Adult/Icon/dress_pants_08"),
                                new Resource<UnityEngine.Sprite>("dress_pants_01", "Clothes/Hips/Man/Adult/Icon/dress_pants_01"),
                                new Resource<UnityEngine.Sprite>("dress_pants_02", "Clothes/Hips/Man/Adult/Icon/dress_pants_02") });
                        }

                        /// <summary>
                        /// Returns the collection built by the static constructor itself, 8
                        /// entries, not a copy.
                        /// </summary>
                        public static IList<IResource> GetContents() {
                            return __ts_internal_resources;
                        }

                        /// <summary>
                        /// A leaf has no children, so the recursive list ends up holding the same 8
                        /// entries as GetContents, copied into a new mutable List on the first
                        /// call.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive() {
                            if(__ts_internal_recursiveLookupCache != null) {
                                return __ts_internal_recursiveLookupCache;
                            }

                            List<IResource> resources = new List<IResource>();
                            // The copy keeps the order of the array, so index 0 here is still
                            // dress_pants_03.
                            resources.AddRange(GetContents());

                            // Later calls skip the copy and return this cached List.
                            __ts_internal_recursiveLookupCache = resources;
                            return __ts_internal_recursiveLookupCache;
                        }

                        /// <summary>
                        /// Passes the 8 direct entries to TypeSafeUtil.GetResourcesOfType and
                        /// returns what it gives back.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>
                        /// Gives the same candidates as the direct overload, since for a leaf the
                        /// recursive list has the same entries.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Unloads the 8 entries of this group through TypeSafeUtil.UnloadAll.
                        /// </summary>
                        public static void UnloadAll() {
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        /// <summary>
                        /// Covers the same entries as UnloadAll, because this class has no nested
                        /// groups.
                        /// </summary>
                        void UnloadAllRecursive() {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }
                    }

                    /// <summary>
                    /// Second leaf group under Man.Adult, with its own collection, cache and
                    /// indices; a name shared with Icon maps to a different path and usually to a
                    /// different index.
                    /// </summary>
                    public sealed class Slim {
                        static IList<IResource> __ts_internal_resources;
                        static IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// dress_pants_02 is at index 0 here but at index 7 in Icon, because each
                        /// class numbers its properties by its own array order.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_02 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_04 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_07 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_05 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_01 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_06 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_08 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6];
                            }
                        }

                        /// <summary>
                        /// Index 7, the last of the 8 entries; it must stay within the array built
                        /// below.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_03 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7];
                            }
                        }

                        /// <summary>
                        /// Private constructor, so Slim is used only through its static members.
                        /// </summary>
                        Slim() {}

                        /// <summary>
                        /// Runs once, before any static member of Slim is first used, so the
                        /// property getters never see a null collection.
                        /// </summary>
                        static Slim() {
                            // The entries point at paths under Clothes/Hips/Man/Adult/Slim, kept
                            // apart from the Icon paths even where the sprite names match.
                            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                                new Resource<UnityEngine.Sprite>("dress_pants_02", "Clothes/Hips/Man/Adult/Slim/dress_pants_02"),
                                new Resource<UnityEngine.Sprite>("dress_pants_04", "Clothes/Hips/Man/Adult/Slim/dress_pants_04"),
                                new Resource<UnityEngine.Sprite>("dress_pants_07", "Clothes/Hips/Man/Adult/Slim/dress_pants_07"),
                                new Resource<UnityEngine.Sprite>("dress_pants_05", "Clothes/Hips/Man/Adult/Slim/dress_pants_05"),
                                new Resource<UnityEngine.Sprite>("dress_pants_01", "Clothes/Hips/Man/Adult/Slim/dress_pants_01"),
                                new Resource<UnityEngine.Sprite>("dress_pants_06", "Clothes/Hips/Man/Adult/Slim/dress_pants_06"),
                                new Resource<UnityEngine.Sprite>("dress_pants_08", "Clothes/Hips/Man/Adult/Slim/dress_pants_08"),
                                new Resource<UnityEngine.Sprite>("dress_pants_03", "Clothes/Hips/Man/Adult/Slim/dress_pants_03") });
                        }

                        /// <summary>
                        /// Returns the 8-entry read-only collection directly.
                        /// </summary>
                        public static IList<IResource> GetContents() {
                            return __ts_internal_resources;
                        }

                        /// <summary>
                        /// Same pattern as Icon: copies the 8 entries once into a cached List and
                        /// returns that List from then on.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive() {
                            if(__ts_internal_recursiveLookupCache != null) {
                                return __ts_internal_recursiveLookupCache;
                            }

                            List<IResource> resources = new List<IResource>();
                            resources.AddRange(GetContents());

                            __ts_internal_recursiveLookupCache = resources;
                            return __ts_internal_recursiveLookupCache;
                        }

                        /// <summary>
                        /// Passes the direct entries to TypeSafeUtil.GetResourcesOfType and returns
                        /// the result.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>
                        /// Uses the recursive list, which for this leaf holds the same 8 entries.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Unloads this group's 8 entries.
                        /// </summary>
                        public static void UnloadAll() {
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        /// <summary>
                        /// Covers the same 8 entries as UnloadAll, since Slim has no child classes.
                        /// </summary>
                        void UnloadAllRecursive() {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }
                    }
                }
            }

            /// <summary>
            /// Leaf group nested directly in Hips, beside Man and Woman rather than inside them,
            /// holding 16 sprites under Clothes/Hips/Kid.
            /// </summary>
            public sealed class Kid {
                /// <summary>
                /// Filled once by the static constructor below; the 16 properties read from it by
                /// index.
                /// </summary>
                static IList<IResource> __ts_internal_resources;
                static IList<IResource> __ts_internal_recursiveLookupCache;

                /// <summary>
                /// Index 0 is dress_pants_female_01, the first entry of the array in the static
                /// constructor.
                /// </summary>
                public static Resource<UnityEngine.Sprite> dress_pants_female_01 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_female_07 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1];
                    }
                }

                /// <summary>
                /// Indices follow the mixed array order, so dress_pants_02 sits at 2 and
                /// dress_pants_01 sits at 12.
                /// </summary>
                public static Resource<UnityEngine.Sprite> dress_pants_02 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_female_04 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_03 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_08 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_female_06 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_female_05 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_05 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[8];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_04 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[9];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_06 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[10];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_female_08 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[11];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_01 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[12];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_female_02 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[13];
                    }
                }

                public static Resource<UnityEngine.Sprite> dress_pants_female_03 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[14];
                    }
                }

                /// <summary>
                /// Index 15 is the last valid slot of the 16 entries.
                /// </summary>
                public static Resource<UnityEngine.Sprite> dress_pants_07 {
                    get {
                        return (Resource<UnityEngine.Sprite>)__ts_internal_resources[15];
                    }
                }

                /// <summary>
                /// Private constructor, so Kid is used only through its static members.
                /// </summary>
                Kid() {}

                /// <summary>
                /// Runs once, before the first static member of Kid is used, so index reads in the
                /// getters find all 16 entries in place.
                /// </summary>
                static Kid() {
                    // The female and non-female names are interleaved in this one array; the
                    // position of each entry, not its name, is what the properties above depend
                    // on.
                    __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                        new Resource<UnityEngine.Sprite>("dress_pants_female_01", "Clothes/Hips/Kid/dress_pants_female_01"),
                        new Resource<UnityEngine.Sprite>("dress_pants_female_07", "Clothes/Hips/Kid/dress_pants_female_07"),
                        new Resource<UnityEngine.Sprite>("dress_pants_02", "Clothes/Hips/Kid/dress_pants_02"),
                        new Resource<UnityEngine.Sprite>("dress_pants_female_04", "Clothes/Hips/Kid/dress_pants_female_04"),
                        new Resource<UnityEngine.Sprite>("dress_pants_03", "Clothes/Hips/Kid/dress_pants_03"),
                        new Resource<UnityEngine.Sprite>("dress_pants_08", "Clothes/Hips/Kid/dress_pants_08"),
                        new Resource<UnityEngine.Sprite>("dress_pants_female_06", "Clothes/Hips/Kid/dress_pants_female_06"),
                        new Resource<UnityEngine.Sprite>("dress_pants_female_05", "Clothes/Hips/Kid/dress_pants_female_05"),
                        new Resource<UnityEngine.Sprite>("dress_pants_05", "Clothes/Hips/Kid/dress_pants_05"),
                        new Resource<UnityEngine.Sprite>("dress_pants_04", "Clothes/Hips/Kid/dress_pants_04"),
                        new Resource<UnityEngine.Sprite>("dress_pants_06", "Clothes/Hips/Kid/dress_pants_06"),
                        new Resource<UnityEngine.Sprite>("dress_pants_female_08", "Clothes/Hips/Kid/dress_pants_female_08"),
                        new Resource<UnityEngine.Sprite>("dress_pants_01", "Clothes/Hips/Kid/dress_pants_01"),
                        new Resource<UnityEngine.Sprite>("dress_pants_female_02", "Clothes/Hips/Kid/dress_pants_female_02"),
                        new Resource<UnityEngine.Sprite>("dress_pants_female_03", "Clothes/Hips/Kid/dress_pants_female_03"),
                        new Resource<UnityEngine.Sprite>("dress_pants_07", "Clothes/Hips/Kid/dress_pants_07") });
                }

                /// <summary>
                /// Returns all 16 entries as the read-only collection itself.
                /// </summary>
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// Kid has no children, so the cached recursive list holds the same 16 entries in
                /// the same order.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }

                    List<IResource> resources = new List<IResource>();
                    resources.AddRange(GetContents());

                    __ts_internal_recursiveLookupCache = resources;
                    return __ts_internal_recursiveLookupCache;
                }

                /// <summary>
                /// Passes the 16 direct entries to TypeSafeUtil.GetResourcesOfType and returns what
                /// comes back.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                /// <summary>
                /// Same candidates as the direct overload, taken from the cached list instead.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                /// <summary>
                /// Unloads all 16 Kid entries.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                /// <summary>
                /// Covers the same 16 entries, since no classes are nested in Kid.
                /// </summary>
                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }

            public sealed partial class Woman {
                /// <summary>
                /// Holds Woman's combined list after the first GetContentsRecursive call.
                /// </summary>
                static IList<IResource> __ts_internal_recursiveLookupCache;

                /// <summary>
                /// Private constructor, so Woman is used only through its static members.
                /// </summary>
                Woman() {}

                /// <summary>
                /// Returns the empty collection declared further down; Woman keeps no sprites at
                /// its own level.
                /// </summary>
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// The result is the empty own list plus Woman.Adult's full recursive list, built
                /// once and then cached.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }

                    List<IResource> resources = new List<IResource>();
                    resources.AddRange(GetContents());
                    // This Adult is the nested Woman.Adult, not Man.Adult: the name resolves to
                    // the class nested in Woman.
                    resources.AddRange(Adult.GetContentsRecursive());

                    __ts_internal_recursiveLookupCache = resources;
                    return __ts_internal_recursiveLookupCache;
                }

                /// <summary>
                /// Selects from the empty direct list, so this yields nothing of any type here.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                /// <summary>
                /// Selects from the whole tree under Woman.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                /// <summary>
                /// Unloads only the empty direct list.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                /// <summary>
                /// Takes the whole tree under Woman, including every Adult group.
                /// </summary>
                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }

                /// <summary>
                /// Empty read-only collection, so GetContents returns an empty list and never null.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>());
                public sealed partial class Adult {
                    /// <summary>
                    /// Null until the first GetContentsRecursive call on Woman.Adult.
                    /// </summary>
                    static IList<IResource> __ts_internal_recursiveLookupCache;

                    /// <summary>
                    /// Private constructor, so the class is used only through its static members.
                    /// </summary>
                    Adult() {}

                    /// <summary>
                    /// Returns the empty collection declared below, not the sprites of the child
                    /// groups.
                    /// </summary>
                    public static IList<IResource> GetContents() {
                        return __ts_internal_resources;
                    }

                    /// <summary>
                    /// Concatenates the own list with three child groups, once, and then returns
                    /// that cached List.
                    /// </summary>
                    public static IList<IResource> GetContentsRecursive() {
                        if(__ts_internal_recursiveLookupCache != null) {
                            return __ts_internal_recursiveLookupCache;
                        }

                        List<IResource> resources = new List<IResource>();
                        resources.AddRange(GetContents());
                        // Slim goes first, so its 8 entries fill indices 0 to 7 of the combined
                        // list, starting with dress_pants_female_02; this order differs from
                        // Man.Adult, where Icon comes first.
                        resources.AddRange(Slim.GetContentsRecursive());
                        // Icon's entries follow right after Slim's, so they start at index 8.
                        resources.AddRange(Icon.GetContentsRecursive());
                        // Strong's entries come last, after both Slim and Icon.
                        resources.AddRange(Strong.GetContentsRecursive());

                        __ts_internal_recursiveLookupCache = resources;
                        return __ts_internal_recursiveLookupCache;
                    }

                    /// <summary>
                    /// Selects from this level's empty list only.
                    /// </summary>
                    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                    }

                    /// <summary>
                    /// Selects from the combined Slim, Icon and Strong entries.
                    /// </summary>
                    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Unloads this level's empty list only, leaving the child groups loaded.
                    /// </summary>
                    public static void UnloadAll() {
                        TypeSafeUtil.UnloadAll(GetContents());
                    }

                    /// <summary>
                    /// Takes the combined list, so the Slim, Icon and Strong groups are all
                    /// covered.
                    /// </summary>
                    void UnloadAllRecursive() {
                        TypeSafeUtil.UnloadAll(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Empty at this level; the sprites live in the nested groups.
                    /// </summary>
                    static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new List<IResource>());
                    /// <summary>
                    /// Leaf group of 8 sprites under Clothes/Hips/Woman/Adult/Slim.
                    /// </summary>
                    public sealed class Slim {
                        /// <summary>
                        /// Set only by the static constructor below and read by position in the
                        /// getters.
                        /// </summary>
                        static IList<IResource> __ts_internal_resources;
                        static IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// Index 0 is dress_pants_female_02 because that entry leads the array in
                        /// the static constructor.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_02 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_08 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_01 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_07 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_03 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_06 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_04 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6];
                            }
                        }

                        /// <summary>
                        /// Index 7 is the last of the 8 entries.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_05 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7];
                            }
                        }

                        /// <summary>
                        /// Private constructor, so Slim is used only through its static members.
                        /// </summary>
                        Slim() {}

                        /// <summary>
                        /// Runs before the first static member of Slim is used, so the getters
                        /// above can index the collection at once.
                        /// </summary>
                        static Slim() {
                            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
                                new Resource<UnityEngine.Sprite>("dress_pants_female_02", "Clothes/Hips/Woman/Adult/Slim/dress_pants_female_02"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_08", "Clothes/Hips/Woman/Adult/Slim/dress_pants_female_08"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_01", "Clothes/Hips/Woman/Adult/Slim/dress_pants_female_01"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_07", "Clothes/Hips/Woman/Adult/Slim/dress_pants_female_07"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_03", "Clothes/Hips/Woman/Adult/Slim/dress_pants_female_03"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_06", "Clothes/Hips/Woman/Adult/Slim/dress_pants_female_06"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_04", "Clothes/Hips/Woman/Adult/Slim/dress_pants_female_04"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_05", "Clothes/Hips/Woman/Adult/Slim/dress_pants_female_05") });
                        }

                        /// <summary>
                        /// Returns the 8-entry read-only collection itself.
                        /// </summary>
                        public static IList<IResource> GetContents() {
                            return __ts_internal_resources;
                        }

                        /// <summary>
                        /// For this leaf the cached recursive list is an 8-entry copy in the same
                        /// order.
                        /// </summary>
                        public static IList<IResource> GetContentsRecursive() {
                            if(__ts_internal_recursiveLookupCache != null) {
                                return __ts_internal_recursiveLookupCache;
                            }

                            List<IResource> resources = new List<IResource>();
                            resources.AddRange(GetContents());

                            __ts_internal_recursiveLookupCache = resources;
                            return __ts_internal_recursiveLookupCache;
                        }

                        /// <summary>
                        /// Passes the 8 direct entries to TypeSafeUtil.GetResourcesOfType and
                        /// returns what it gives back.
                        /// </summary>
                        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>
                        /// Same candidates as the direct overload, taken from the cached copy.
                        /// </summary>
                        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Unloads the 8 Slim entries.
                        /// </summary>
                        public static void UnloadAll() {
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        /// <summary>
                        /// Same entries as UnloadAll, because Slim has nothing nested in it.
                        /// </summary>
                        void UnloadAllRecursive() {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }
                    }

                    public sealed partial class Icon {
                        /// <summary>
                        /// The properties below read from this collection by position, so each
                        /// index from 0 to 4 must match where that sprite sits in it.
                        /// </summary>
                        static IList<IResource> __ts_internal_resources;
                        static IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// Index 0 is dress_pants_female_02, an order unrelated to the Slim group's
                        /// own order.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_02 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_05 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_08 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2];
                            }
                        }

                        public static Resource<UnityEngine.Sprite> dress_pants_female_06 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3];
                            }
                        }

                        /// <summary>
                        /// Index 4 is the highest index any property here reads.
                        /// </summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_01 {
                            get {
                                return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4];
                            }
                        }

                        /// <summary>
                        /// Private constructor, so Icon is used only through its static members.
                        /// </summary>
                        Icon() {}
                    }
                }
            }
        }
    }
}
