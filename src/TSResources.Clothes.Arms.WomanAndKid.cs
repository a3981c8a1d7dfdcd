using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;

/// <summary>
/// Type safe wrapper for all resources.
/// </summary>
public sealed partial class TSResources
{
    /// <summary>
    /// Type safe wrapper for resource properties loadable by path "Clothes".
    /// </summary>
    public sealed partial class Clothes
    {
        /// <summary>
        /// Type safe wrapper for resource properties loadable by path "Clothes/Arms".
        /// </summary>
        public sealed partial class Arms
        {
            /// <summary>
            /// Type safe wrapper for resource properties loadable by path "Clothes/Arms/Woman".
            /// </summary>
            public sealed partial class Woman
            {
                /// <summary>
                /// Type safe wrapper for resource properties loadable by path "Clothes/Arms/Woman/Adult".
                /// </summary>
                public sealed partial class Adult
                {
			/// <summary>
			/// Type safe wrapper for resource properties loadable by path "Clothes/Arms/Woman/Adult/Strong".
			/// </summary>
			public sealed partial class Strong
			{
				/// <summary>
				/// The static constructor runs once, before any static member of Strong is first
				/// used. This means the getters, GetContents and the recursive cache always see the
				/// filled list, never null.
				/// </summary>
				static Strong()
				{
					// The position of each entry in this array is its identity: the getters below
					// read by fixed index, so reordering, inserting or removing an entry shifts
					// every later getter onto a different sprite. Each entry passes the short name
					// first and the full path second, and the path is always
					// "Clothes/Arms/Woman/Adult/Strong/" followed by that name.
					__ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
					new Resource<Sprite>("dress_torso_byviruzz_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_byviruzz_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_byviruzz_01
					new Resource<Sprite>("dress_torso_female_04", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_04"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_04
					new Resource<Sprite>("dress_torso_paula_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_paula_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_paula_01
					new Resource<Sprite>("dress_torso_brksedu_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_brksedu_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_brksedu_01
					new Resource<Sprite>("dress_torso_rubius_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_rubius_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_rubius_01
					new Resource<Sprite>("dress_torso_damiani_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_damiani_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_damiani_01
					new Resource<Sprite>("dress_torso_female_11", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_11"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_11
					new Resource<Sprite>("dress_torso_fernanfloo_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_fernanfloo_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_fernanfloo_01
					new Resource<Sprite>("dress_torso_female_05", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_05"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_05
					new Resource<Sprite>("dress_torso_female_07", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_07"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_07
					new Resource<Sprite>("dress_torso_female_10", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_10"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_10
					new Resource<Sprite>("dress_torso_female_09", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_09"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_09
					new Resource<Sprite>("dress_torso_female_12", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_12"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_12
					new Resource<Sprite>("dress_torso_female_03", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_03"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_03
					new Resource<Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_ratoborrachudo_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_ratoborrachudo_01
					new Resource<Sprite>("dress_torso_malena_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_malena_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_malena_01
					new Resource<Sprite>("dress_torso_female_02", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_02"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_02
					new Resource<Sprite>("dress_torso_female_08", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_08"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_08
					new Resource<Sprite>("dress_torso_female_01", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_01"),// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_01
					new Resource<Sprite>("dress_torso_female_06", "Clothes/Arms/Woman/Adult/Strong/dress_torso_female_06")});// [Sprite] Clothes/Arms/Woman/Adult/Strong/dress_torso_female_06
				}

				/// <summary>
				/// Index 14 must stay dress_torso_ratoborrachudo_01 in the array above. The same
				/// name sits at index 4 in Slim, so the indices are per class and cannot be copied
				/// between body types.
				/// </summary>
				public static Resource<Sprite> dress_torso_ratoborrachudo_01 { get { return (Resource<Sprite>) __ts_internal_resources[14]; } }
				public static Resource<Sprite> dress_torso_malena_01 { get { return (Resource<Sprite>) __ts_internal_resources[15]; } }
				public static Resource<Sprite> dress_torso_female_02 { get { return (Resource<Sprite>) __ts_internal_resources[16]; } }
				public static Resource<Sprite> dress_torso_female_08 { get { return (Resource<Sprite>) __ts_internal_resources[17]; } }
				public static Resource<Sprite> dress_torso_female_01 { get { return (Resource<Sprite>) __ts_internal_resources[18]; } }
				/// <summary>
				/// Index 19 is the last of the 20 entries. Adding a getter past it without adding
				/// an array entry throws ArgumentOutOfRangeException on first read.
				/// </summary>
				public static Resource<Sprite> dress_torso_female_06 { get { return (Resource<Sprite>) __ts_internal_resources[19]; } }
	
				/// <summary>
				/// Returns a list of all resources wrapped by this struct.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static IList<IResource> GetContents() {
					// This is the same read-only instance on every call. Add, Remove or an indexed
					// set through IList throws NotSupportedException.
					return __ts_internal_resources;
				}
				/// <summary>
				/// Returns a list of all resources wrapped by this struct and sub-structs.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static IList<IResource> GetContentsRecursive() {
					// The first call builds the list and every later call returns that same List
					// object. A caller that adds to or clears the result changes what all later
					// callers of this method receive.
					if (__ts_internal_recursiveLookupCache != null)
						return __ts_internal_recursiveLookupCache;
					List<IResource> lookups = new List<IResource>();
					// Strong has no nested groups, so the recursive list holds the same 20 entries
					// in the same order as GetContents.
					lookups.AddRange(GetContents());
					// The cache is a copy, separate from the read-only array wrapper, so
					// GetContents still returns the untouched 20 entries even if the cached list
					// is altered.
					__ts_internal_recursiveLookupCache = lookups;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Returns a list of all resources of the requested type wrapped by this struct.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					// The type filter runs over the direct contents only. Every entry here is a
					// Resource<Sprite>, so asking for Sprite covers all 20.
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Returns a list of all resources of the requested type wrapped by this struct and sub-structs.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					// This goes through the cached recursive list, so it filters whatever that
					// shared list holds at the time of the call.
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all assets wrapped by this struct.
				/// </summary>
				public static void UnloadAll() {
					// Only the loaded assets are released. The Resource wrappers stay in the
					// read-only list, so every getter still returns the same wrapper after this
					// call.
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// Unloads all assets wrapped by this struct and sub-structs.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}

			/// <summary>
			/// Type safe wrapper for resource properties loadable by path "Clothes/Arms/Woman/Adult/Slim".
			/// </summary>
			public sealed class Slim
			{
				/// <summary>
				/// The private constructor blocks instantiation from outside, because every member
				/// that is used from outside is static.
				/// </summary>
				private Slim() {}
	
				/// <summary>
				/// A static field initializer gives the same guarantee as Strong's static
				/// constructor: the list is filled before any getter or GetContents call reads it.
				/// Order here defines the getter indices below, and every path is
				/// "Clothes/Arms/Woman/Adult/Slim/" plus the name.
				/// </summary>
				private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
					new Resource<Sprite>("dress_torso_malena_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_malena_01"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_malena_01
					new Resource<Sprite>("dress_torso_female_03", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_03"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_03
					new Resource<Sprite>("dress_torso_female_10", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_10"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_10
					new Resource<Sprite>("dress_torso_female_06", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_06"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_06
					new Resource<Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_ratoborrachudo_01"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_ratoborrachudo_01
					new Resource<Sprite>("dress_torso_female_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_01"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_01
					new Resource<Sprite>("dress_torso_female_08", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_08"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_08
					new Resource<Sprite>("dress_torso_female_11", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_11"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_11
					new Resource<Sprite>("dress_torso_paula_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_paula_01"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_paula_01
					new Resource<Sprite>("dress_torso_female_05", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_05"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_05
					new Resource<Sprite>("dress_torso_fernanfloo_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_fernanfloo_01"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_fernanfloo_01
					new Resource<Sprite>("dress_torso_brksedu_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_brksedu_01"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_brksedu_01
					new Resource<Sprite>("dress_torso_female_04", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_04"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_04
					new Resource<Sprite>("dress_torso_rubius_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_rubius_01"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_rubius_01
					new Resource<Sprite>("dress_torso_female_12", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_12"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_12
					new Resource<Sprite>("dress_torso_female_02", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_02"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_02
					new Resource<Sprite>("dress_torso_female_07", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_07"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_07
					new Resource<Sprite>("dress_torso_female_09", "Clothes/Arms/Woman/Adult/Slim/dress_torso_female_09"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_female_09
					new Resource<Sprite>("dress_torso_byviruzz_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_byviruzz_01"),// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_byviruzz_01
					new Resource<Sprite>("dress_torso_damiani_01", "Clothes/Arms/Woman/Adult/Slim/dress_torso_damiani_01")});// [Sprite] Clothes/Arms/Woman/Adult/Slim/dress_torso_damiani_01

				/// <summary>
				/// Index 0 is dress_torso_malena_01 here but index 15 in Strong. Each getter must
				/// match the array order of its own class.
				/// </summary>
				public static Resource<Sprite> dress_torso_malena_01 { get { return (Resource<Sprite>) __ts_internal_resources[0]; } }
				public static Resource<Sprite> dress_torso_female_03 { get { return (Resource<Sprite>) __ts_internal_resources[1]; } }
				public static Resource<Sprite> dress_torso_female_10 { get { return (Resource<Sprite>) __ts_internal_resources[2]; } }
				public static Resource<Sprite> dress_torso_female_06 { get { return (Resource<Sprite>) __ts_internal_resources[3]; } }
				public static Resource<Sprite> dress_torso_ratoborrachudo_01 { get { return (Resource<Sprite>) __ts_internal_resources[4]; } }
				public static Resource<Sprite> dress_torso_female_01 { get { return (Resource<Sprite>) __ts_internal_resources[5]; } }
				public static Resource<Sprite> dress_torso_female_08 { get { return (Resource<Sprite>) __ts_internal_resources[6]; } }
				public static Resource<Sprite> dress_torso_female_11 { get { return (Resource<Sprite>) __ts_internal_resources[7]; } }
				public static Resource<Sprite> dress_torso_paula_01 { get { return (Resource<Sprite>) __ts_internal_resources[8]; } }
				public static Resource<Sprite> dress_torso_female_05 { get { return (Resource<Sprite>) __ts_internal_resources[9]; } }
				public static Resource<Sprite> dress_torso_fernanfloo_01 { get { return (Resource<Sprite>) __ts_internal_resources[10]; } }
				public static Resource<Sprite> dress_torso_brksedu_01 { get { return (Resource<Sprite>) __ts_internal_resources[11]; } }
				public static Resource<Sprite> dress_torso_female_04 { get { return (Resource<Sprite>) __ts_internal_resources[12]; } }
				public static Resource<Sprite> dress_torso_rubius_01 { get { return (Resource<Sprite>) __ts_internal_resources[13]; } }
				public static Resource<Sprite> dress_torso_female_12 { get { return (Resource<Sprite>) __ts_internal_resources[14]; } }
				public static Resource<Sprite> dress_torso_female_02 { get { return (Resource<Sprite>) __ts_internal_resources[15]; } }
				public static Resource<Sprite> dress_torso_female_07 { get { return (Resource<Sprite>) __ts_internal_resources[16]; } }
				public static Resource<Sprite> dress_torso_female_09 { get { return (Resource<Sprite>) __ts_internal_resources[17]; } }
				public static Resource<Sprite> dress_torso_byviruzz_01 { get { return (Resource<Sprite>) __ts_internal_resources[18]; } }
				/// <summary>
				/// Index 19 is the last of the 20 entries.
				/// </summary>
				public static Resource<Sprite> dress_torso_damiani_01 { get { return (Resource<Sprite>) __ts_internal_resources[19]; } }
	
				/// <summary>
				/// This stays null until the first GetContentsRecursive call, and from then on it
				/// holds the shared list.
				/// </summary>
				private static IList<IResource> __ts_internal_recursiveLookupCache;
				/// <summary>
				/// Returns a list of all resources wrapped by this struct.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static IList<IResource> GetContents() {
					// This is the same read-only instance on every call. Writes through IList
					// throw NotSupportedException.
					return __ts_internal_resources;
				}
				/// <summary>
				/// Returns a list of all resources wrapped by this struct and sub-structs.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static IList<IResource> GetContentsRecursive() {
					// After the first call this returns the cached List object, so changes a
					// caller makes to it are seen by every later caller.
					if (__ts_internal_recursiveLookupCache != null)
						return __ts_internal_recursiveLookupCache;
					List<IResource> lookups = new List<IResource>();
					// Slim has no nested groups, so this copies exactly the 20 direct entries in
					// array order.
					lookups.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lookups;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Returns a list of all resources of the requested type wrapped by this struct.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					// The type filter runs over the direct contents, which here are all Sprite
					// resources.
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Returns a list of all resources of the requested type wrapped by this struct and sub-structs.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					// This filters the shared cached recursive list.
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all assets wrapped by this struct.
				/// </summary>
				public static void UnloadAll() {
					// The assets are released, but the wrappers remain in the list and the getters
					// keep returning them.
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// Unloads all assets wrapped by this struct and sub-structs.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
                }
            }

			/// <summary>
			/// Type safe wrapper for resource properties loadable by path "Clothes/Arms/Kid".
			/// </summary>
			public sealed class Kid
			{
				/// <summary>
				/// The private constructor blocks instantiation from outside; all members that are
				/// used from outside are static.
				/// </summary>
				private Kid() {}
	
				/// <summary>
				/// Kid mixes "dress_torso_female_NN" and plain "dress_torso_NN" names. Both kinds
				/// are separate entries with their own index, for example dress_torso_female_04 at
				/// 21 and dress_torso_04 at 1. Every path is "Clothes/Arms/Kid/" plus the name, and
				/// the array order fixes the getter indices.
				/// </summary>
				private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
					new Resource<Sprite>("dress_torso_female_01", "Clothes/Arms/Kid/dress_torso_female_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_01
					new Resource<Sprite>("dress_torso_04", "Clothes/Arms/Kid/dress_torso_04"),// [Sprite] Clothes/Arms/Kid/dress_torso_04
					new Resource<Sprite>("dress_torso_fernanfloo_01", "Clothes/Arms/Kid/dress_torso_fernanfloo_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_fernanfloo_01
					new Resource<Sprite>("dress_torso_12", "Clothes/Arms/Kid/dress_torso_12"),// [Sprite] Clothes/Arms/Kid/dress_torso_12
					new Resource<Sprite>("dress_torso_malena_01", "Clothes/Arms/Kid/dress_torso_malena_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_malena_01
					new Resource<Sprite>("dress_torso_female_11", "Clothes/Arms/Kid/dress_torso_female_11"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_11
					new Resource<Sprite>("dress_torso_female_05", "Clothes/Arms/Kid/dress_torso_female_05"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_05
					new Resource<Sprite>("dress_torso_brksedu_01", "Clothes/Arms/Kid/dress_torso_brksedu_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_brksedu_01
					new Resource<Sprite>("dress_torso_female_08", "Clothes/Arms/Kid/dress_torso_female_08"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_08
					new Resource<Sprite>("dress_torso_11", "Clothes/Arms/Kid/dress_torso_11"),// [Sprite] Clothes/Arms/Kid/dress_torso_11
					new Resource<Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Arms/Kid/dress_torso_ratoborrachudo_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_ratoborrachudo_01
					new Resource<Sprite>("dress_torso_09", "Clothes/Arms/Kid/dress_torso_09"),// [Sprite] Clothes/Arms/Kid/dress_torso_09
					new Resource<Sprite>("dress_torso_01", "Clothes/Arms/Kid/dress_torso_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_01
					new Resource<Sprite>("dress_torso_10", "Clothes/Arms/Kid/dress_torso_10"),// [Sprite] Clothes/Arms/Kid/dress_torso_10
					new Resource<Sprite>("dress_torso_female_06", "Clothes/Arms/Kid/dress_torso_female_06"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_06
					new Resource<Sprite>("dress_torso_02", "Clothes/Arms/Kid/dress_torso_02"),// [Sprite] Clothes/Arms/Kid/dress_torso_02
					new Resource<Sprite>("dress_torso_paula_01", "Clothes/Arms/Kid/dress_torso_paula_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_paula_01
					new Resource<Sprite>("dress_torso_female_07", "Clothes/Arms/Kid/dress_torso_female_07"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_07
					new Resource<Sprite>("dress_torso_damiani_01", "Clothes/Arms/Kid/dress_torso_damiani_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_damiani_01
					new Resource<Sprite>("dress_torso_07", "Clothes/Arms/Kid/dress_torso_07"),// [Sprite] Clothes/Arms/Kid/dress_torso_07
					new Resource<Sprite>("dress_torso_rubius_01", "Clothes/Arms/Kid/dress_torso_rubius_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_rubius_01
					new Resource<Sprite>("dress_torso_female_04", "Clothes/Arms/Kid/dress_torso_female_04"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_04
					new Resource<Sprite>("dress_torso_byviruzz_01", "Clothes/Arms/Kid/dress_torso_byviruzz_01"),// [Sprite] Clothes/Arms/Kid/dress_torso_byviruzz_01
					new Resource<Sprite>("dress_torso_06", "Clothes/Arms/Kid/dress_torso_06"),// [Sprite] Clothes/Arms/Kid/dress_torso_06
					new Resource<Sprite>("dress_torso_female_09", "Clothes/Arms/Kid/dress_torso_female_09"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_09
					new Resource<Sprite>("dress_torso_08", "Clothes/Arms/Kid/dress_torso_08"),// [Sprite] Clothes/Arms/Kid/dress_torso_08
					new Resource<Sprite>("dress_torso_female_10", "Clothes/Arms/Kid/dress_torso_female_10"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_10
					new Resource<Sprite>("dress_torso_05", "Clothes/Arms/Kid/dress_torso_05"),// [Sprite] Clothes/Arms/Kid/dress_torso_05
					new Resource<Sprite>("dress_torso_female_02", "Clothes/Arms/Kid/dress_torso_female_02"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_02
					new Resource<Sprite>("dress_torso_female_03", "Clothes/Arms/Kid/dress_torso_female_03"),// [Sprite] Clothes/Arms/Kid/dress_torso_female_03
					new Resource<Sprite>("dress_torso_03", "Clothes/Arms/Kid/dress_torso_03"),// [Sprite] Clothes/Arms/Kid/dress_torso_03
					new Resource<Sprite>("dress_torso_female_12", "Clothes/Arms/Kid/dress_torso_female_12")});// [Sprite] Clothes/Arms/Kid/dress_torso_female_12

				/// <summary>
				/// Index 0 here matches the first array entry. The same name is at index 18 in
				/// Strong and 5 in Slim.
				/// </summary>
				public static Resource<Sprite> dress_torso_female_01 { get { return (Resource<Sprite>) __ts_internal_resources[0]; } }
				public static Resource<Sprite> dress_torso_04 { get { return (Resource<Sprite>) __ts_internal_resources[1]; } }
				public static Resource<Sprite> dress_torso_fernanfloo_01 { get { return (Resource<Sprite>) __ts_internal_resources[2]; } }
				public static Resource<Sprite> dress_torso_12 { get { return (Resource<Sprite>) __ts_internal_resources[3]; } }
				public static Resource<Sprite> dress_torso_malena_01 { get { return (Resource<Sprite>) __ts_internal_resources[4]; } }
				public static Resource<Sprite> dress_torso_female_11 { get { return (Resource<Sprite>) __ts_internal_resources[5]; } }
				public static Resource<Sprite> dress_torso_female_05 { get { return (Resource<Sprite>) __ts_internal_resources[6]; } }
				public static Resource<Sprite> dress_torso_brksedu_01 { get { return (Resource<Sprite>) __ts_internal_resources[7]; } }
				public static Resource<Sprite> dress_torso_female_08 { get { return (Resource<Sprite>) __ts_internal_resources[8]; } }
				public static Resource<Sprite> dress_torso_11 { get { return (Resource<Sprite>) __ts_internal_resources[9]; } }
				public static Resource<Sprite> dress_torso_ratoborrachudo_01 { get { return (Resource<Sprite>) __ts_internal_resources[10]; } }
				public static Resource<Sprite> dress_torso_09 { get { return (Resource<Sprite>) __ts_internal_resources[11]; } }
				public static Resource<Sprite> dress_torso_01 { get { return (Resource<Sprite>) __ts_internal_resources[12]; } }
				public static Resource<Sprite> dress_torso_10 { get { return (Resource<Sprite>) __ts_internal_resources[13]; } }
				public static Resource<Sprite> dress_torso_female_06 { get { return (Resource<Sprite>) __ts_internal_resources[14]; } }
				public static Resource<Sprite> dress_torso_02 { get { return (Resource<Sprite>) __ts_internal_resources[15]; } }
				public static Resource<Sprite> dress_torso_paula_01 { get { return (Resource<Sprite>) __ts_internal_resources[16]; } }
				public static Resource<Sprite> dress_torso_female_07 { get { return (Resource<Sprite>) __ts_internal_resources[17]; } }
				public static Resource<Sprite> dress_torso_damiani_01 { get { return (Resource<Sprite>) __ts_internal_resources[18]; } }
				public static Resource<Sprite> dress_torso_07 { get { return (Resource<Sprite>) __ts_internal_resources[19]; } }
				public static Resource<Sprite> dress_torso_rubius_01 { get { return (Resource<Sprite>) __ts_internal_resources[20]; } }
				public static Resource<Sprite> dress_torso_female_04 { get { return (Resource<Sprite>) __ts_internal_resources[21]; } }
				public static Resource<Sprite> dress_torso_byviruzz_01 { get { return (Resource<Sprite>) __ts_internal_resources[22]; } }
				public static Resource<Sprite> dress_torso_06 { get { return (Resource<Sprite>) __ts_internal_resources[23]; } }
				public static Resource<Sprite> dress_torso_female_09 { get { return (Resource<Sprite>) __ts_internal_resources[24]; } }
				public static Resource<Sprite> dress_torso_08 { get { return (Resource<Sprite>) __ts_internal_resources[25]; } }
				public static Resource<Sprite> dress_torso_female_10 { get { return (Resource<Sprite>) __ts_internal_resources[26]; } }
				public static Resource<Sprite> dress_torso_05 { get { return (Resource<Sprite>) __ts_internal_resources[27]; } }
				public static Resource<Sprite> dress_torso_female_02 { get { return (Resource<Sprite>) __ts_internal_resources[28]; } }
				public static Resource<Sprite> dress_torso_female_03 { get { return (Resource<Sprite>) __ts_internal_resources[29]; } }
				public static Resource<Sprite> dress_torso_03 { get { return (Resource<Sprite>) __ts_internal_resources[30]; } }
				/// <summary>
				/// Index 31 is the last of the 32 entries. The getter count and the array length
				/// must move together.
				/// </summary>
				public static Resource<Sprite> dress_torso_female_12 { get { return (Resource<Sprite>) __ts_internal_resources[31]; } }
	
				/// <summary>
				/// This stays null until the first GetContentsRecursive call.
				/// </summary>
				private static IList<IResource> __ts_internal_recursiveLookupCache;
				/// <summary>
				/// Returns a list of all resources wrapped by this struct.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static IList<IResource> GetContents() {
					// This is the same read-only instance on every call. Writes through IList
					// throw NotSupportedException.
					return __ts_internal_resources;
				}
				/// <summary>
				/// Returns a list of all resources wrapped by this struct and sub-structs.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static IList<IResource> GetContentsRecursive() {
					// After the first call this returns the cached List object, so caller changes
					// to it persist across calls.
					if (__ts_internal_recursiveLookupCache != null)
						return __ts_internal_recursiveLookupCache;
					List<IResource> lookups = new List<IResource>();
					// Kid has no nested groups, so the recursive list equals the 32 direct entries
					// in array order.
					lookups.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lookups;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Returns a list of all resources of the requested type wrapped by this struct.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					// The type filter runs over the direct contents, which here are all Sprite
					// resources.
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Returns a list of all resources of the requested type wrapped by this struct and sub-structs.
				/// </summary>
				/// <returns>The filenames.</returns>
				public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					// This filters the shared cached recursive list.
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all assets wrapped by this struct.
				/// </summary>
				public static void UnloadAll() {
					// The assets are released, but the wrappers stay in the list and the getters
					// keep returning them.
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// Unloads all assets wrapped by this struct and sub-structs.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
        }

        /// <summary>
        /// Type safe wrapper for resource properties loadable by path "Clothes/Torso".
        /// </summary>
        public sealed partial class Torso
        {
	
            /// <summary>
            /// The private constructor blocks instantiation from outside; the class is used only
            /// through its static members.
            /// </summary>
            private Torso()
            {
            }

            /// <summary>
            /// This stays null until the first GetContentsRecursive call, and after that it holds
            /// the combined list for the whole Torso tree.
            /// </summary>
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a list of all resources wrapped by this struct.
            /// </summary>
            /// <returns>The filenames.</returns>
            public static IList<IResource> GetContents()
            {
                // This returns only the resources directly under Clothes/Torso, without the Woman,
                // Kid or Man groups.
                return __ts_internal_resources;
            }

            /// <summary>
            /// Returns a list of all resources wrapped by this struct and sub-structs.
            /// </summary>
            /// <returns>The filenames.</returns>
            public static IList<IResource> GetContentsRecursive()
            {

                // Once built, the combined list is never rebuilt. Each child's own recursive list
                // is also cached on its first use.
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;
                
                // The result order is fixed: Torso's own entries first, then Woman, then Kid, then
                // Man. Code that reads this list by position depends on that order.
                List<IResource> lookups = new List<IResource>();
                // The direct entries are copied, not linked, so the result is a new List separate
                // from each child's cached list.
                lookups.AddRange(GetContents());
                // Calling a child's GetContentsRecursive here triggers that child's static
                // initialization and its own caching. A child list that is empty adds nothing and
                // does not fail.
                lookups.AddRange(Clothes.Torso.Woman.GetContentsRecursive());
				lookups.AddRange(Clothes.Torso.Kid.GetContentsRecursive());
				lookups.AddRange(Clothes.Torso.Man.GetContentsRecursive());
                // The same List object is returned from now on, so a caller that modifies it
                // changes the result for every later caller.
                __ts_internal_recursiveLookupCache = lookups;
                return __ts_internal_recursiveLookupCache;
            }
        }
    }
}
