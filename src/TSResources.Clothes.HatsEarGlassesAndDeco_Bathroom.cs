using TypeSafe;

public sealed partial class TSResources
{
    public sealed partial class Clothes
    {
        public sealed partial class Hips
        {
            public sealed partial class Woman
            {
                public sealed partial class Adult
                {
                    public sealed partial class Icon
                    {
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_07 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_04 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_03 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7]; } }

                        /// <summary>Gets the contents of this resource directory. This returns the same instance for all calls.</summary>
                        public static System.Collections.Generic.IList<IResource> GetContents() { return __ts_internal_resources; }

                        /// <summary>
                        /// Builds the flattened listing lazily on the first call and returns that
                        /// same list on every later call. This directory has no subdirectories, so
                        /// the result holds exactly the entries of GetContents, in the same order.
                        /// </summary>
                        public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
                        {
                            // A non-null cache means an earlier call already built the list, so
                            // later calls allocate nothing.
                            if (__ts_internal_recursiveLookupCache != null)
                                return __ts_internal_recursiveLookupCache;
                            var lookup = new System.Collections.Generic.List<IResource>();
                            // Copies the entries into a new List. The cache is therefore a
                            // separate object from the read-only contents collection, and it is
                            // shared by every caller that receives it.
                            lookup.AddRange(GetContents());
                            // Stored before returning, so the copy is made only once for the life
                            // of the class.
                            __ts_internal_recursiveLookupCache = lookup;
                            return __ts_internal_recursiveLookupCache; 
                        }

                        /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
                        public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                            where TResource : UnityEngine.Object
                        {
                            // Filters the direct contents down to entries of the requested asset
                            // type. A new list is built on every call, so callers that need it
                            // repeatedly should keep the result.
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
                        public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
                            where TResource : UnityEngine.Object
                        {
                            // Same filtering as GetContents<TResource>, applied to the cached
                            // recursive listing. The cache itself is reused, but the filtered list
                            // is new on every call.
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>Unloads all resources in the contents of this resource directory.</summary>
                        public static void UnloadAll()
                        {
                            // Unloads only the entries listed directly in this directory. The
                            // Resource descriptors stay in place and can be loaded again
                            // afterwards.
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        /// <summary>Unloads all resources in the contents of this resource directory, recursively.</summary>
                        void UnloadAllRecursive()
                        {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Runs before the first use of any static member of Icon. The array order
                        /// is the index map for the properties. dress_pants_female_07 reads index
                        /// 5, which is the sixth entry here, and dress_pants_female_03 reads index
                        /// 7, the last. Moving a line makes a property hand back a different sprite
                        /// silently, since all entries share one type.
                        /// </summary>
                        static Icon()
                        {
                            // Read-only, so the indices held by the properties cannot be broken by
                            // callers that mutate the list returned from GetContents.
                            __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
                            {
                                new Resource<UnityEngine.Sprite>("dress_pants_female_02", "Clothes/Hips/Woman/Adult/Icon/dress_pants_female_02"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_05", "Clothes/Hips/Woman/Adult/Icon/dress_pants_female_05"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_08", "Clothes/Hips/Woman/Adult/Icon/dress_pants_female_08"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_06", "Clothes/Hips/Woman/Adult/Icon/dress_pants_female_06"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_01", "Clothes/Hips/Woman/Adult/Icon/dress_pants_female_01"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_07", "Clothes/Hips/Woman/Adult/Icon/dress_pants_female_07"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_04", "Clothes/Hips/Woman/Adult/Icon/dress_pants_female_04"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_03", "Clothes/Hips/Woman/Adult/Icon/dress_pants_female_03")
                            });
                        }
                    }
                    /// <summary>
                    /// Static-only catalogue of the sprites under Clothes/Hips/Woman/Adult/Strong.
                    /// Each property is a fixed index into the list built in the static
                    /// constructor.
                    /// </summary>
                    public sealed class Strong
                    {
                        /// <summary>
                        /// Filled only by the static constructor and never reassigned afterwards.
                        /// </summary>
                        private static System.Collections.Generic.IList<IResource> __ts_internal_resources;
                        /// <summary>
                        /// Stays null until the first call to GetContentsRecursive, which stores
                        /// the flattened list here.
                        /// </summary>
                        private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// Private so the class cannot be instantiated. All members are static.
                        /// </summary>
                        private Strong()
                        {
                        }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_08 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_02 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_05 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_03 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_01 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_04 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_06 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; } }
                        /// <summary>A resource with no sub-resources nor a direct path.</summary>
                        public static Resource<UnityEngine.Sprite> dress_pants_female_07 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7]; } }

                        /// <summary>Gets the contents of this resource directory. This returns the same instance for all calls.</summary>
                        public static System.Collections.Generic.IList<IResource> GetContents() { return __ts_internal_resources; }

                        /// <summary>
                        /// Lazily built once and then reused. With no subdirectories below Strong,
                        /// it holds the same eight entries as GetContents, in the same order.
                        /// </summary>
                        public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
                        {
                            // Later calls return the list built on the first call without
                            // allocating.
                            if (__ts_internal_recursiveLookupCache != null)
                                return __ts_internal_recursiveLookupCache;
                            var lookup = new System.Collections.Generic.List<IResource>();
                            // A copy into a new List, so the cached list is a distinct object from
                            // the read-only contents.
                            lookup.AddRange(GetContents());
                            __ts_internal_recursiveLookupCache = lookup;
                            return __ts_internal_recursiveLookupCache; 
                        }

                        /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
                        public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                            where TResource : UnityEngine.Object
                        {
                            // Filters the direct contents to the requested type and allocates a
                            // new list on every call.
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
                        public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
                            where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>Unloads all resources in the contents of this resource directory.</summary>
                        public static void UnloadAll()
                        {
                            // Unloads the eight Strong sprites. The entries stay in the
                            // collection, so the properties remain usable.
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        /// <summary>Unloads all resources in the contents of this resource directory, recursively.</summary>
                        void UnloadAllRecursive()
                        {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Runs before the first use of any static member of Strong. Strong lists
                        /// the same eight names as Icon but in its own order, so index 0 here is
                        /// dress_pants_female_08, while in Icon it is dress_pants_female_02.
                        /// Indices cannot be copied between the two classes.
                        /// </summary>
                        static Strong()
                        {
                            // Read-only, so the property indices 0 through 7 stay tied to these
                            // eight entries for the whole run.
                            __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
                            {
                                new Resource<UnityEngine.Sprite>("dress_pants_female_08", "Clothes/Hips/Woman/Adult/Strong/dress_pants_female_08"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_02", "Clothes/Hips/Woman/Adult/Strong/dress_pants_female_02"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_05", "Clothes/Hips/Woman/Adult/Strong/dress_pants_female_05"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_03", "Clothes/Hips/Woman/Adult/Strong/dress_pants_female_03"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_01", "Clothes/Hips/Woman/Adult/Strong/dress_pants_female_01"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_04", "Clothes/Hips/Woman/Adult/Strong/dress_pants_female_04"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_06", "Clothes/Hips/Woman/Adult/Strong/dress_pants_female_06"),
                                new Resource<UnityEngine.Sprite>("dress_pants_female_07", "Clothes/Hips/Woman/Adult/Strong/dress_pants_female_07")
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Static-only catalogue of the sprites under Clothes/Hats. Each property reads a fixed
        /// index into the list built in the static constructor.
        /// </summary>
        public sealed class Hats
        {
            /// <summary>
            /// Filled only by the static constructor.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_resources;
            /// <summary>
            /// Stays null until the first call to GetContentsRecursive.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Private so the class cannot be instantiated.
            /// </summary>
            private Hats()
            {
            }
            /// <summary>A resource with no sub-resources nor a direct path.</summary>
            public static Resource<UnityEngine.Sprite> dress_hat_03 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
            /// <summary>A resource with no sub-resources nor a direct path.</summary>
            public static Resource<UnityEngine.Sprite> dress_hat_04 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
            /// <summary>A resource with no sub-resources nor a direct path.</summary>
            public static Resource<UnityEngine.Sprite> dress_hat_01 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
            /// <summary>A resource with no sub-resources nor a direct path.</summary>
            public static Resource<UnityEngine.Sprite> dress_hat_02 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }

            /// <summary>Gets the contents of this resource directory. This returns the same instance for all calls.</summary>
            public static System.Collections.Generic.IList<IResource> GetContents() { return __ts_internal_resources; }

            /// <summary>
            /// Lazily built once and then reused. With no subdirectories below Hats, it holds the
            /// same four entries as GetContents.
            /// </summary>
            public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
            {
                // Later calls return the stored list without allocating.
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;
                var lookup = new System.Collections.Generic.List<IResource>();
                lookup.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = lookup;
                return __ts_internal_recursiveLookupCache; 
            }

            /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
            public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                where TResource : UnityEngine.Object
            {
                // Filters the four hat entries to the requested type and allocates a new list on
                // every call.
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
            public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
                where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>Unloads all resources in the contents of this resource directory.</summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>Unloads all resources in the contents of this resource directory, recursively.</summary>
            void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// Runs before the first use of any static member of Hats. The four entries map to
            /// indices 0 through 3 in this order, so dress_hat_03 is index 0 and dress_hat_02 is
            /// index 3. A reorder here must be matched in the property getters.
            /// </summary>
            static Hats()
            {
                __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
                {
                    new Resource<UnityEngine.Sprite>("dress_hat_03", "Clothes/Hats/dress_hat_03"),
                    new Resource<UnityEngine.Sprite>("dress_hat_04", "Clothes/Hats/dress_hat_04"),
                    new Resource<UnityEngine.Sprite>("dress_hat_01", "Clothes/Hats/dress_hat_01"),
                    new Resource<UnityEngine.Sprite>("dress_hat_02", "Clothes/Hats/dress_hat_02")
                });
            }
        }

        /// <summary>
        /// Static-only catalogue of the single sprite under Clothes/Ear.
        /// </summary>
        public sealed class Ear
        {
            /// <summary>
            /// Filled only by the static constructor.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_resources;
            /// <summary>
            /// Stays null until the first call to GetContentsRecursive.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Private so the class cannot be instantiated.
            /// </summary>
            private Ear()
            {
            }
            /// <summary>A resource with no sub-resources nor a direct path.</summary>
            public static Resource<UnityEngine.Sprite> dress_accesory_01 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }

            /// <summary>Gets the contents of this resource directory. This returns the same instance for all calls.</summary>
            public static System.Collections.Generic.IList<IResource> GetContents() { return __ts_internal_resources; }

            /// <summary>
            /// Lazily built once and then reused. It holds the single entry of Ear, because Ear has
            /// no subdirectories.
            /// </summary>
            public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
            {
                // Later calls return the stored list without allocating.
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;
                var lookup = new System.Collections.Generic.List<IResource>();
                lookup.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = lookup;
                return __ts_internal_recursiveLookupCache; 
            }

            /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
            public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                where TResource : UnityEngine.Object
            {
                // Filters the single Ear entry to the requested type and allocates a new list on
                // every call.
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
            public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
                where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>Unloads all resources in the contents of this resource directory.</summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>Unloads all resources in the contents of this resource directory, recursively.</summary>
            void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// Runs before the first use of any static member of Ear. The single entry is index 0,
            /// read by dress_accesory_01. Adding an entry before it would shift that index.
            /// </summary>
            static Ear()
            {
                __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
                {
                    new Resource<UnityEngine.Sprite>("dress_accesory_01", "Clothes/Ear/dress_accesory_01")
                });
            }
        }

        /// <summary>
        /// Static-only catalogue of the sprites under Clothes/Glasses.
        /// </summary>
        public sealed class Glasses
        {
            /// <summary>
            /// Filled only by the static constructor.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_resources;
            /// <summary>
            /// Stays null until the first call to GetContentsRecursive.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Private so the class cannot be instantiated.
            /// </summary>
            private Glasses()
            {
            }
            /// <summary>A resource with no sub-resources nor a direct path.</summary>
            public static Resource<UnityEngine.Sprite> dress_glasses_01 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
            /// <summary>A resource with no sub-resources nor a direct path.</summary>
            public static Resource<UnityEngine.Sprite> thug_life_glasses { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }

            /// <summary>Gets the contents of this resource directory. This returns the same instance for all calls.</summary>
            public static System.Collections.Generic.IList<IResource> GetContents() { return __ts_internal_resources; }

            /// <summary>
            /// Lazily built once and then reused. It holds the two Glasses entries, because Glasses
            /// has no subdirectories.
            /// </summary>
            public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
            {
                // Later calls return the stored list without allocating.
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;
                var lookup = new System.Collections.Generic.List<IResource>();
                lookup.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = lookup;
                return __ts_internal_recursiveLookupCache; 
            }

            /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
            public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                where TResource : UnityEngine.Object
            {
                // Filters the two Glasses entries to the requested type and allocates a new list
                // on every call.
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
            public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
                where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>Unloads all resources in the contents of this resource directory.</summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            /// <summary>Unloads all resources in the contents of this resource directory, recursively.</summary>
            void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// Runs before the first use of any static member of Glasses. dress_glasses_01 is index
            /// 0 and thug_life_glasses is index 1, matching the getters above.
            /// </summary>
            static Glasses()
            {
                __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
                {
                    new Resource<UnityEngine.Sprite>("dress_glasses_01", "Clothes/Glasses/dress_glasses_01"),
                    new Resource<UnityEngine.Sprite>("thug_life_glasses", "Clothes/Glasses/thug_life_glasses")
                });
            }
        }
    }

    /// <summary>
    /// Static-only catalogue of the prefabs under Deco_Bathroom. Each property casts a fixed index
    /// of the list built in the static constructor to PrefabResource.
    /// </summary>
    public sealed class Deco_Bathroom
    {
        /// <summary>
        /// Filled only by the static constructor and never reassigned afterwards.
        /// </summary>
        private static System.Collections.Generic.IList<IResource> __ts_internal_resources;
        /// <summary>
        /// Stays null until the first call to GetContentsRecursive.
        /// </summary>
        private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

        /// <summary>
        /// Private so the class cannot be instantiated.
        /// </summary>
        private Deco_Bathroom()
        {
        }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_toilet_07 { get { return (PrefabResource)__ts_internal_resources[0]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_rug_06 { get { return (PrefabResource)__ts_internal_resources[1]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_04 { get { return (PrefabResource)__ts_internal_resources[2]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_Shower_05 { get { return (PrefabResource)__ts_internal_resources[3]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_rug_01 { get { return (PrefabResource)__ts_internal_resources[4]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_09 { get { return (PrefabResource)__ts_internal_resources[5]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_rug_04 { get { return (PrefabResource)__ts_internal_resources[6]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_floor_01 { get { return (PrefabResource)__ts_internal_resources[7]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_toilet_05 { get { return (PrefabResource)__ts_internal_resources[8]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_06 { get { return (PrefabResource)__ts_internal_resources[9]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_Shower_03 { get { return (PrefabResource)__ts_internal_resources[10]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_Shower_02 { get { return (PrefabResource)__ts_internal_resources[11]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_rug_07 { get { return (PrefabResource)__ts_internal_resources[12]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_02 { get { return (PrefabResource)__ts_internal_resources[13]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_toilet_02 { get { return (PrefabResource)__ts_internal_resources[14]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_05 { get { return (PrefabResource)__ts_internal_resources[15]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_Shower_01 { get { return (PrefabResource)__ts_internal_resources[16]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_07 { get { return (PrefabResource)__ts_internal_resources[17]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_toilet_04 { get { return (PrefabResource)__ts_internal_resources[18]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_toilet_08 { get { return (PrefabResource)__ts_internal_resources[19]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_03 { get { return (PrefabResource)__ts_internal_resources[20]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_Shower_07 { get { return (PrefabResource)__ts_internal_resources[21]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_01 { get { return (PrefabResource)__ts_internal_resources[22]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_toilet_06 { get { return (PrefabResource)__ts_internal_resources[23]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_wall_08 { get { return (PrefabResource)__ts_internal_resources[24]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_Shower_06 { get { return (PrefabResource)__ts_internal_resources[25]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_toilet_01 { get { return (PrefabResource)__ts_internal_resources[26]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_rug_03 { get { return (PrefabResource)__ts_internal_resources[27]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_Shower_04 { get { return (PrefabResource)__ts_internal_resources[28]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_rug_05 { get { return (PrefabResource)__ts_internal_resources[29]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_rug_02 { get { return (PrefabResource)__ts_internal_resources[30]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_Shower_08 { get { return (PrefabResource)__ts_internal_resources[31]; } }
        /// <summary>A prefab resource. A top level scene will not have a direct path.</summary>
        public static PrefabResource Prop_bathroom_toilet_03 { get { return (PrefabResource)__ts_internal_resources[32]; } }

        /// <summary>Gets the contents of this resource directory. This returns the same instance for all calls.</summary>
        public static System.Collections.Generic.IList<IResource> GetContents() { return __ts_internal_resources; }

        /// <summary>
        /// Lazily built once and then reused. With no subdirectories below Deco_Bathroom, it holds
        /// the same 33 prefab entries as GetContents, in the same order.
        /// </summary>
        public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
        {
            // Later calls return the stored list without allocating.
            if (__ts_internal_recursiveLookupCache != null)
                return __ts_internal_recursiveLookupCache;
            var lookup = new System.Collections.Generic.List<IResource>();
            // A copy into a new List, so the cached list is a distinct object from the read-only
            // contents collection.
            lookup.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = lookup;
            return __ts_internal_recursiveLookupCache; 
        }

        /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
        public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
            where TResource : UnityEngine.Object
        {
            // All entries here are PrefabResource. The result holds only those that match the
            // requested type, and a new list is built on every call.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>Returns the contents of this resource directory with casting applied. This always allocates memory.</summary>
        public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
            where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        /// <summary>Unloads all resources in the contents of this resource directory.</summary>
        public static void UnloadAll()
        {
            // Unloads every prefab listed in this directory. The entries stay in place, so the
            // properties still return usable descriptors.
            TypeSafeUtil.UnloadAll(GetContents());
        }

        /// <summary>Unloads all resources in the contents of this resource directory, recursively.</summary>
        void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Runs once, before the first access to any static member of Deco_Bathroom, so every
        /// property getter above can index __ts_internal_resources without a null check. Entry
        /// order here fixes the index each property reads. Prop_bathroom_toilet_07 is entry 0 and
        /// Prop_bathroom_toilet_03 is entry 32, 33 prefabs in all. Inserting, removing or
        /// reordering a line shifts the item each getter returns without any error, because every
        /// entry has the same PrefabResource type.
        /// </summary>
        static Deco_Bathroom()
        {
            // Wrapping the array in a ReadOnlyCollection stops callers of GetContents from adding,
            // removing or replacing entries. That keeps the fixed indices used by the property
            // getters valid for the whole run.
            __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]
            {
                new PrefabResource("Prop_bathroom_toilet_07", "Deco_Bathroom/Prop_bathroom_toilet_07"),
                new PrefabResource("Prop_bathroom_rug_06", "Deco_Bathroom/Prop_bathroom_rug_06"),
                new PrefabResource("Prop_bathroom_wall_04", "Deco_Bathroom/Prop_bathroom_wall_04"),
                new PrefabResource("Prop_Shower_05", "Deco_Bathroom/Prop_Shower_05"),
                new PrefabResource("Prop_bathroom_rug_01", "Deco_Bathroom/Prop_bathroom_rug_01"),
                new PrefabResource("Prop_bathroom_wall_09", "Deco_Bathroom/Prop_bathroom_wall_09"),
                new PrefabResource("Prop_bathroom_rug_04", "Deco_Bathroom/Prop_bathroom_rug_04"),
                new PrefabResource("Prop_bathroom_floor_01", "Deco_Bathroom/Prop_bathroom_floor_01"),
                new PrefabResource("Prop_bathroom_toilet_05", "Deco_Bathroom/Prop_bathroom_toilet_05"),
                new PrefabResource("Prop_bathroom_wall_06", "Deco_Bathroom/Prop_bathroom_wall_06"),
                new PrefabResource("Prop_Shower_03", "Deco_Bathroom/Prop_Shower_03"),
                new PrefabResource("Prop_Shower_02", "Deco_Bathroom/Prop_Shower_02"),
                new PrefabResource("Prop_bathroom_rug_07", "Deco_Bathroom/Prop_bathroom_rug_07"),
                new PrefabResource("Prop_bathroom_wall_02", "Deco_Bathroom/Prop_bathroom_wall_02"),
                new PrefabResource("Prop_bathroom_toilet_02", "Deco_Bathroom/Prop_bathroom_toilet_02"),
                new PrefabResource("Prop_bathroom_wall_05", "Deco_Bathroom/Prop_bathroom_wall_05"),
                new PrefabResource("Prop_Shower_01", "Deco_Bathroom/Prop_Shower_01"),
                new PrefabResource("Prop_bathroom_wall_07", "Deco_Bathroom/Prop_bathroom_wall_07"),
                new PrefabResource("Prop_bathroom_toilet_04", "Deco_Bathroom/Prop_bathroom_toilet_04"),
                new PrefabResource("Prop_bathroom_toilet_08", "Deco_Bathroom/Prop_bathroom_toilet_08"),
                new PrefabResource("Prop_bathroom_wall_03", "Deco_Bathroom/Prop_bathroom_wall_03"),
                new PrefabResource("Prop_Shower_07", "Deco_Bathroom/Prop_Shower_07"),
                new PrefabResource("Prop_bathroom_wall_01", "Deco_Bathroom/Prop_bathroom_wall_01"),
                new PrefabResource("Prop_bathroom_toilet_06", "Deco_Bathroom/Prop_bathroom_toilet_06"),
                new PrefabResource("Prop_bathroom_wall_08", "Deco_Bathroom/Prop_bathroom_wall_08"),
                new PrefabResource("Prop_Shower_06", "Deco_Bathroom/Prop_Shower_06"),
                new PrefabResource("Prop_bathroom_toilet_01", "Deco_Bathroom/Prop_bathroom_toilet_01"),
                new PrefabResource("Prop_bathroom_rug_03", "Deco_Bathroom/Prop_bathroom_rug_03"),
                new PrefabResource("Prop_Shower_04", "Deco_Bathroom/Prop_Shower_04"),
                new PrefabResource("Prop_bathroom_rug_05", "Deco_Bathroom/Prop_bathroom_rug_05"),
                new PrefabResource("Prop_bathroom_rug_02", "Deco_Bathroom/Prop_bathroom_rug_02"),
                new PrefabResource("Prop_Shower_08", "Deco_Bathroom/Prop_Shower_08"),
                new PrefabResource("Prop_bathroom_toilet_03", "Deco_Bathroom/Prop_bathroom_toilet_03")
            });
        }
    }

    public sealed partial class Characters
    {
        /// <summary>
        /// Every property of Characters indexes this list, so it must be filled before any of them
        /// is read.
        /// </summary>
        private static System.Collections.Generic.IList<IResource> __ts_internal_resources;
        /// <summary>
        /// Stays null until a recursive lookup stores its result here.
        /// </summary>
        private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

        /// <summary>
        /// Private so the class cannot be instantiated.
        /// </summary>
        private Characters()
        {
        }
        /// <summary>A resource with no sub-resources nor a direct path.</summary>
        public static Resource<UnityEngine.Sprite> sonrojado { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }

        /// <summary>Gets the contents of this resource directory. This returns the same instance for all calls.</summary>
        public static System.Collections.Generic.IList<IResource> GetContents() { return __ts_internal_resources; }
    }
}
