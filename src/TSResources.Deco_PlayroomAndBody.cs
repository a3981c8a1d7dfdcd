/*
 * Gives static, typed access to Unity assets arranged as nested categories. Deco_Playroom holds 42
 * prefab entries, and Body nests Kid, Man, Woman and Baby, with sprite entries in Kid and in
 * Man.Adult's Strong and Slim. Each category keeps one read-only list of its own entries, built
 * when the type is initialized, and each named property reads a fixed index of that list.
 * GetContentsRecursive flattens a category and its sub categories, own entries first and then each
 * child in the order called, and caches the result on first use. The generic lookups and the
 * unload methods start from one of these two lists and pass it to TypeSafeUtil.
 */
using TypeSafe;

/// <summary>
/// !!! Machine generated code !!!
/// Do not change this file!
/// Changes to this file may be lost.
/// </summary>
public sealed partial class TSResources
{
    /// <summary>
    /// Deco_Playroom includes 42 resources and 0 sub categories.
    /// </summary>
    public sealed partial class Deco_Playroom
    {

        #region Resources
        /// <summary>
        /// Prop_playroom_wall_04 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_wall_04 { get { return __ts_internal_resources[22] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_table_03 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_table_03 { get { return __ts_internal_resources[23] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_poster_01 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_poster_01 { get { return __ts_internal_resources[24] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_wall_07 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_wall_07 { get { return __ts_internal_resources[25] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_poster_05 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_poster_05 { get { return __ts_internal_resources[26] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_wall_03 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_wall_03 { get { return __ts_internal_resources[27] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_table_01 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_table_01 { get { return __ts_internal_resources[28] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_wall_01 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_wall_01 { get { return __ts_internal_resources[29] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_poster_07 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_poster_07 { get { return __ts_internal_resources[30] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_wall_02 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_wall_02 { get { return __ts_internal_resources[31] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_decks_03 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_decks_03 { get { return __ts_internal_resources[32] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_poster_02 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_poster_02 { get { return __ts_internal_resources[33] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_floor_03 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_floor_03 { get { return __ts_internal_resources[34] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_table_04 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_table_04 { get { return __ts_internal_resources[35] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_wall_06 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_wall_06 { get { return __ts_internal_resources[36] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_floor_06 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_floor_06 { get { return __ts_internal_resources[37] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_decks_01 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_decks_01 { get { return __ts_internal_resources[38] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_floor_07 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_floor_07 { get { return __ts_internal_resources[39] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_floor_01 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_floor_01 { get { return __ts_internal_resources[40] as global::TypeSafe.PrefabResource; } }
        /// <summary>
        /// Prop_playroom_floor_04 
        /// </summary>
        public static global::TypeSafe.PrefabResource Prop_playroom_floor_04 { get { return __ts_internal_resources[41] as global::TypeSafe.PrefabResource; } }
        #endregion

        /// <summary>
        /// Returns only the category's own entries, not those of sub categories. Every call returns
        /// the same read-only collection instance, so all callers share it and none can add or
        /// remove entries through it.
        /// </summary>
        public static global::System.Collections.Generic.IList<IResource> GetContents()
        {
            // The static constructor below runs before any static member of the type is used, so
            // the collection has been assigned by the time this line executes.
            return __ts_internal_resources;
        }

        /// <summary>
        /// Lazily builds and caches a flat list of this category and everything beneath it.
        /// Deco_Playroom has no sub categories, so the result holds the same 42 entries as
        /// GetContents, in the same order, but in a separate List.
        /// </summary>
        public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
        {
            // A non-null cache means an earlier call finished building the list. From then on that
            // same List instance is returned, so every later caller receives one shared object.
            if (__ts_internal_recursiveLookupCache != null)
            {
                // Returning here skips the rebuild entirely, so repeated calls cost a single field
                // read.
                return __ts_internal_recursiveLookupCache;
            }
            // A new List is used rather than the read-only collection, so that entries from
            // several sources can be appended one after another.
            var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
            // Own entries go first. AddRange copies the references, so the new list has its own 42
            // slots that point at the same entry objects as the read-only collection.
            __ts_internal_recursiveResources.AddRange(GetContents());
            // The cache is written only after the list is complete. If the AddRange call throws,
            // the field stays null and the next call rebuilds from scratch.
            __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
            return __ts_internal_recursiveLookupCache;
        }
        /// <summary>
        /// Passes the non-recursive list to TypeSafeUtil.GetResourcesOfType and returns the
        /// List&lt;Resource&lt;TResource&gt;&gt; it produces. The constraint limits TResource to
        /// types deriving from UnityEngine.Object, so a plain class is rejected at compile time.
        /// </summary>
        public static global::System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Same as the generic GetContents, but it starts from the recursive list. The first call
        /// here therefore also fills the recursive cache.
        /// </summary>
        public static global::System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        /// <summary>
        /// Passes only this category's own entries to TypeSafeUtil.UnloadAll; entries of sub
        /// categories are not part of the call.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }

        /// <summary>
        /// Differs from UnloadAll in two ways. It starts from the recursive list, so sub category
        /// entries are included, and it is a private instance method rather than a public static
        /// one.
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Runs once, before the first use of any static member of Deco_Playroom, and fills the
        /// entry list. The position of each entry in the array is what the named properties index
        /// into.
        /// </summary>
        static Deco_Playroom()
        {
            // Order matters. The property Prop_playroom_wall_04 reads index 22; counting from
            // Prop_playroom_decks_05 at 0, element 22 is Prop_playroom_wall_04, and the last
            // element, index 41, is Prop_playroom_floor_04. Inserting or reordering entries shifts
            // these indexes, so a property would return a different entry. The first string is the
            // name; the second is the category path joined to that name.
            __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
            {
                new PrefabResource("Prop_playroom_decks_05", "Deco_Playroom/Prop_playroom_decks_05"),
                new PrefabResource("Prop_playroom_table_07", "Deco_Playroom/Prop_playroom_table_07"),
                new PrefabResource("Prop_playroom_decks_04", "Deco_Playroom/Prop_playroom_decks_04"),
                new PrefabResource("Prop_playroom_wall_09", "Deco_Playroom/Prop_playroom_wall_09"),
                new PrefabResource("Prop_playroom_table_06", "Deco_Playroom/Prop_playroom_table_06"),
                new PrefabResource("Prop_playroom_wall_08", "Deco_Playroom/Prop_playroom_wall_08"),
                new PrefabResource("Prop_playroom_poster_04", "Deco_Playroom/Prop_playroom_poster_04"),
                new PrefabResource("Prop_playroom_decks_08", "Deco_Playroom/Prop_playroom_decks_08"),
                new PrefabResource("Prop_playroom_wall_05", "Deco_Playroom/Prop_playroom_wall_05"),
                new PrefabResource("Prop_playroom_poster_08", "Deco_Playroom/Prop_playroom_poster_08"),
                new PrefabResource("Prop_playroom_decks_02", "Deco_Playroom/Prop_playroom_decks_02"),
                new PrefabResource("Prop_playroom_blason", "Deco_Playroom/Prop_playroom_blason"),
                new PrefabResource("Prop_playroom_poster_03", "Deco_Playroom/Prop_playroom_poster_03"),
                new PrefabResource("Prop_playroom_floor_05", "Deco_Playroom/Prop_playroom_floor_05"),
                new PrefabResource("Prop_playroom_table_05", "Deco_Playroom/Prop_playroom_table_05"),
                new PrefabResource("Prop_playroom_floor_02", "Deco_Playroom/Prop_playroom_floor_02"),
                new PrefabResource("Prop_playroom_decks_07", "Deco_Playroom/Prop_playroom_decks_07"),
                new PrefabResource("Prop_playroom_table_08", "Deco_Playroom/Prop_playroom_table_08"),
                new PrefabResource("Prop_playroom_decks_06", "Deco_Playroom/Prop_playroom_decks_06"),
                new PrefabResource("Prop_playroom_poster_06", "Deco_Playroom/Prop_playroom_poster_06"),
                new PrefabResource("Prop_playroom_table_02", "Deco_Playroom/Prop_playroom_table_02"),
                new PrefabResource("Prop_playroom_chest_01", "Deco_Playroom/Prop_playroom_chest_01"),
                new PrefabResource("Prop_playroom_wall_04", "Deco_Playroom/Prop_playroom_wall_04"),
                new PrefabResource("Prop_playroom_table_03", "Deco_Playroom/Prop_playroom_table_03"),
                new PrefabResource("Prop_playroom_poster_01", "Deco_Playroom/Prop_playroom_poster_01"),
                new PrefabResource("Prop_playroom_wall_07", "Deco_Playroom/Prop_playroom_wall_07"),
                new PrefabResource("Prop_playroom_poster_05", "Deco_Playroom/Prop_playroom_poster_05"),
                new PrefabResource("Prop_playroom_wall_03", "Deco_Playroom/Prop_playroom_wall_03"),
                new PrefabResource("Prop_playroom_table_01", "Deco_Playroom/Prop_playroom_table_01"),
                new PrefabResource("Prop_playroom_wall_01", "Deco_Playroom/Prop_playroom_wall_01"),
                new PrefabResource("Prop_playroom_poster_07", "Deco_Playroom/Prop_playroom_poster_07"),
                new PrefabResource("Prop_playroom_wall_02", "Deco_Playroom/Prop_playroom_wall_02"),
                new PrefabResource("Prop_playroom_decks_03", "Deco_Playroom/Prop_playroom_decks_03"),
                new PrefabResource("Prop_playroom_poster_02", "Deco_Playroom/Prop_playroom_poster_02"),
                new PrefabResource("Prop_playroom_floor_03", "Deco_Playroom/Prop_playroom_floor_03"),
                new PrefabResource("Prop_playroom_table_04", "Deco_Playroom/Prop_playroom_table_04"),
                new PrefabResource("Prop_playroom_wall_06", "Deco_Playroom/Prop_playroom_wall_06"),
                new PrefabResource("Prop_playroom_floor_06", "Deco_Playroom/Prop_playroom_floor_06"),
                new PrefabResource("Prop_playroom_decks_01", "Deco_Playroom/Prop_playroom_decks_01"),
                new PrefabResource("Prop_playroom_floor_07", "Deco_Playroom/Prop_playroom_floor_07"),
                new PrefabResource("Prop_playroom_floor_01", "Deco_Playroom/Prop_playroom_floor_01"),
                new PrefabResource("Prop_playroom_floor_04", "Deco_Playroom/Prop_playroom_floor_04")
            });
        }

        #region Categories
        #endregion
    }

    /// <summary>
    /// Body includes 0 resources and 4 sub categories.
    /// </summary>
    public sealed partial class Body
    {

        /// <summary>
        /// Private, so no code outside Body can create an instance. All public members here are
        /// static.
        /// </summary>
        private Body()
        {
        }

        /// <summary>
        /// Body's own list is empty (see the field below), so this returns a collection with Count
        /// 0. Any entries reached from Body come from its sub categories.
        /// </summary>
        public static global::System.Collections.Generic.IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }

        /// <summary>
        /// Starts null and is set by the first completed GetContentsRecursive call. It then holds
        /// the flattened list for Body and its four sub categories.
        /// </summary>
        private static global::System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

        /// <summary>
        /// Builds the flattened list in a fixed order: Body's own entries, then Kid, Man, Woman and
        /// Baby. Each child is read through its own recursive lookup, which is cached separately.
        /// </summary>
        public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
        {
            // Once the cache is set, this method returns it without rebuilding, so later changes
            // in the children's lists would not appear here.
            if (__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }
            // This new List, not any child's cached list, becomes Body's result, so Body's cache
            // and the children's caches are distinct objects.
            var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
            // Adds nothing for Body itself, since its own list is empty, but keeps the same step
            // order as every other category.
            __ts_internal_recursiveResources.AddRange(GetContents());
            // Kid contributes its 5 sprites at positions 0 to 4. For example, armbody from
            // "Body/Kid/armbody" lands at position 0 of this list.
            __ts_internal_recursiveResources.AddRange(Kid.GetContentsRecursive());
            // Man reaches its sprites through Man.Adult, which adds Strong's 6 and then Slim's 6.
            // Man's part therefore fills positions 5 to 16, and Woman's entries begin at 17.
            __ts_internal_recursiveResources.AddRange(Man.GetContentsRecursive());
            // Woman's part comes next. Calling it here also fills Woman's own cache and
            // Woman.Adult's.
            __ts_internal_recursiveResources.AddRange(Woman.GetContentsRecursive());
            // Baby's entries are added last, after every other sub category.
            __ts_internal_recursiveResources.AddRange(Baby.GetContentsRecursive());
            // Several entries share a name, such as armbody under Kid, Strong and Slim. A search
            // of this list by name alone can match more than one entry; the entries differ in
            // their second constructor argument, the path.
            __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
            return __ts_internal_recursiveLookupCache;
        }
        /// <summary>
        /// Works from Body's own empty list, so GetResourcesOfType receives zero entries. The
        /// recursive variant is the one that reaches the sub category sprites.
        /// </summary>
        public static global::System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Starts from the flattened list. Unlike GetContents&lt;TResource&gt; on Body, its input
        /// includes the entries of Kid, of Man through Man.Adult, of Woman and of Baby.
        /// </summary>
        public static global::System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        /// <summary>
        /// With Body's own list empty, this passes TypeSafeUtil.UnloadAll a list with no entries.
        /// The entries in Kid, Man, Woman and Baby are not part of what it passes.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }

        /// <summary>
        /// The recursive counterpart of UnloadAll. It passes the full flattened list, building and
        /// caching it first if no earlier call has.
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Initialized inline when the type is initialized, from an empty array, so Count is 0 and
        /// no named property reads from it.
        /// </summary>
        private static readonly global::System.Collections.Generic.IList<IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
        {
        });

        #region Categories
        /// <summary>
        /// Kid includes 5 resources and 0 sub categories.
        /// </summary>
        public sealed class Kid
        {

            /// <summary>
            /// Private constructor; Kid is used only through its static members.
            /// </summary>
            private Kid()
            {
            }

            #region Resources
            /// <summary>
            /// armbody 
            /// </summary>
            public static global::TypeSafe.Resource<UnityEngine.Sprite> armbody { get { return __ts_internal_resources[0] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
            /// <summary>
            /// legbody 
            /// </summary>
            public static global::TypeSafe.Resource<UnityEngine.Sprite> legbody { get { return __ts_internal_resources[1] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
            /// <summary>
            /// torsobody 
            /// </summary>
            public static global::TypeSafe.Resource<UnityEngine.Sprite> torsobody { get { return __ts_internal_resources[2] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
            /// <summary>
            /// hipsbody 
            /// </summary>
            public static global::TypeSafe.Resource<UnityEngine.Sprite> hipsbody { get { return __ts_internal_resources[3] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
            /// <summary>
            /// footbody 
            /// </summary>
            public static global::TypeSafe.Resource<UnityEngine.Sprite> footbody { get { return __ts_internal_resources[4] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
            #endregion

            /// <summary>
            /// Returns Kid's five sprite entries in array order: armbody, legbody, torsobody,
            /// hipsbody and footbody at indexes 0 to 4.
            /// </summary>
            public static global::System.Collections.Generic.IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Kid's own cache, separate from Body's. Body's recursive build calls into Kid, so it
            /// fills this cache as well.
            /// </summary>
            private static global::System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Kid has no sub categories, so the flattened result holds the same five entries as
            /// its own list. They are copied into a new List on the first call.
            /// </summary>
            public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }
                var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
                // Copies the five references, so the resulting list and the read-only collection
                // hold the same entry objects.
                __ts_internal_recursiveResources.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
                return __ts_internal_recursiveLookupCache;
            }
            /// <summary>
            /// Passes Kid's own entries to GetResourcesOfType. Kid has no children, so this gives
            /// the same entries as the recursive variant below.
            /// </summary>
            public static global::System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Takes the same entries as GetContents&lt;TResource&gt; here but goes through the
            /// cache, building it if needed.
            /// </summary>
            public static global::System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes Kid's five entries to TypeSafeUtil.UnloadAll.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>
            /// Covers the same five entries as UnloadAll, because the recursive list adds nothing
            /// beyond Kid's own.
            /// </summary>
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// This array fixes the indexes: the armbody property reads index 0,
            /// "Body/Kid/armbody", and footbody reads index 4. Each entry is a
            /// Resource&lt;Sprite&gt;, so the as-cast in the properties succeeds. If an entry had a
            /// different type, its property would return null instead of throwing.
            /// </summary>
            private static readonly global::System.Collections.Generic.IList<IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
            {
                new Resource<UnityEngine.Sprite>("armbody", "Body/Kid/armbody"),
                new Resource<UnityEngine.Sprite>("legbody", "Body/Kid/legbody"),
                new Resource<UnityEngine.Sprite>("torsobody", "Body/Kid/torsobody"),
                new Resource<UnityEngine.Sprite>("hipsbody", "Body/Kid/hipsbody"),
                new Resource<UnityEngine.Sprite>("footbody", "Body/Kid/footbody")
            });

            #region Categories
            #endregion
        }
        /// <summary>
        /// Man includes 0 resources and 1 sub categories.
        /// </summary>
        public sealed class Man
        {

            /// <summary>
            /// Private constructor; Man holds no instance state.
            /// </summary>
            private Man()
            {
            }

            /// <summary>
            /// Man's own list is empty, so this returns zero entries.
            /// </summary>
            public static global::System.Collections.Generic.IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Man's flattened-list cache. It is filled on the first recursive call, whether made
            /// directly or through Body.
            /// </summary>
            private static global::System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Man adds no entries of its own; everything comes from Man.Adult. The result holds 12
            /// entries: Strong's 6 followed by Slim's 6.
            /// </summary>
            public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }
                var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
                __ts_internal_recursiveResources.AddRange(GetContents());
                // Adult here binds to Man.Adult, the class nested below, not Woman.Adult, because
                // C# resolves the name in the nearest enclosing scope first.
                __ts_internal_recursiveResources.AddRange(Adult.GetContentsRecursive());
                __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
                return __ts_internal_recursiveLookupCache;
            }
            /// <summary>
            /// Starts from Man's empty own list, so GetResourcesOfType receives no entries.
            /// </summary>
            public static global::System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Starts from Man's 12 flattened entries.
            /// </summary>
            public static global::System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes Man's empty own list, so none of the 12 sprites under Adult are part of the
            /// call.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>
            /// Passes all 12 flattened entries to TypeSafeUtil.UnloadAll.
            /// </summary>
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// Empty array; Man serves only as the container for Adult.
            /// </summary>
            private static readonly global::System.Collections.Generic.IList<IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
            {
            });

            #region Categories
            /// <summary>
            /// Adult includes 0 resources and 2 sub categories.
            /// </summary>
            public sealed class Adult
            {

                /// <summary>
                /// Private constructor, as in the other category classes here.
                /// </summary>
                private Adult()
                {
                }

                /// <summary>
                /// Returns Man.Adult's own list, which is empty.
                /// </summary>
                public static global::System.Collections.Generic.IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// Cache for Man.Adult's flattened list. Man's recursive build reads through it.
                /// </summary>
                private static global::System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

                /// <summary>
                /// Joins Adult's empty own list, Strong's 6 entries and Slim's 6 entries. For
                /// example, Strong's hipsbody ends up at position 0 and Slim's legbody at position
                /// 6.
                /// </summary>
                public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                    {
                        return __ts_internal_recursiveLookupCache;
                    }
                    var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
                    __ts_internal_recursiveResources.AddRange(GetContents());
                    // Strong must come before Slim to keep those positions; swapping these two
                    // lines swaps the two halves of the list.
                    __ts_internal_recursiveResources.AddRange(Strong.GetContentsRecursive());
                    __ts_internal_recursiveResources.AddRange(Slim.GetContentsRecursive());
                    __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
                    return __ts_internal_recursiveLookupCache;
                }
                /// <summary>
                /// Starts from Man.Adult's empty own list.
                /// </summary>
                public static global::System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                /// <summary>
                /// Starts from the 12 entries gathered from Strong and Slim.
                /// </summary>
                public static global::System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                /// <summary>
                /// Passes Man.Adult's empty own list to TypeSafeUtil.UnloadAll.
                /// </summary>
                public static void UnloadAll()
                {
                    TypeSafeUtil.UnloadAll(GetContents());
                }

                /// <summary>
                /// Passes all 12 entries from Strong and Slim.
                /// </summary>
                private void UnloadAllRecursive()
                {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }

                /// <summary>
                /// Empty array; the sprites sit in Strong and Slim.
                /// </summary>
                private static readonly global::System.Collections.Generic.IList<IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
                {
                });

                #region Categories
                /// <summary>
                /// Strong includes 6 resources and 0 sub categories.
                /// </summary>
                public sealed class Strong
                {

                    /// <summary>
                    /// Private constructor; Strong is used only through static members.
                    /// </summary>
                    private Strong()
                    {
                    }

                    #region Resources
                    /// <summary>
                    /// hipsbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> hipsbody { get { return __ts_internal_resources[0] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// handbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> handbody { get { return __ts_internal_resources[1] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// armbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> armbody { get { return __ts_internal_resources[2] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// legbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> legbody { get { return __ts_internal_resources[3] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// torsobody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> torsobody { get { return __ts_internal_resources[4] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// footbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> footbody { get { return __ts_internal_resources[5] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    #endregion

                    /// <summary>
                    /// Returns Strong's 6 entries: hipsbody, handbody, armbody, legbody, torsobody
                    /// and footbody at indexes 0 to 5.
                    /// </summary>
                    public static global::System.Collections.Generic.IList<IResource> GetContents()
                    {
                        return __ts_internal_resources;
                    }

                    /// <summary>
                    /// Strong's cache, filled either directly or through Man.Adult's recursive
                    /// build.
                    /// </summary>
                    private static global::System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

                    /// <summary>
                    /// Strong has no sub categories, so the result matches GetContents in content
                    /// and order but is held in its own List.
                    /// </summary>
                    public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
                    {
                        if (__ts_internal_recursiveLookupCache != null)
                        {
                            return __ts_internal_recursiveLookupCache;
                        }
                        var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
                        __ts_internal_recursiveResources.AddRange(GetContents());
                        __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
                        return __ts_internal_recursiveLookupCache;
                    }
                    public static global::System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                    {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                    }

                    public static global::System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                    {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Passes Strong's 6 entries to TypeSafeUtil.UnloadAll.
                    /// </summary>
                    public static void UnloadAll()
                    {
                        TypeSafeUtil.UnloadAll(GetContents());
                    }

                    /// <summary>
                    /// Same 6 entries as UnloadAll, taken from the cached list.
                    /// </summary>
                    private void UnloadAllRecursive()
                    {
                        TypeSafeUtil.UnloadAll(GetContentsRecursive());
                    }

                    /// <summary>
                    /// Order differs from Slim's array: hipsbody is index 0 here but index 3 in
                    /// Slim, so each class's property indexes match only its own array. Paths
                    /// include the full nesting, for example "Body/Man/Adult/Strong/hipsbody".
                    /// </summary>
                    private static readonly global::System.Collections.Generic.IList<IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
                    {
                        new Resource<UnityEngine.Sprite>("hipsbody", "Body/Man/Adult/Strong/hipsbody"),
                        new Resource<UnityEngine.Sprite>("handbody", "Body/Man/Adult/Strong/handbody"),
                        new Resource<UnityEngine.Sprite>("armbody", "Body/Man/Adult/Strong/armbody"),
                        new Resource<UnityEngine.Sprite>("legbody", "Body/Man/Adult/Strong/legbody"),
                        new Resource<UnityEngine.Sprite>("torsobody", "Body/Man/Adult/Strong/torsobody"),
                        new Resource<UnityEngine.Sprite>("footbody", "Body/Man/Adult/Strong/footbody")
                    });

                    #region Categories
                    #endregion
                }
                /// <summary>
                /// Slim includes 6 resources and 0 sub categories.
                /// </summary>
                public sealed class Slim
                {

                    /// <summary>
                    /// Private constructor; Slim is used only through static members.
                    /// </summary>
                    private Slim()
                    {
                    }

                    #region Resources
                    /// <summary>
                    /// legbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> legbody { get { return __ts_internal_resources[0] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// footbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> footbody { get { return __ts_internal_resources[1] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// handbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> handbody { get { return __ts_internal_resources[2] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// hipsbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> hipsbody { get { return __ts_internal_resources[3] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// torsobody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> torsobody { get { return __ts_internal_resources[4] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    /// <summary>
                    /// armbody 
                    /// </summary>
                    public static global::TypeSafe.Resource<UnityEngine.Sprite> armbody { get { return __ts_internal_resources[5] as global::TypeSafe.Resource<UnityEngine.Sprite>; } }
                    #endregion

                    /// <summary>
                    /// Returns Slim's 6 entries, from legbody at index 0 to armbody at index 5.
                    /// </summary>
                    public static global::System.Collections.Generic.IList<IResource> GetContents()
                    {
                        return __ts_internal_resources;
                    }

                    /// <summary>
                    /// Slim's cache, filled either directly or through Man.Adult's recursive build.
                    /// </summary>
                    private static global::System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

                    /// <summary>
                    /// Slim has no sub categories, so this returns a List copy of its 6 own
                    /// entries, cached after the first call.
                    /// </summary>
                    public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
                    {
                        if (__ts_internal_recursiveLookupCache != null)
                        {
                            return __ts_internal_recursiveLookupCache;
                        }
                        var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
                        __ts_internal_recursiveResources.AddRange(GetContents());
                        __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
                        return __ts_internal_recursiveLookupCache;
                    }
                    public static global::System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                    {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                    }

                    public static global::System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                    {
                        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                    }

                    public static void UnloadAll()
                    {
                        // Passes Slim's 6 entries to TypeSafeUtil.UnloadAll.
                        TypeSafeUtil.UnloadAll(GetContents());
                    }

                    private void UnloadAllRecursive()
                    {
                        TypeSafeUtil.UnloadAll(GetContentsRecursive());
                    }

                    /// <summary>
                    /// The property indexes here are legbody 0, footbody 1, handbody 2, hipsbody 3,
                    /// torsobody 4 and armbody 5. These are the same part names as Strong, but
                    /// under the path prefix "Body/Man/Adult/Slim/".
                    /// </summary>
                    private static readonly global::System.Collections.Generic.IList<IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
                    {
                        new Resource<UnityEngine.Sprite>("legbody", "Body/Man/Adult/Slim/legbody"),
                        new Resource<UnityEngine.Sprite>("footbody", "Body/Man/Adult/Slim/footbody"),
                        new Resource<UnityEngine.Sprite>("handbody", "Body/Man/Adult/Slim/handbody"),
                        new Resource<UnityEngine.Sprite>("hipsbody", "Body/Man/Adult/Slim/hipsbody"),
                        new Resource<UnityEngine.Sprite>("torsobody", "Body/Man/Adult/Slim/torsobody"),
                        new Resource<UnityEngine.Sprite>("armbody", "Body/Man/Adult/Slim/armbody")
                    });

                    #region Categories
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Woman includes 0 resources and 1 sub categories.
        /// </summary>
        public sealed partial class Woman
        {

            /// <summary>
            /// Private constructor; Woman is used only through static members.
            /// </summary>
            private Woman()
            {
            }

            /// <summary>
            /// Returns Woman's own entries, of which there are none.
            /// </summary>
            public static global::System.Collections.Generic.IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Woman's cache, filled by Woman's recursive call or as part of Body's.
            /// </summary>
            private static global::System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Woman has no entries of its own, so its flattened list holds whatever Woman.Adult's
            /// recursive lookup returns, copied into a new List.
            /// </summary>
            public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }
                var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
                __ts_internal_recursiveResources.AddRange(GetContents());
                // Adult binds to Woman.Adult, a different class from Man.Adult with its own cache.
                __ts_internal_recursiveResources.AddRange(Adult.GetContentsRecursive());
                __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
                return __ts_internal_recursiveLookupCache;
            }
            /// <summary>
            /// Starts from Woman's empty own list.
            /// </summary>
            public static global::System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Starts from the entries gathered through Woman.Adult.
            /// </summary>
            public static global::System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                // Passes Woman's empty own list, so nothing under Woman.Adult is part of the call.
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                // Passes everything gathered through Woman.Adult.
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// Empty array; Woman serves only as the container for Adult.
            /// </summary>
            private static readonly global::System.Collections.Generic.IList<IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
            {
            });

            #region Categories
            /// <summary>
            /// Adult includes 0 resources and 2 sub categories.
            /// </summary>
            public sealed partial class Adult
            {

                /// <summary>
                /// Private constructor; Woman.Adult is used only through static members.
                /// </summary>
                private Adult()
                {
                }

                /// <summary>
                /// Returns Woman.Adult's own entry list.
                /// </summary>
                public static global::System.Collections.Generic.IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// Woman.Adult's cache, separate from Man.Adult's even though the code has the same
                /// shape.
                /// </summary>
                private static global::System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

                /// <summary>
                /// Uses the same order as Man.Adult: own entries, then Strong's flattened list,
                /// then Slim's, each added with AddRange into a new List that becomes the cache.
                /// </summary>
                public static global::System.Collections.Generic.IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                    {
                        return __ts_internal_recursiveLookupCache;
                    }
                    var __ts_internal_recursiveResources = new global::System.Collections.Generic.List<IResource>();
                    __ts_internal_recursiveResources.AddRange(GetContents());
                    __ts_internal_recursiveResources.AddRange(Strong.GetContentsRecursive());
                    __ts_internal_recursiveResources.AddRange(Slim.GetContentsRecursive());
                    __ts_internal_recursiveLookupCache = __ts_internal_recursiveResources;
                    return __ts_internal_recursiveLookupCache;
                }
            }
            #endregion
        }
        #endregion
    }

}
