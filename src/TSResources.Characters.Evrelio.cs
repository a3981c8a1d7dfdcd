#pragma warning disable 0109
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;

/// <summary>
/// Generated using TypeSafe. Sorry for the extra white space... Unity is a pain when it comes to decomposing nested classes
/// </summary>
public sealed partial class TSResources {
    public sealed partial class Characters {
        public sealed partial class Character_ChuckNorris {
            public sealed partial class Young {
                /// <summary>
                /// As an explicit static constructor, C# runs this once, before the first access to
                /// any static member of Young, so the three accessors below find the list already
                /// filled.
                /// </summary>
                static Young() {
                    // Array position sets each slot: ear is 0, head 1, nose 2. The accessors below
                    // hard-code these numbers, so inserting or reordering an entry here shifts
                    // what each property returns.
                    __ts_internal_resources = new ReadOnlyCollection<IResource>(
                        new IResource[] {
                            new Resource<Sprite>("ear", "Characters/Character_ChuckNorris/Young/ear"),
                            new Resource<Sprite>("head", "Characters/Character_ChuckNorris/Young/head"),
                            new Resource<Sprite>("nose", "Characters/Character_ChuckNorris/Young/nose")
                        }
                    );
                }
    
                /// <summary>
                /// The private constructor stops other code from creating instances, leaving the
                /// class usable only through its static members.
                /// </summary>
                private Young() {}
                /// <summary>
                /// Returns the handle in slot 0, cast back to Resource&lt;Sprite&gt;. The cast
                /// matches the type created in the static constructor; a slot holding another
                /// resource type would throw InvalidCastException here.
                /// </summary>
                public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
                public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
                public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
    
                /// <summary>
                /// Returns the stored ReadOnlyCollection itself, not a copy, so callers cannot add
                /// or remove entries through it; IList write calls on it throw
                /// NotSupportedException.
                /// </summary>
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }
    
                /// <summary>
                /// Young has no nested classes, so on the first call the merged result is a new
                /// List holding the same three entries as GetContents.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    // After the first call the cached List is returned as is, so later callers
                    // share one instance rather than each getting a fresh copy.
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    
                    var combinedResources = new List<IResource>();
                    combinedResources.AddRange(GetContents());
                    
                    // Storing the list here is what lets later calls take the early return above
                    // instead of building another copy.
                    __ts_internal_recursiveLookupCache = combinedResources;
                    return __ts_internal_recursiveLookupCache;
                }
    
                /// <summary>
                /// Passes the direct list to TypeSafeUtil.GetResourcesOfType and returns its List
                /// typed as Resource&lt;TResource&gt;. The constraint limits TResource to
                /// UnityEngine.Object types such as Sprite.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                /// <summary>
                /// Works like the overload above but over the merged list, so calling it first also
                /// builds and caches that list.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
    
                /// <summary>
                /// Hands only the direct list to TypeSafeUtil.UnloadAll. For Young that is the
                /// complete set, since it has no nested classes.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }
                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
    
            }
            /// <summary>
            /// Holds the five portrait sprites of Character_ChuckNorris, filled by a field
            /// initializer instead of a static constructor. Egg sits in slot 0 here but in slot 4
            /// in Character_Evrelio.Portraits, so slot numbers do not carry over between the two
            /// classes.
            /// </summary>
            public sealed class Portraits {
                /// <summary>
                /// Array position is the slot: Egg 0, kid 1, baby 2, adult 3, young 4, matching the
                /// indexes the accessors below read.
                /// </summary>
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(
                    new IResource[] {
                        new Resource<Sprite>("Egg", "Characters/Character_ChuckNorris/Portraits/Egg"),
                        new Resource<Sprite>("kid", "Characters/Character_ChuckNorris/Portraits/kid"),
                        new Resource<Sprite>("baby", "Characters/Character_ChuckNorris/Portraits/baby"),
                        new Resource<Sprite>("adult", "Characters/Character_ChuckNorris/Portraits/adult"),
                        new Resource<Sprite>("young", "Characters/Character_ChuckNorris/Portraits/young")
                    }
                );
                /// <summary>
                /// Stays null until the first GetContentsRecursive call. The null check there is
                /// the only test of whether the merged list has been built.
                /// </summary>
                private static IList<IResource> __ts_internal_recursiveLookupCache;
    
                private Portraits() {}
                /// <summary>
                /// Portrait names differ in case between characters: this one uses lowercase kid,
                /// baby, adult and young, while Evrelio's portraits are capitalised, so code that
                /// builds a name to look up needs to match each set exactly.
                /// </summary>
                public static Resource<Sprite> Egg { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
                /// <summary>
                /// Indexes 1 to 4 follow the array order above. If the array changes without these
                /// numbers, a property returns a different portrait under its own name.
                /// </summary>
                public static Resource<Sprite> kid { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
                public static Resource<Sprite> baby { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
                public static Resource<Sprite> adult { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
                public static Resource<Sprite> young { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
    
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }
    
                /// <summary>
                /// With no nested classes, the merged list is a copy of the five direct entries,
                /// built once and then served from the cache.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    
                    var combinedResources = new List<IResource>();
                    combinedResources.AddRange(GetContents());
                    
                    __ts_internal_recursiveLookupCache = combinedResources;
                    return __ts_internal_recursiveLookupCache;
                }
    
                /// <summary>
                /// Returns whatever TypeSafeUtil.GetResourcesOfType yields for the direct list, in
                /// which all five entries were created as Resource&lt;Sprite&gt;.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
    
                /// <summary>
                /// Sends the five direct entries to TypeSafeUtil.UnloadAll; for Portraits these are
                /// all of its entries.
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
        /// Holds no resources of its own and reaches Evrelio's sprites only through its five nested
        /// classes, whose merged lists GetContentsRecursive gathers.
        /// </summary>
        public sealed class Character_Evrelio {
            /// <summary>
            /// The empty array makes GetContents return a zero-length list, so
            /// GetContents&lt;TResource&gt; and UnloadAll on this class cover nothing; only the
            /// recursive path reaches the nested sprites.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(
                new IResource[] {}
            );
            /// <summary>
            /// Null until the first GetContentsRecursive call on Character_Evrelio. Once set it is
            /// never rebuilt, so later calls get the list exactly as the children returned it then.
            /// </summary>
            private static IList<IResource> __ts_internal_recursiveLookupCache;
    
            private Character_Evrelio() {}
    
            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }
    
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                
                // Appends in a fixed order: own entries, then Young, Baby, Adult, Kid and
                // Portraits. These supply 0, 4, 6, 6, 4 and 5 entries, so the merged list holds
                // 25; Baby's head lands at position 4, right after Young's four sprites.
                var combinedResources = new List<IResource>();
                combinedResources.AddRange(GetContents());
                // This Young resolves to Character_Evrelio.Young, not Character_ChuckNorris.Young,
                // because name lookup checks the enclosing class's nested types first. Each child
                // call also fills that child's own cache as a side effect.
                combinedResources.AddRange(Young.GetContentsRecursive());
                combinedResources.AddRange(Baby.GetContentsRecursive());
                combinedResources.AddRange(Adult.GetContentsRecursive());
                combinedResources.AddRange(Kid.GetContentsRecursive());
                combinedResources.AddRange(Portraits.GetContentsRecursive());
                
                // Later calls return this same 25-entry instance without asking the children
                // again.
                __ts_internal_recursiveLookupCache = combinedResources;
                return __ts_internal_recursiveLookupCache;
            }
    
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            /// <summary>
            /// Applies the type selection to the 25 merged entries, which makes it the route to
            /// Evrelio's sprites by type; the non-recursive overload sees only the empty direct
            /// list.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
    
            /// <summary>
            /// Passes the empty direct list, so this call does not hand the sprites of Young, Baby,
            /// Adult, Kid or Portraits to TypeSafeUtil.UnloadAll.
            /// </summary>
            public static void UnloadAll() {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
    
            /// <summary>
            /// Holds Evrelio's young-stage sprites. Besides head, nose and ear it adds glasses, and
            /// its order differs from Character_ChuckNorris.Young (head is slot 0 here and slot 1
            /// there), so slot numbers cannot be copied between the two classes.
            /// </summary>
            public sealed class Young {
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(
                    new IResource[] {
                        new Resource<Sprite>("head", "Characters/Character_Evrelio/Young/head"),
                        new Resource<Sprite>("nose", "Characters/Character_Evrelio/Young/nose"),
                        new Resource<Sprite>("ear", "Characters/Character_Evrelio/Young/ear"),
                        new Resource<Sprite>("glasses", "Characters/Character_Evrelio/Young/glasses")
                    }
                );
                private static IList<IResource> __ts_internal_recursiveLookupCache;
    
                private Young() {}
                public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
                public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
                public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
                public static Resource<Sprite> glasses { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
    
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }
    
                /// <summary>
                /// Follows the same build-once pattern as the other leaf classes: four direct
                /// entries copied into a List and cached on the first call.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    
                    var combinedResources = new List<IResource>();
                    combinedResources.AddRange(GetContents());
                    
                    __ts_internal_recursiveLookupCache = combinedResources;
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
            /// The baby stage has six sprites, adding mouth and eyes to the four parts used by
            /// Young.
            /// </summary>
            public sealed class Baby {
                /// <summary>
                /// Slots follow this array: head 0, ear 1, mouth 2, eyes 3, nose 4, glasses 5. The
                /// accessors below read exactly these numbers.
                /// </summary>
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(
                    new IResource[] {
                        new Resource<Sprite>("head", "Characters/Character_Evrelio/Baby/head"),
                        new Resource<Sprite>("ear", "Characters/Character_Evrelio/Baby/ear"),
                        new Resource<Sprite>("mouth", "Characters/Character_Evrelio/Baby/mouth"),
                        new Resource<Sprite>("eyes", "Characters/Character_Evrelio/Baby/eyes"),
                        new Resource<Sprite>("nose", "Characters/Character_Evrelio/Baby/nose"),
                        new Resource<Sprite>("glasses", "Characters/Character_Evrelio/Baby/glasses")
                    }
                );
                private static IList<IResource> __ts_internal_recursiveLookupCache;
    
                private Baby() {}
                public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
                public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
                public static Resource<Sprite> mouth { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
                public static Resource<Sprite> eyes { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
                public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
                public static Resource<Sprite> glasses { get { return (Resource<Sprite>)__ts_internal_resources[5]; } }
    
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }
    
                /// <summary>
                /// Returns the same six entries as GetContents, copied once into the cached list.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    
                    var combinedResources = new List<IResource>();
                    combinedResources.AddRange(GetContents());
                    
                    __ts_internal_recursiveLookupCache = combinedResources;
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
            /// Adult has the same six part names as Baby but in a different order: ear is slot 3
            /// here and slot 1 in Baby. Code that picks a part by index for one stage therefore
            /// gets a different part for the other.
            /// </summary>
            public sealed class Adult {
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(
                    new IResource[] {
                        new Resource<Sprite>("head", "Characters/Character_Evrelio/Adult/head"),
                        new Resource<Sprite>("nose", "Characters/Character_Evrelio/Adult/nose"),
                        new Resource<Sprite>("mouth", "Characters/Character_Evrelio/Adult/mouth"),
                        new Resource<Sprite>("ear", "Characters/Character_Evrelio/Adult/ear"),
                        new Resource<Sprite>("eyes", "Characters/Character_Evrelio/Adult/eyes"),
                        new Resource<Sprite>("glasses", "Characters/Character_Evrelio/Adult/glasses")
                    }
                );
                private static IList<IResource> __ts_internal_recursiveLookupCache;
    
                private Adult() {}
                public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
                public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
                public static Resource<Sprite> mouth { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
                public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
                public static Resource<Sprite> eyes { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
                public static Resource<Sprite> glasses { get { return (Resource<Sprite>)__ts_internal_resources[5]; } }
    
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }
    
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    
                    var combinedResources = new List<IResource>();
                    combinedResources.AddRange(GetContents());
                    
                    __ts_internal_recursiveLookupCache = combinedResources;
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
            /// Kid has four sprites, with glasses at slot 1, whereas Young puts glasses at slot 3.
            /// </summary>
            public sealed class Kid {
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(
                    new IResource[] {
                        new Resource<Sprite>("head", "Characters/Character_Evrelio/Kid/head"),
                        new Resource<Sprite>("glasses", "Characters/Character_Evrelio/Kid/glasses"),
                        new Resource<Sprite>("nose", "Characters/Character_Evrelio/Kid/nose"),
                        new Resource<Sprite>("ear", "Characters/Character_Evrelio/Kid/ear")
                    }
                );
                private static IList<IResource> __ts_internal_recursiveLookupCache;
    
                private Kid() {}
                public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
                public static Resource<Sprite> glasses { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
                public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
                public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
    
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }
    
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    
                    var combinedResources = new List<IResource>();
                    combinedResources.AddRange(GetContents());
                    
                    __ts_internal_recursiveLookupCache = combinedResources;
                    return __ts_internal_recursiveLookupCache;
                }
    
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
    
                /// <summary>
                /// Hands Kid's four direct entries to TypeSafeUtil.UnloadAll; with no nested
                /// classes, that is all of its content.
                /// </summary>
                public static void UnloadAll() {
                    TypeSafeUtil.UnloadAll(GetContents());
                }
                void UnloadAllRecursive() {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
    
            }
            /// <summary>
            /// Names here are capitalised and Egg comes last, in slot 4. These five entries form
            /// the tail of Character_Evrelio's merged list, at positions 20 to 24, since the four
            /// stage classes before them add 20 entries.
            /// </summary>
            public sealed class Portraits {
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(
                    new IResource[] {
                        new Resource<Sprite>("Kid", "Characters/Character_Evrelio/Portraits/Kid"),
                        new Resource<Sprite>("Baby", "Characters/Character_Evrelio/Portraits/Baby"),
                        new Resource<Sprite>("Adult", "Characters/Character_Evrelio/Portraits/Adult"),
                        new Resource<Sprite>("Young", "Characters/Character_Evrelio/Portraits/Young"),
                        new Resource<Sprite>("Egg", "Characters/Character_Evrelio/Portraits/Egg")
                    }
                );
                private static IList<IResource> __ts_internal_recursiveLookupCache;
    
                private Portraits() {}
                public static Resource<Sprite> Kid { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
                public static Resource<Sprite> Baby { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
                public static Resource<Sprite> Adult { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
                public static Resource<Sprite> Young { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
                public static Resource<Sprite> Egg { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
    
                public static IList<IResource> GetContents() {
                    return __ts_internal_resources;
                }
    
                /// <summary>
                /// Character_Evrelio.GetContentsRecursive appends this cached list last, after
                /// Kid's entries.
                /// </summary>
                public static IList<IResource> GetContentsRecursive() {
                    if(__ts_internal_recursiveLookupCache != null) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    
                    var combinedResources = new List<IResource>();
                    combinedResources.AddRange(GetContents());
                    
                    __ts_internal_recursiveLookupCache = combinedResources;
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
        }
        public sealed partial class Character_Egg {
            /// <summary>
            /// The accessors below read slots 0 to 12 of this list by number. The list order, not
            /// the frame number in a name, decides which asset each property returns.
            /// </summary>
            private static IList<IResource> __ts_internal_resources;
            private static IList<IResource> __ts_internal_recursiveLookupCache;
    
            private Character_Egg() {}
            /// <summary>
            /// Slots are not in frame order: huevo_sprite0004 is slot 0 and huevo_sprite0001 is
            /// slot 5, so the number in a name cannot serve as an index into GetContents.
            /// </summary>
            public static Resource<Sprite> huevo_sprite0004 { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
            public static Resource<Sprite> huevo_break { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
            public static Resource<Sprite> huevo_sprite0006 { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
            public static Resource<Sprite> huevo_sprite0005 { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
            public static Resource<Sprite> huevo_sprite0008 { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
            public static Resource<Sprite> huevo_sprite0001 { get { return (Resource<Sprite>)__ts_internal_resources[5]; } }
            public static Resource<Sprite> sprite_egg { get { return (Resource<Sprite>)__ts_internal_resources[6]; } }
            public static Resource<Sprite> huevo_sprite0007 { get { return (Resource<Sprite>)__ts_internal_resources[7]; } }
            public static Resource<Sprite> huevo_sprite0010 { get { return (Resource<Sprite>)__ts_internal_resources[8]; } }
            /// <summary>
            /// Slot 9 is the only entry cast to PrefabResource rather than Resource&lt;Sprite&gt;.
            /// The list must hold a PrefabResource at that position, or this property throws
            /// InvalidCastException.
            /// </summary>
            public static PrefabResource Egg_Break { get { return (PrefabResource)__ts_internal_resources[9]; } }
            public static Resource<Sprite> huevo_sprite0009 { get { return (Resource<Sprite>)__ts_internal_resources[10]; } }
            public static Resource<Sprite> huevo_sprite0002 { get { return (Resource<Sprite>)__ts_internal_resources[11]; } }
            public static Resource<Sprite> huevo_sprite0003 { get { return (Resource<Sprite>)__ts_internal_resources[12]; } }
    
            public static IList<IResource> GetContents() {
                return __ts_internal_resources;
            }
    
            /// <summary>
            /// Character_Egg has no nested classes, so the merged list is a cached copy of its
            /// direct list.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() {
                if(__ts_internal_recursiveLookupCache != null) {
                    return __ts_internal_recursiveLookupCache;
                }
                
                var combinedResources = new List<IResource>();
                // AddRange reads the direct list, so that list must be assigned before the first
                // call here; AddRange throws ArgumentNullException on null.
                combinedResources.AddRange(GetContents());
                
                __ts_internal_recursiveLookupCache = combinedResources;
                return __ts_internal_recursiveLookupCache;
            }
    
            /// <summary>
            /// Returns what TypeSafeUtil.GetResourcesOfType gives for the direct list, a mix of
            /// Resource&lt;Sprite&gt; handles and the one PrefabResource.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
    
            /// <summary>
            /// Sends only the direct list to TypeSafeUtil.UnloadAll; for Character_Egg that is all
            /// of its content, including the Egg_Break prefab in slot 9.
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
