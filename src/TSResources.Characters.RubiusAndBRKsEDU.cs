public sealed partial class TSResources {
    
    
    public sealed partial class Characters {
        
        
        public sealed partial class Character_Rubius {
            
            
            public sealed partial class Baby {
                /// <summary>
                /// Holds five Sprite resources in a fixed order, and each property below reads one
                /// slot by index, so ear is slot 0 and nose is slot 4. The first constructor
                /// argument repeats the property name and the second is a path under
                /// Characters/Character_Rubius/Baby. The array is wrapped in a ReadOnlyCollection,
                /// so callers can read the list but cannot add, remove or replace entries; Add or
                /// an indexed set throws NotSupportedException. Reordering the array without
                /// renumbering the getters would make a property silently return a different
                /// sprite.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_Rubius/Baby/ear"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("mouth", "Characters/Character_Rubius/Baby/mouth"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_Rubius/Baby/head"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("eyes", "Characters/Character_Rubius/Baby/eyes"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_Rubius/Baby/nose")});
                
                /// <summary>
                /// Reads slot 0 and casts it back to Resource&lt;Sprite&gt;, restoring the concrete
                /// type that the IResource-typed list hides. The cast succeeds only because the
                /// entry at index 0 was built as a Resource&lt;Sprite&gt;; an entry of any other
                /// type there would throw InvalidCastException on every read.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> ear {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                /// <summary>
                /// Same pattern, reading slot 1. The index decides which entry comes back, not the
                /// "mouth" string passed to the constructor, so the two must be kept in step by
                /// hand.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> mouth {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                /// <summary>
                /// Slot 2 is head in this list. Each getter hands out the same Resource instance on
                /// every call, because the list is built once by the static initializer.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> head {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> eyes {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[3]));
                    }
                }
                
                /// <summary>
                /// Slot 4 is the last of five entries. Adding a resource needs a new getter with
                /// index 5; removing one would make any getter past the end throw
                /// ArgumentOutOfRangeException from the read-only collection's indexer.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> nose {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[4]));
                    }
                }
                
                /// <summary>
                /// Hands only the class's own list from GetContents to TypeSafeUtil.UnloadAll.
                /// Entries gathered by the recursive lookup from other classes are not part of this
                /// call.
                /// </summary>
                public static void UnloadAll() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
                }
                
                /// <summary>
                /// Works like UnloadAll, but passes the list from GetContentsRecursive instead of
                /// GetContents. It is an instance member, while UnloadAll is static.
                /// </summary>
                private void UnloadAllRecursive() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
            
            
            /// <summary>
            /// Static holder for three Sprite resources under Characters/Character_Rubius/Kid. It
            /// declares no nested classes, so its recursive list holds exactly its own three
            /// entries.
            /// </summary>
            public sealed class Kid {
                /// <summary>
                /// Slot order here is nose 0, ear 1, head 2, which differs from the Baby class
                /// beside it, where ear is slot 0. An index that is right in one class is therefore
                /// wrong in another, and only the named properties map names to slots reliably.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_Rubius/Kid/nose"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_Rubius/Kid/ear"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_Rubius/Kid/head")});
                /// <summary>
                /// Stays null until the first GetContentsRecursive call fills it. Being non-null is
                /// the only sign that the recursive list has been built; there is no separate flag.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
                
                /// <summary>
                /// The private constructor stops code outside the class from creating instances.
                /// The properties and lookups are all static, so no instance is needed to use them.
                /// </summary>
                private Kid() {
                }
                
                /// <summary>
                /// Returns slot 0 cast to Resource&lt;Sprite&gt;. This works because every entry in
                /// this array was constructed as Resource&lt;Sprite&gt;.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> nose {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> ear {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> head {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
                
                /// <summary>
                /// Returns the ReadOnlyCollection itself, not a copy, so every caller sees the same
                /// three entries in the same order.
                /// </summary>
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                    return __ts_internal_resources;
                }
                
                /// <summary>
                /// Builds a List on the first call and stores it in the cache, and every later call
                /// returns that same instance. With no nested classes the result is the three own
                /// entries in order: nose, ear, head. The cached value is a mutable List exposed as
                /// IList, so a change made through one caller's reference is visible to all later
                /// callers.
                /// </summary>
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                    if ((__ts_internal_recursiveLookupCache != null)) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    // AddRange copies the element references from the read-only list into a new
                    // List. The cache therefore owns its own list object while sharing the
                    // Resource instances with GetContents.
                    System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                    res.AddRange(GetContents());
                    // The cache is assigned before returning, so the null check above
                    // short-circuits on the second call.
                    __ts_internal_recursiveLookupCache = res;
                    return __ts_internal_recursiveLookupCache;
                }
                
                /// <summary>
                /// Narrows the own list by passing it to TypeSafeUtil.GetResourcesOfType and
                /// returns a List of Resource&lt;TResource&gt;. The constraint restricts TResource
                /// to UnityEngine.Object subtypes, and Sprite is the only such type stored here.
                /// </summary>
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                
                /// <summary>
                /// Applies the same narrowing to the cached recursive list. For this class that
                /// list holds the same three entries as GetContents, so both generic overloads
                /// start from identical input.
                /// </summary>
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
                
                /// <summary>
                /// Passes this class's three entries to TypeSafeUtil.UnloadAll through GetContents.
                /// </summary>
                public static void UnloadAll() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
                }
                
                /// <summary>
                /// Passes the recursive list, which here is the same three entries, but through the
                /// cached List instead of the read-only collection.
                /// </summary>
                private void UnloadAllRecursive() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
        }
        
        
        /// <summary>
        /// Groups five nested classes, Young, Adult, Portraits, Baby and Kid, under a root whose
        /// own list is empty. Every resource reachable from this root therefore comes through
        /// GetContentsRecursive.
        /// </summary>
        public sealed class Character_BRKsEDU {
            /// <summary>
            /// The empty array produces a read-only list with Count 0. GetContents on this class
            /// returns no entries, and UnloadAll here passes an empty list.
            /// </summary>
            private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                        });
            /// <summary>
            /// Null until the first GetContentsRecursive call. After that it holds the combined
            /// list of all five nested classes.
            /// </summary>
            private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
            
            /// <summary>
            /// Private constructor, so outside code cannot create instances. The lookups and
            /// UnloadAll are all static.
            /// </summary>
            private Character_BRKsEDU() {
            }
            
            public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                return __ts_internal_resources;
            }
            
            /// <summary>
            /// Concatenates the root's empty list with each nested class's recursive list in the
            /// fixed order Young, Adult, Portraits, Baby, Kid. With 4, 6, 5, 5 and 4 entries the
            /// result has 24 items: Young at 0-3, Adult 4-9, Portraits 10-14, Baby 15-19 and Kid
            /// 20-23. The first call also builds and caches each nested class's own recursive list.
            /// Later calls return the stored List without visiting the nested classes again.
            /// </summary>
            public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                if ((__ts_internal_recursiveLookupCache != null)) {
                    return __ts_internal_recursiveLookupCache;
                }
                System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                // Adds nothing, since the root's own list is empty. The call keeps the shape
                // shared by every class, where the own entries come first.
                res.AddRange(GetContents());
                // The fully qualified names point at the nested classes without ambiguity. This
                // matters because Portraits declares Sprite properties named Young, Adult, Baby
                // and Kid, the same as these class names.
                res.AddRange(TSResources.Characters.Character_BRKsEDU.Young.GetContentsRecursive());
                res.AddRange(TSResources.Characters.Character_BRKsEDU.Adult.GetContentsRecursive());
                res.AddRange(TSResources.Characters.Character_BRKsEDU.Portraits.GetContentsRecursive());
                // Several nested classes each contain an entry named ear: Young, Adult, Baby and
                // Kid. The combined list therefore holds four items named ear, told apart only by
                // their paths, so a lookup by name alone over this list cannot pick one.
                res.AddRange(TSResources.Characters.Character_BRKsEDU.Baby.GetContentsRecursive());
                res.AddRange(TSResources.Characters.Character_BRKsEDU.Kid.GetContentsRecursive());
                // Stores the list built at this first call. The nested classes' lists it copied
                // from are themselves cached, so both hold the same Resource instances.
                __ts_internal_recursiveLookupCache = res;
                return __ts_internal_recursiveLookupCache;
            }
            
            /// <summary>
            /// Narrows only the root's own list, which has no entries. None of the nested classes'
            /// sprites are part of its input; GetContentsRecursive&lt;TResource&gt; is the overload
            /// that reaches them.
            /// </summary>
            public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                where TResource : UnityEngine.Object {
                return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            
            /// <summary>
            /// Passes the 24-item combined list to GetResourcesOfType, so the input covers every
            /// nested class in the order described above.
            /// </summary>
            public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                where TResource : UnityEngine.Object {
                return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
            
            /// <summary>
            /// Only the root's own empty list reaches TypeSafeUtil.UnloadAll, so none of the nested
            /// classes' sprites are passed. Each nested class has its own UnloadAll for its own
            /// entries.
            /// </summary>
            public static void UnloadAll() {
                global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
            }
            
            /// <summary>
            /// Passes the 24-item combined list instead, covering all five nested classes in one
            /// call.
            /// </summary>
            private void UnloadAllRecursive() {
                global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
            
            
            /// <summary>
            /// Four Sprite entries under Characters/Character_BRKsEDU/Young. They form the first
            /// block, indices 0-3, of the parent's recursive list.
            /// </summary>
            public sealed class Young {
                /// <summary>
                /// Slots are head 0, ear 1, glasses 2, nose 3. The getters below depend on this
                /// exact order.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_BRKsEDU/Young/head"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_BRKsEDU/Young/ear"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("glasses", "Characters/Character_BRKsEDU/Young/glasses"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_BRKsEDU/Young/nose")});
                /// <summary>
                /// Null until this class's first recursive lookup. The parent's first
                /// GetContentsRecursive call triggers that lookup too.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
                
                private Young() {
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> head {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> ear {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                /// <summary>
                /// Reads slot 2, glasses. This class, Adult and Kid under the same root each have a
                /// glasses entry, and each one has its own path.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> glasses {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> nose {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[3]));
                    }
                }
                
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                    return __ts_internal_resources;
                }
                
                /// <summary>
                /// Has no nested classes, so the cached list equals the four own entries. The
                /// parent calls this during its own first recursive build, which fills this cache
                /// as a side effect.
                /// </summary>
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                    if ((__ts_internal_recursiveLookupCache != null)) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                    res.AddRange(GetContents());
                    __ts_internal_recursiveLookupCache = res;
                    return __ts_internal_recursiveLookupCache;
                }
                
                /// <summary>
                /// Narrows the four own entries to Resource&lt;TResource&gt; through
                /// TypeSafeUtil.GetResourcesOfType.
                /// </summary>
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
                
                /// <summary>
                /// Passes only the four own entries to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
                }
                
                private void UnloadAllRecursive() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
            
            
            /// <summary>
            /// Six entries, the most of any class in this set. In the parent's recursive list they
            /// sit at indices 4-9, directly after Young's four.
            /// </summary>
            public sealed class Adult {
                /// <summary>
                /// Slots are eyes 0, ear 1, glasses 2, mouth 3, nose 4, head 5. The getters below
                /// read these positions by number.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("eyes", "Characters/Character_BRKsEDU/Adult/eyes"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_BRKsEDU/Adult/ear"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("glasses", "Characters/Character_BRKsEDU/Adult/glasses"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("mouth", "Characters/Character_BRKsEDU/Adult/mouth"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_BRKsEDU/Adult/nose"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_BRKsEDU/Adult/head")});
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
                
                private Adult() {
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> eyes {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> ear {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> glasses {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> mouth {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[3]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> nose {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[4]));
                    }
                }
                
                /// <summary>
                /// Slot 5 is the last valid index of this six-entry list.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> head {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[5]));
                    }
                }
                
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                    return __ts_internal_resources;
                }
                
                /// <summary>
                /// Has no nested classes, so the first call caches a copy of the six own entries.
                /// Later calls return that same List.
                /// </summary>
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                    if ((__ts_internal_recursiveLookupCache != null)) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                    res.AddRange(GetContents());
                    __ts_internal_recursiveLookupCache = res;
                    return __ts_internal_recursiveLookupCache;
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
                
                /// <summary>
                /// Passes only the six own entries to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
                }
                
                private void UnloadAllRecursive() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
            
            
            /// <summary>
            /// Holds five portrait Sprites under Characters/Character_BRKsEDU/Portraits. In the
            /// parent's recursive list they take indices 10-14, between Adult and Baby.
            /// </summary>
            public sealed class Portraits {
                /// <summary>
                /// Slots are Adult 0, Egg 1, Young 2, Kid 3, Baby 4. Unlike the other lists, each
                /// entry here is a whole portrait rather than a face part.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("Adult", "Characters/Character_BRKsEDU/Portraits/Adult"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("Egg", "Characters/Character_BRKsEDU/Portraits/Egg"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("Young", "Characters/Character_BRKsEDU/Portraits/Young"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("Kid", "Characters/Character_BRKsEDU/Portraits/Kid"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("Baby", "Characters/Character_BRKsEDU/Portraits/Baby")});
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
                
                private Portraits() {
                }
                
                /// <summary>
                /// Inside Portraits, the simple name Adult finds this property first, hiding the
                /// sibling class Adult of Character_BRKsEDU. Code in this class that needs that
                /// class has to use its qualified name.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> Adult {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                /// <summary>
                /// Reads slot 1, Egg. The name Egg does not match any of the nested classes
                /// declared under this root.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> Egg {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                /// <summary>
                /// Like Adult, this property named Young hides the sibling class of the same name
                /// within Portraits.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> Young {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> Kid {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[3]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> Baby {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[4]));
                    }
                }
                
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                    return __ts_internal_resources;
                }
                
                /// <summary>
                /// Holds only the five own entries. The cached List is the block the parent copies
                /// into its combined list.
                /// </summary>
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                    if ((__ts_internal_recursiveLookupCache != null)) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                    res.AddRange(GetContents());
                    __ts_internal_recursiveLookupCache = res;
                    return __ts_internal_recursiveLookupCache;
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
                
                /// <summary>
                /// Passes the five portrait entries to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
                }
                
                private void UnloadAllRecursive() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
            
            
            /// <summary>
            /// Five entries under Characters/Character_BRKsEDU/Baby, placed at indices 15-19 of the
            /// parent's recursive list.
            /// </summary>
            public sealed class Baby {
                /// <summary>
                /// Uses the same five names as the Baby class under Character_Rubius but in a
                /// different order: ear is slot 3 here and slot 0 there. Across classes, the
                /// properties are the only safe way to reach an entry, not raw indexes.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("mouth", "Characters/Character_BRKsEDU/Baby/mouth"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("eyes", "Characters/Character_BRKsEDU/Baby/eyes"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_BRKsEDU/Baby/head"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_BRKsEDU/Baby/ear"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_BRKsEDU/Baby/nose")});
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
                
                private Baby() {
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> mouth {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> eyes {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> head {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> ear {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[3]));
                    }
                }
                
                /// <summary>
                /// Slot 4 is the last index of five.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> nose {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[4]));
                    }
                }
                
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                    return __ts_internal_resources;
                }
                
                /// <summary>
                /// Has no nested classes, so the first call caches a copy of the five own entries,
                /// and later calls return that List.
                /// </summary>
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                    if ((__ts_internal_recursiveLookupCache != null)) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                    res.AddRange(GetContents());
                    __ts_internal_recursiveLookupCache = res;
                    return __ts_internal_recursiveLookupCache;
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
                
                /// <summary>
                /// Passes only the five own entries to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
                }
                
                private void UnloadAllRecursive() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
            
            
            /// <summary>
            /// Four entries under Characters/Character_BRKsEDU/Kid. They form indices 20-23, the
            /// last block of the parent's recursive list.
            /// </summary>
            public sealed class Kid {
                /// <summary>
                /// Slots are nose 0, head 1, glasses 2, ear 3. The getters below read these
                /// positions.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_BRKsEDU/Kid/nose"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_BRKsEDU/Kid/head"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("glasses", "Characters/Character_BRKsEDU/Kid/glasses"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_BRKsEDU/Kid/ear")});
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
                
                private Kid() {
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> nose {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> head {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> glasses {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
                
                /// <summary>
                /// Slot 3 is the last index of this four-entry list.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> ear {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[3]));
                    }
                }
                
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                    return __ts_internal_resources;
                }
                
                /// <summary>
                /// Has no nested classes, so the cached list equals the four own entries.
                /// </summary>
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                    if ((__ts_internal_recursiveLookupCache != null)) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                    res.AddRange(GetContents());
                    __ts_internal_recursiveLookupCache = res;
                    return __ts_internal_recursiveLookupCache;
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
                
                /// <summary>
                /// Passes only the four own entries to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
                }
                
                private void UnloadAllRecursive() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
        }
        
        
        public sealed partial class Character_Goblin {
            /// <summary>
            /// The root list is empty here as well, so this class's own GetContents returns Count
            /// 0. All of its sprites come from nested classes through GetContentsRecursive.
            /// </summary>
            private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                        });
            /// <summary>
            /// Null until the first recursive lookup. After that it holds the combined list of the
            /// nested classes.
            /// </summary>
            private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
            
            private Character_Goblin() {
            }
            
            public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                return __ts_internal_resources;
            }
            
            /// <summary>
            /// Builds the combined list in the order Adult, Portraits, Young, Baby, Kid, which is
            /// not the order the other root uses. Adult's five entries take indices 0-4 and the
            /// Portraits entries follow from index 5. The List is cached on the first call and
            /// returned unchanged afterwards.
            /// </summary>
            public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                if ((__ts_internal_recursiveLookupCache != null)) {
                    return __ts_internal_recursiveLookupCache;
                }
                System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                res.AddRange(GetContents());
                // Like the other root, this uses qualified names, so the reference reaches the
                // nested class rather than any member that shares its short name.
                res.AddRange(TSResources.Characters.Character_Goblin.Adult.GetContentsRecursive());
                res.AddRange(TSResources.Characters.Character_Goblin.Portraits.GetContentsRecursive());
                res.AddRange(TSResources.Characters.Character_Goblin.Young.GetContentsRecursive());
                res.AddRange(TSResources.Characters.Character_Goblin.Baby.GetContentsRecursive());
                res.AddRange(TSResources.Characters.Character_Goblin.Kid.GetContentsRecursive());
                __ts_internal_recursiveLookupCache = res;
                return __ts_internal_recursiveLookupCache;
            }
            
            public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                where TResource : UnityEngine.Object {
                return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            
            /// <summary>
            /// Passes the combined list to GetResourcesOfType, so the input covers every nested
            /// class, not just the empty root list.
            /// </summary>
            public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                where TResource : UnityEngine.Object {
                return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
            
            /// <summary>
            /// Only the empty root list reaches TypeSafeUtil.UnloadAll, so the nested classes'
            /// sprites are not passed.
            /// </summary>
            public static void UnloadAll() {
                global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
            }
            
            /// <summary>
            /// Passes the combined list of all nested classes to TypeSafeUtil.UnloadAll in one
            /// call.
            /// </summary>
            private void UnloadAllRecursive() {
                global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
            
            
            /// <summary>
            /// Five entries under Characters/Character_Goblin/Adult, forming the first block,
            /// indices 0-4, of the parent's recursive list.
            /// </summary>
            public sealed class Adult {
                /// <summary>
                /// Slots are nose 0, eyes 1, mouth 2, head 3, ear 4. There is no glasses slot,
                /// unlike the Adult class under Character_BRKsEDU, so the two classes do not offer
                /// the same set of properties.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_Goblin/Adult/nose"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("eyes", "Characters/Character_Goblin/Adult/eyes"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("mouth", "Characters/Character_Goblin/Adult/mouth"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_Goblin/Adult/head"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_Goblin/Adult/ear")});
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
                
                private Adult() {
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> nose {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> eyes {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> mouth {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> head {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[3]));
                    }
                }
                
                /// <summary>
                /// Slot 4 is the last index of five.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> ear {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[4]));
                    }
                }
                
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents() {
                    return __ts_internal_resources;
                }
                
                /// <summary>
                /// Has no nested classes, so the cached list equals the five own entries.
                /// </summary>
                public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive() {
                    if ((__ts_internal_recursiveLookupCache != null)) {
                        return __ts_internal_recursiveLookupCache;
                    }
                    System.Collections.Generic.List<global::TypeSafe.IResource> res = new global::System.Collections.Generic.List<global::TypeSafe.IResource>();
                    res.AddRange(GetContents());
                    __ts_internal_recursiveLookupCache = res;
                    return __ts_internal_recursiveLookupCache;
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }
                
                public static System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>()
                    where TResource : UnityEngine.Object {
                    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
                
                /// <summary>
                /// Passes only the five own entries to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
                }
                
                private void UnloadAllRecursive() {
                    global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
            
            
            public sealed partial class Portraits {
                /// <summary>
                /// Three lower-case entries under Characters/Character_Goblin/Portraits: baby 0,
                /// adult 1, young 2. C# names are case-sensitive, so these properties do not hide
                /// the sibling classes Adult, Young and Baby, unlike the capitalized properties in
                /// the other Portraits class.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new global::TypeSafe.IResource[] {
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("baby", "Characters/Character_Goblin/Portraits/baby"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("adult", "Characters/Character_Goblin/Portraits/adult"),
                            new global::TypeSafe.Resource<UnityEngine.Sprite>("young", "Characters/Character_Goblin/Portraits/young")});
                /// <summary>
                /// Starts null. As in the other classes, a non-null value marks that the recursive
                /// list has been built.
                /// </summary>
                private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
                
                /// <summary>
                /// Private constructor, so outside code cannot create instances of this holder.
                /// </summary>
                private Portraits() {
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> baby {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[0]));
                    }
                }
                
                public static global::TypeSafe.Resource<UnityEngine.Sprite> adult {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[1]));
                    }
                }
                
                /// <summary>
                /// Slot 2 is the last index. The list has three entries, so there is no slot 3 to
                /// read.
                /// </summary>
                public static global::TypeSafe.Resource<UnityEngine.Sprite> young {
                    get {
                        return ((global::TypeSafe.Resource<UnityEngine.Sprite>)(__ts_internal_resources[2]));
                    }
                }
            }
        }
    }
}
