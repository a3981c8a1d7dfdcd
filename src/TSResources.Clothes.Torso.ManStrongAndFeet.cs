/*
 * Holds static catalogs of sprite resources for clothing, organised as nested classes under
 * Clothes: torso sprites for the Slim and Strong builds, their icons, feet sprites, and the Hips
 * branch. Each leaf class fills a read-only list of Resource<Sprite> entries in its static
 * constructor. Each named property returns the entry at a fixed position in that list.
 * GetContents, GetContentsRecursive, their typed overloads and UnloadAll all work on that same
 * list. The recursive variants build their list once and cache it; Hips and Hips.Man also append
 * the recursive lists of their child classes, so the cache covers the whole subtree below them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using System;
using TypeSafe;

public sealed partial class TSResources
{
    public sealed partial class Clothes
    {
        public sealed partial class Torso
        {
            public sealed partial class Man
            {
                public sealed partial class Adult
                {
                    public sealed partial class Slim
                    {
                        /// <summary>
                        /// The static constructor runs before Slim's first static member access. It
                        /// fills Slim's resource list with 20 sprite entries under
                        /// Clothes/Torso/Man/Adult/Slim.
                        /// </summary>
                        static Slim()
                        {
                            // This order differs from Strong's and Icon's lists. For example,
                            // dress_torso_11 is at index 0 here but at index 15 in Strong. Any
                            // property reading this list must use the position set here, not the
                            // position of the same name in another class.
                            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {new Resource<Sprite>("dress_torso_11", "Clothes/Torso/Man/Adult/Slim/dress_torso_11"),new Resource<Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_ratoborrachudo_01"),new Resource<Sprite>("dress_torso_brksedu_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_brksedu_01"),new Resource<Sprite>("dress_torso_fernanfloo_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_fernanfloo_01"),new Resource<Sprite>("dress_torso_12", "Clothes/Torso/Man/Adult/Slim/dress_torso_12"),new Resource<Sprite>("dress_torso_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_01"),new Resource<Sprite>("dress_torso_paula_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_paula_01"),new Resource<Sprite>("dress_torso_rubius_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_rubius_01"),new Resource<Sprite>("dress_torso_byviruzz_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_byviruzz_01"),new Resource<Sprite>("dress_torso_09", "Clothes/Torso/Man/Adult/Slim/dress_torso_09"),new Resource<Sprite>("dress_torso_05", "Clothes/Torso/Man/Adult/Slim/dress_torso_05"),new Resource<Sprite>("dress_torso_03", "Clothes/Torso/Man/Adult/Slim/dress_torso_03"),new Resource<Sprite>("dress_torso_malena_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_malena_01"),new Resource<Sprite>("dress_torso_06", "Clothes/Torso/Man/Adult/Slim/dress_torso_06"),new Resource<Sprite>("dress_torso_10", "Clothes/Torso/Man/Adult/Slim/dress_torso_10"),new Resource<Sprite>("dress_torso_07", "Clothes/Torso/Man/Adult/Slim/dress_torso_07"),new Resource<Sprite>("dress_torso_04", "Clothes/Torso/Man/Adult/Slim/dress_torso_04"),new Resource<Sprite>("dress_torso_damiani_01", "Clothes/Torso/Man/Adult/Slim/dress_torso_damiani_01"),new Resource<Sprite>("dress_torso_08", "Clothes/Torso/Man/Adult/Slim/dress_torso_08"),new Resource<Sprite>("dress_torso_02", "Clothes/Torso/Man/Adult/Slim/dress_torso_02")});
                        }
                    }

                    /// <summary>
                    /// Catalogs 20 torso sprites under Clothes/Torso/Man/Adult/Strong. The private
                    /// constructor and static members mean the class is used only through its type
                    /// name, never as an instance.
                    /// </summary>
                    public sealed class Strong
                    {
                        /// <summary>
                        /// Set exactly once, by the static constructor, to a ReadOnlyCollection.
                        /// Callers can read entries but cannot add, remove or replace them, so the
                        /// fixed indices used by the properties below stay valid.
                        /// </summary>
                        private static System.Collections.Generic.IList<IResource> __ts_internal_resources;

                        /// <summary>
                        /// Private and empty, so no code outside the class can create an instance.
                        /// </summary>
                        private Strong()
                        {
                        }

                        /// <summary>
                        /// Each property casts the entry at its fixed index back to
                        /// Resource&lt;Sprite&gt;. The index must match the entry's position in the
                        /// static constructor's array. Reordering that array without renumbering
                        /// these getters would return a different sprite under the same name.
                        /// </summary>
                        public static Resource<Sprite> dress_torso_02
                        {
                            // Index 0 is the first array element, the entry with path
                            // Clothes/Torso/Man/Adult/Strong/dress_torso_02.
                            get { return (Resource<Sprite>)__ts_internal_resources[0]; }
                        }

                        public static Resource<Sprite> dress_torso_paula_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[1]; }
                        }

                        public static Resource<Sprite> dress_torso_brksedu_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[2]; }
                        }

                        public static Resource<Sprite> dress_torso_06
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[3]; }
                        }

                        public static Resource<Sprite> dress_torso_09
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[4]; }
                        }

                        public static Resource<Sprite> dress_torso_08
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[5]; }
                        }

                        public static Resource<Sprite> dress_torso_03
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[6]; }
                        }

                        public static Resource<Sprite> dress_torso_ratoborrachudo_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[7]; }
                        }

                        public static Resource<Sprite> dress_torso_fernanfloo_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[8]; }
                        }

                        public static Resource<Sprite> dress_torso_05
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[9]; }
                        }

                        public static Resource<Sprite> dress_torso_07
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[10]; }
                        }

                        /// <summary>
                        /// Index 11 is the twelfth array element, whose path is
                        /// Clothes/Torso/Man/Adult/Strong/dress_torso_04. The getter name and the
                        /// path agree only because the two orders are kept in step.
                        /// </summary>
                        public static Resource<Sprite> dress_torso_04
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[11]; }
                        }

                        public static Resource<Sprite> dress_torso_rubius_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[12]; }
                        }

                        public static Resource<Sprite> dress_torso_damiani_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[13]; }
                        }

                        public static Resource<Sprite> dress_torso_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[14]; }
                        }

                        public static Resource<Sprite> dress_torso_11
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[15]; }
                        }

                        public static Resource<Sprite> dress_torso_12
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[16]; }
                        }

                        public static Resource<Sprite> dress_torso_10
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[17]; }
                        }

                        public static Resource<Sprite> dress_torso_malena_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[18]; }
                        }

                        /// <summary>
                        /// Index 19 is the last of the 20 entries. An index of 20 or more would
                        /// throw ArgumentOutOfRangeException from the read-only list.
                        /// </summary>
                        public static Resource<Sprite> dress_torso_byviruzz_01
                        {
                            get { return (Resource<Sprite>)__ts_internal_resources[19]; }
                        }

                        /// <summary>
                        /// Returns the read-only list itself, not a copy. Callers see the same 20
                        /// entries in constructor order and cannot change them.
                        /// </summary>
                        public static System.Collections.Generic.IList<IResource> GetContents()
                        {
                            return __ts_internal_resources;
                        }

                        /// <summary>
                        /// Null until the first GetContentsRecursive call. After that it holds the
                        /// built list for the rest of the run.
                        /// </summary>
                        private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// Strong has no child classes, so the recursive result holds only its own
                        /// 20 entries. The copy is made once; every later call returns that same
                        /// List instance.
                        /// </summary>
                        public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
                        {
                            // Once the cache is set, the cost of building the list is skipped and
                            // the shared instance is returned.
                            if (__ts_internal_recursiveLookupCache != null)
                            {
                                return __ts_internal_recursiveLookupCache;
                            }

                            // A plain List is used so that AddRange can append entries. Unlike
                            // GetContents, the result is therefore a modifiable List that every
                            // caller shares.
                            System.Collections.Generic.List<IResource> tmpList = new System.Collections.Generic.List<IResource>();
                            tmpList.AddRange(GetContents());
                            // The field is assigned only after the list is complete, so a non-null
                            // cache always holds the full set of entries.
                            __ts_internal_recursiveLookupCache = tmpList;
                            return __ts_internal_recursiveLookupCache;
                        }

                        /// <summary>
                        /// Passes the read-only list to TypeSafeUtil.GetResourcesOfType and returns
                        /// the List&lt;Resource&lt;TResource&gt;&gt; it produces. The constraint
                        /// restricts TResource to UnityEngine.Object types such as Sprite.
                        /// </summary>
                        public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                            where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>
                        /// Same as the typed GetContents, but built from the cached recursive list.
                        /// For Strong that list holds the same 20 entries, so the two overloads
                        /// work on equal input.
                        /// </summary>
                        public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
                           where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Passes only this class's own list to TypeSafeUtil.UnloadAll. Any entries
                        /// reached only through a recursive list are not included.
                        /// </summary>
                        public static void UnloadAll()
                        {
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        /// <summary>
                        /// An instance method while every other member is static. The recursive
                        /// list it passes holds the same entries as GetContents for this class.
                        /// </summary>
                        private void UnloadAllRecursive() {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Fills the resource list before any property or method touches it.
                        /// Without it every getter would index a null list.
                        /// </summary>
                        static Strong()
                        {
                            // Every entry is typed as Sprite and has a name and a path. The path
                            // is the folder Clothes/Torso/Man/Adult/Strong joined with the name.
                            // Position in this array is the index each property reads.
                            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {new Resource<Sprite>("dress_torso_02", "Clothes/Torso/Man/Adult/Strong/dress_torso_02"),new Resource<Sprite>("dress_torso_paula_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_paula_01"),new Resource<Sprite>("dress_torso_brksedu_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_brksedu_01"),new Resource<Sprite>("dress_torso_06", "Clothes/Torso/Man/Adult/Strong/dress_torso_06"),new Resource<Sprite>("dress_torso_09", "Clothes/Torso/Man/Adult/Strong/dress_torso_09"),new Resource<Sprite>("dress_torso_08", "Clothes/Torso/Man/Adult/Strong/dress_torso_08"),new Resource<Sprite>("dress_torso_03", "Clothes/Torso/Man/Adult/Strong/dress_torso_03"),new Resource<Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_ratoborrachudo_01"),new Resource<Sprite>("dress_torso_fernanfloo_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_fernanfloo_01"),new Resource<Sprite>("dress_torso_05", "Clothes/Torso/Man/Adult/Strong/dress_torso_05"),new Resource<Sprite>("dress_torso_07", "Clothes/Torso/Man/Adult/Strong/dress_torso_07"),new Resource<Sprite>("dress_torso_04", "Clothes/Torso/Man/Adult/Strong/dress_torso_04"),new Resource<Sprite>("dress_torso_rubius_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_rubius_01"),new Resource<Sprite>("dress_torso_damiani_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_damiani_01"),new Resource<Sprite>("dress_torso_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_01"),new Resource<Sprite>("dress_torso_11", "Clothes/Torso/Man/Adult/Strong/dress_torso_11"),new Resource<Sprite>("dress_torso_12", "Clothes/Torso/Man/Adult/Strong/dress_torso_12"),new Resource<Sprite>("dress_torso_10", "Clothes/Torso/Man/Adult/Strong/dress_torso_10"),new Resource<Sprite>("dress_torso_malena_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_malena_01"),new Resource<Sprite>("dress_torso_byviruzz_01", "Clothes/Torso/Man/Adult/Strong/dress_torso_byviruzz_01")});
                        }
                    }

                    /// <summary>
                    /// Catalogs 20 torso sprites under Clothes/Torso/Man/Adult/Icon, with the same
                    /// names as Strong but in a different order.
                    /// </summary>
                    public sealed class Icon
                    {
                        /// <summary>
                        /// Holds Icon's own read-only list, assigned once by its static
                        /// constructor. It is separate from the Strong and Slim lists even though
                        /// the names repeat.
                        /// </summary>
                        private static System.Collections.Generic.IList<IResource> __ts_internal_resources;

                        /// <summary>
                        /// Private and empty, so the class cannot be instantiated.
                        /// </summary>
                        private Icon()
                        {
						}

						/// <summary>
						/// Index 0 in Icon's list is the entry with path
						/// Clothes/Torso/Man/Adult/Icon/dress_torso_paula_01, while Strong keeps
						/// the same name at index 1. Each class's indices must match its own
						/// constructor array.
						/// </summary>
						public static Resource<Sprite> dress_torso_paula_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[0]; }
						}

						public static Resource<Sprite> dress_torso_ratoborrachudo_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[1]; }
						}

						public static Resource<Sprite> dress_torso_fernanfloo_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[2]; }
						}

						/// <summary>
						/// Index 3 is the fourth array element,
						/// Clothes/Torso/Man/Adult/Icon/dress_torso_10. In Strong the same name is
						/// at index 17.
						/// </summary>
						public static Resource<Sprite> dress_torso_10
						{
							get { return (Resource<Sprite>)__ts_internal_resources[3]; }
						}

						public static Resource<Sprite> dress_torso_byviruzz_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[4]; }
						}

						public static Resource<Sprite> dress_torso_04
						{
							get { return (Resource<Sprite>)__ts_internal_resources[5]; }
						}

						public static Resource<Sprite> dress_torso_malena_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[6]; }
						}

						public static Resource<Sprite> dress_torso_09
						{
							get { return (Resource<Sprite>)__ts_internal_resources[7]; }
						}

						public static Resource<Sprite> dress_torso_rubius_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[8]; }
						}

						public static Resource<Sprite> dress_torso_damiani_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[9]; }
						}

						public static Resource<Sprite> dress_torso_02
						{
							get { return (Resource<Sprite>)__ts_internal_resources[10]; }
						}

						public static Resource<Sprite> dress_torso_05
						{
							get { return (Resource<Sprite>)__ts_internal_resources[11]; }
						}

						public static Resource<Sprite> dress_torso_12
						{
							get { return (Resource<Sprite>)__ts_internal_resources[12]; }
						}

						public static Resource<Sprite> dress_torso_brksedu_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[13]; }
						}

						public static Resource<Sprite> dress_torso_03
						{
							get { return (Resource<Sprite>)__ts_internal_resources[14]; }
						}

						public static Resource<Sprite> dress_torso_11
						{
							get { return (Resource<Sprite>)__ts_internal_resources[15]; }
						}

						public static Resource<Sprite> dress_torso_08
						{
							get { return (Resource<Sprite>)__ts_internal_resources[16]; }
						}

						public static Resource<Sprite> dress_torso_06
						{
							get { return (Resource<Sprite>)__ts_internal_resources[17]; }
						}

						public static Resource<Sprite> dress_torso_01
						{
							get { return (Resource<Sprite>)__ts_internal_resources[18]; }
						}

						/// <summary>
						/// Index 19 is Icon's last entry. Adding a sprite means appending it to the
						/// constructor array and giving it index 20.
						/// </summary>
						public static Resource<Sprite> dress_torso_07
						{
							get { return (Resource<Sprite>)__ts_internal_resources[19]; }
						}

						/// <summary>
						/// Returns Icon's read-only list directly, in constructor order.
						/// </summary>
						public static System.Collections.Generic.IList<IResource> GetContents()
                        {
                            return __ts_internal_resources;
                        }

                        /// <summary>
                        /// Stays null until GetContentsRecursive first builds the list for Icon.
                        /// </summary>
                        private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

                        /// <summary>
                        /// Icon has no child classes, so this builds a one-time modifiable copy of
                        /// its 20 entries. The same instance is returned on every later call.
                        /// </summary>
                        public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
                        {
                            if (__ts_internal_recursiveLookupCache != null)
                            {
                                return __ts_internal_recursiveLookupCache;
                            }

                            // A new List is needed because the read-only list cannot take
                            // AddRange. The copy keeps the entries' order.
                            System.Collections.Generic.List<IResource> tmpList = new System.Collections.Generic.List<IResource>();
                            tmpList.AddRange(GetContents());
                            __ts_internal_recursiveLookupCache = tmpList;
                            return __ts_internal_recursiveLookupCache;
                        }

                        /// <summary>
                        /// Hands Icon's own list to TypeSafeUtil.GetResourcesOfType and returns its
                        /// typed List result.
                        /// </summary>
                        public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                            where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                        }

                        /// <summary>
                        /// Typed view over the cached recursive list. For Icon it has the same
                        /// entries as the non-recursive overload.
                        /// </summary>
                        public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
                           where TResource : UnityEngine.Object
                        {
                            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Passes Icon's own list to TypeSafeUtil.UnloadAll.
                        /// </summary>
                        public static void UnloadAll()
                        {
                            TypeSafeUtil.UnloadAll(GetContents());
                        }

                        /// <summary>
                        /// An instance method in a class with only a private constructor. It passes
                        /// the recursive list, which for Icon equals its own list.
                        /// </summary>
                        private void UnloadAllRecursive() {
                            TypeSafeUtil.UnloadAll(GetContentsRecursive());
                        }

                        /// <summary>
                        /// Runs before Icon's first static member access and fills its resource
                        /// list.
                        /// </summary>
                        static Icon()
                        {
                            // The 20 Icon entries, each a Sprite whose path is
                            // Clothes/Torso/Man/Adult/Icon plus its name. The array order fixes
                            // each property's index.
                            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {new Resource<Sprite>("dress_torso_paula_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_paula_01"),new Resource<Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_ratoborrachudo_01"),new Resource<Sprite>("dress_torso_fernanfloo_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_fernanfloo_01"),new Resource<Sprite>("dress_torso_10", "Clothes/Torso/Man/Adult/Icon/dress_torso_10"),new Resource<Sprite>("dress_torso_byviruzz_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_byviruzz_01"),new Resource<Sprite>("dress_torso_04", "Clothes/Torso/Man/Adult/Icon/dress_torso_04"),new Resource<Sprite>("dress_torso_malena_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_malena_01"),new Resource<Sprite>("dress_torso_09", "Clothes/Torso/Man/Adult/Icon/dress_torso_09"),new Resource<Sprite>("dress_torso_rubius_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_rubius_01"),new Resource<Sprite>("dress_torso_damiani_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_damiani_01"),new Resource<Sprite>("dress_torso_02", "Clothes/Torso/Man/Adult/Icon/dress_torso_02"),new Resource<Sprite>("dress_torso_05", "Clothes/Torso/Man/Adult/Icon/dress_torso_05"),new Resource<Sprite>("dress_torso_12", "Clothes/Torso/Man/Adult/Icon/dress_torso_12"),new Resource<Sprite>("dress_torso_brksedu_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_brksedu_01"),new Resource<Sprite>("dress_torso_03", "Clothes/Torso/Man/Adult/Icon/dress_torso_03"),new Resource<Sprite>("dress_torso_11", "Clothes/Torso/Man/Adult/Icon/dress_torso_11"),new Resource<Sprite>("dress_torso_08", "Clothes/Torso/Man/Adult/Icon/dress_torso_08"),new Resource<Sprite>("dress_torso_06", "Clothes/Torso/Man/Adult/Icon/dress_torso_06"),new Resource<Sprite>("dress_torso_01", "Clothes/Torso/Man/Adult/Icon/dress_torso_01"),new Resource<Sprite>("dress_torso_07", "Clothes/Torso/Man/Adult/Icon/dress_torso_07")});
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Catalogs eight feet sprites stored directly under Clothes/Feet, at a shallower path
        /// depth than the torso sprites.
        /// </summary>
        public sealed class Feet
        {
            /// <summary>
            /// Assigned once by the static constructor to a read-only list of 8 entries, indices 0
            /// to 7.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_resources;

            /// <summary>
            /// Private and empty, so the class cannot be instantiated.
            /// </summary>
            private Feet()
            {
            }

            /// <summary>
            /// Index 0 holds Clothes/Feet/dress_feet_07, because the constructor array begins with
            /// 07, not 01.
            /// </summary>
            public static Resource<Sprite> dress_feet_07
            {
                get { return (Resource<Sprite>)__ts_internal_resources[0]; }
            }

            public static Resource<Sprite> dress_feet_06
            {
                get { return (Resource<Sprite>)__ts_internal_resources[1]; }
            }

            public static Resource<Sprite> dress_feet_05
            {
                get { return (Resource<Sprite>)__ts_internal_resources[2]; }
            }

            /// <summary>
            /// Index 3 is the fourth array element, Clothes/Feet/dress_feet_01. The numeric suffix
            /// in a name is not its index.
            /// </summary>
            public static Resource<Sprite> dress_feet_01
            {
                get { return (Resource<Sprite>)__ts_internal_resources[3]; }
            }

            public static Resource<Sprite> dress_feet_02
            {
                get { return (Resource<Sprite>)__ts_internal_resources[4]; }
            }

            public static Resource<Sprite> dress_feet_04
            {
                get { return (Resource<Sprite>)__ts_internal_resources[5]; }
            }

            public static Resource<Sprite> dress_feet_08
            {
                get { return (Resource<Sprite>)__ts_internal_resources[6]; }
            }

            /// <summary>
            /// Index 7 is the last of the 8 entries, Clothes/Feet/dress_feet_03.
            /// </summary>
            public static Resource<Sprite> dress_feet_03
            {
                get { return (Resource<Sprite>)__ts_internal_resources[7]; }
            }

            /// <summary>
            /// Returns the read-only list of 8 entries itself.
            /// </summary>
            public static System.Collections.Generic.IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Null until the first recursive request, then fixed for the rest of the run.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Feet has no child classes, so the cached list is a one-time copy of its own 8
            /// entries. The same List instance is shared by all callers.
            /// </summary>
            public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }

                System.Collections.Generic.List<IResource> tmpList = new System.Collections.Generic.List<IResource>();
                tmpList.AddRange(GetContents());
                __ts_internal_recursiveLookupCache = tmpList;
                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns TypeSafeUtil.GetResourcesOfType's typed List, built from the 8 own entries.
            /// </summary>
            public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Same typed result, but built from the cached recursive list.
            /// </summary>
            public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
               where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes the 8 own entries to TypeSafeUtil.UnloadAll.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            /// <summary>
            /// Fills the list before first use. The property getters depend on it being non-null.
            /// </summary>
            static Feet() {
				// The array order here defines indices 0 to 7 for the properties above.
				__ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {new Resource<Sprite>("dress_feet_07", "Clothes/Feet/dress_feet_07"),new Resource<Sprite>("dress_feet_06", "Clothes/Feet/dress_feet_06"),new Resource<Sprite>("dress_feet_05", "Clothes/Feet/dress_feet_05"),new Resource<Sprite>("dress_feet_01", "Clothes/Feet/dress_feet_01"),new Resource<Sprite>("dress_feet_02", "Clothes/Feet/dress_feet_02"),new Resource<Sprite>("dress_feet_04", "Clothes/Feet/dress_feet_04"),new Resource<Sprite>("dress_feet_08", "Clothes/Feet/dress_feet_08"),new Resource<Sprite>("dress_feet_03", "Clothes/Feet/dress_feet_03")});
			}
		}

        public sealed partial class Hips
        {
            /// <summary>
            /// Hips holds no sprites of its own. This field is set inline to an empty read-only
            /// list, so GetContents returns zero entries and UnloadAll passes an empty list.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
            });

            /// <summary>
            /// Private and empty, so Hips is used only through its static members.
            /// </summary>
            private Hips()
            {
            }

            /// <summary>
            /// Returns the empty read-only list. For Hips, any sprites come only from the child
            /// classes through GetContentsRecursive.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            /// <summary>
            /// Caches the combined list of the whole Hips subtree after the first build.
            /// </summary>
            private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// Builds one list from Hips's own entries (none) followed by the full recursive lists
            /// of Man, Kid and Woman, in that order. After the first call the result is cached, so
            /// children's lists are read only once.
            /// </summary>
            public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
            {
                if (__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }

                // A modifiable List is needed because entries from several sources are appended in
                // turn.
                List<IResource> tmpList = new List<IResource>();
                tmpList.AddRange(GetContents());

                // Each child's GetContentsRecursive builds and caches its own subtree list. As a
                // result, this call also fills the child's cache.
                tmpList.AddRange(Clothes.Hips.Man.GetContentsRecursive());
                tmpList.AddRange(Clothes.Hips.Kid.GetContentsRecursive());
                tmpList.AddRange(Clothes.Hips.Woman.GetContentsRecursive());

                // Stored only after all three children have been appended. A non-null cache
                // therefore always holds the complete Hips subtree.
                __ts_internal_recursiveLookupCache = tmpList;
                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Typed view over Hips's own list. Since that list is empty, this works on zero
            /// entries.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>()
                where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Typed view over the whole Hips subtree. Use this one, not the non-recursive
            /// overload, to reach sprites in Man, Kid or Woman.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>()
               where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            /// <summary>
            /// Passes only Hips's own, empty list to TypeSafeUtil.UnloadAll. Sprites in the child
            /// classes are not included.
            /// </summary>
            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive() {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            public sealed partial class Man
            {
                /// <summary>
                /// Private and empty, so Hips.Man is not instantiated.
                /// </summary>
                private Man()
                {
                }

                /// <summary>
                /// Returns whatever list the name __ts_internal_resources resolves to from inside
                /// Hips.Man.
                /// </summary>
                public static System.Collections.Generic.IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }

                /// <summary>
                /// Hips.Man's own cache, separate from the outer Hips cache of the same name.
                /// </summary>
                private static System.Collections.Generic.IList<IResource> __ts_internal_recursiveLookupCache;

                /// <summary>
                /// Combines Man's own entries with the full recursive list of Hips.Man.Adult and
                /// caches the result. Hips.GetContentsRecursive appends this list first, before Kid
                /// and Woman.
                /// </summary>
                public static System.Collections.Generic.IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                    {
                        return __ts_internal_recursiveLookupCache;
                    }

                    List<IResource> tmpList = new List<IResource>();
                    tmpList.AddRange(GetContents());
                    // Calling Adult's recursive method pulls in every class nested below Adult.
                    tmpList.AddRange(Clothes.Hips.Man.Adult.GetContentsRecursive());
			
                    // Set only after both sources are added, so the cache is never partly filled.
                    __ts_internal_recursiveLookupCache = tmpList;
                    return __ts_internal_recursiveLookupCache;
                }

                /// <summary>
                /// Typed view over Man's own list only.
                /// </summary>
                public static System.Collections.Generic.List<Resource<TResource>> GetContents<TResource>()
                    where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                /// <summary>
                /// Typed view over the cached list, which includes Man and everything below Adult.
                /// </summary>
                public static System.Collections.Generic.List<Resource<TResource>> GetContentsRecursive<TResource>()
                   where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }
            }
        }
    }
}
