/*
 * Exposes a fixed, read-only table of 33 kitchen decoration prefab resources as named static
 * properties and as whole lists. Each entry pairs a short name with a path under
 * Room_Common/Kitchen/Deco/Prefabs. Every property reads one slot of the shared
 * __ts_internal_resources list by a hard-coded index and casts it to PrefabResource, so the array
 * order and the property indices must stay in step. GetContents hands out that shared list itself,
 * while GetContentsRecursive copies it once into a cached list and returns that cache on later
 * calls. The typed query and unload methods pass one of these two lists on to TypeSafeUtil.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using TypeSafe;

public sealed partial class TSResources {
	public sealed partial class Deco_Kitchen {
		/// <summary>
		/// The private constructor means no instance can be created from outside, so the class is
		/// used only through its static members.
		/// </summary>
		private Deco_Kitchen(){}
        /// <summary>
        /// Built by the static field initializer before any static member of the class is first
        /// used, so the properties below never see a null list. ReadOnlyCollection wraps the array,
        /// so Add, Remove or index assignment through this list throws NotSupportedException and
        /// the slot order cannot change at run time. The position of each entry is its identity for
        /// the properties: inserting or removing a line shifts every later index, and the
        /// properties would then return the wrong prefab.
        /// </summary>
        private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource> (new IResource[] {
			new PrefabResource ("Prop_kitchen_beertap_04", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_beertap_04"),
			new PrefabResource ("Prop_kitchen_wall_07", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_07"),
			new PrefabResource ("Prop_kitchen_microwave_01", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_microwave_01"),
			new PrefabResource ("Prop_kitchen_beertap_06", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_beertap_06"),
			new PrefabResource ("Prop_kitchen_wall_02", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_02"),
			new PrefabResource ("Prop_kitchen_table_02", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_table_02"),
			new PrefabResource ("Prop_kitchen_table_07", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_table_07"),
			new PrefabResource ("Prop_kitchen_beertap_07", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_beertap_07"),
			new PrefabResource ("Prop_kitchen_microwave_08", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_microwave_08"),
			new PrefabResource ("Prop_kitchen_beertap_08", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_beertap_08"),
			new PrefabResource ("Prop_kitchen_wall_06", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_06"),
			new PrefabResource ("Prop_kitchen_table_06", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_table_06"),
			new PrefabResource ("Prop_kitchen_table_01", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_table_01"),
			new PrefabResource ("Prop_kitchen_table_03", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_table_03"),
			new PrefabResource ("Prop_kitchen_floor_01", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_floor_01"),
			new PrefabResource ("Prop_kitchen_beertap_01", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_beertap_01"),
			new PrefabResource ("Prop_kitchen_wall_09", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_09"),
			new PrefabResource ("Prop_kitchen_table_04", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_table_04"),
			new PrefabResource ("Prop_kitchen_wall_03", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_03"),
			new PrefabResource ("Prop_kitchen_wall_04", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_04"),
			new PrefabResource ("Prop_kitchen_microwave_05", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_microwave_05"),
			new PrefabResource ("Prop_kitchen_microwave_06", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_microwave_06"),
			new PrefabResource ("Prop_kitchen_wall_05", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_05"),
			new PrefabResource ("Prop_kitchen_beertap_02", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_beertap_02"),
			new PrefabResource ("Prop_kitchen_beertap_03", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_beertap_03"),
			new PrefabResource ("Prop_kitchen_microwave_03", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_microwave_03"),
			new PrefabResource ("Prop_kitchen_table_05", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_table_05"),
			new PrefabResource ("Prop_kitchen_wall_01", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_01"),
			new PrefabResource ("Prop_kitchen_wall_08", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_wall_08"),
			new PrefabResource ("Prop_kitchen_microwave_07", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_microwave_07"),
			new PrefabResource ("Prop_kitchen_microwave_04", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_microwave_04"),
			new PrefabResource ("Prop_kitchen_microwave_02", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_microwave_02"),
			new PrefabResource ("Prop_kitchen_beertap_05", "Room_Common/Kitchen/Deco/Prefabs/Prop_kitchen_beertap_05")
        });
        /// <summary>
        /// Stays null until the first GetContentsRecursive call fills it; after that it holds the
        /// same list instance for the life of the type.
        /// </summary>
        private static IList<IResource> __ts_internal_recursiveLookupCache;

		/// <summary>
		/// Returns slot 0, the first array entry; the cast succeeds only while that slot holds a
		/// PrefabResource, which every entry in this array does.
		/// </summary>
		public static PrefabResource Prop_kitchen_beertap_04 {
			get { return (PrefabResource) __ts_internal_resources [0]; }
		}

		public static PrefabResource Prop_kitchen_wall_07 {
			get { return (PrefabResource) __ts_internal_resources [1]; }
		}

		public static PrefabResource Prop_kitchen_microwave_01 {
			get { return (PrefabResource) __ts_internal_resources [2]; }
		}

		public static PrefabResource Prop_kitchen_beertap_06 {
			get { return (PrefabResource) __ts_internal_resources [3]; }
		}

		public static PrefabResource Prop_kitchen_wall_02 {
			get { return (PrefabResource) __ts_internal_resources [4]; }
		}

		public static PrefabResource Prop_kitchen_table_02 {
			get { return (PrefabResource) __ts_internal_resources [5]; }
		}

		public static PrefabResource Prop_kitchen_table_07 {
			get { return (PrefabResource) __ts_internal_resources [6]; }
		}

		public static PrefabResource Prop_kitchen_beertap_07 {
			get { return (PrefabResource) __ts_internal_resources [7]; }
		}

		public static PrefabResource Prop_kitchen_microwave_08 {
			get { return (PrefabResource) __ts_internal_resources [8]; }
		}

		public static PrefabResource Prop_kitchen_beertap_08 {
			get { return (PrefabResource) __ts_internal_resources [9]; }
		}

		public static PrefabResource Prop_kitchen_wall_06 {
			get { return (PrefabResource) __ts_internal_resources [10]; }
		}

		public static PrefabResource Prop_kitchen_table_06 {
			get { return (PrefabResource) __ts_internal_resources [11]; }
		}

		public static PrefabResource Prop_kitchen_table_01 {
			get { return (PrefabResource) __ts_internal_resources [12]; }
		}

		public static PrefabResource Prop_kitchen_table_03 {
			get { return (PrefabResource) __ts_internal_resources [13]; }
		}

		/// <summary>
		/// Index 14 is traced by counting down the array from 0 (beertap_04, wall_07, …, table_03
		/// at 13), landing on Prop_kitchen_floor_01, the entry whose name matches this property.
		/// </summary>
		public static PrefabResource Prop_kitchen_floor_01 {
			get { return (PrefabResource) __ts_internal_resources [14]; }
		}

		public static PrefabResource Prop_kitchen_beertap_01 {
			get { return (PrefabResource) __ts_internal_resources [15]; }
		}

		public static PrefabResource Prop_kitchen_wall_09 {
			get { return (PrefabResource) __ts_internal_resources [16]; }
		}

		public static PrefabResource Prop_kitchen_table_04 {
			get { return (PrefabResource) __ts_internal_resources [17]; }
		}

		public static PrefabResource Prop_kitchen_wall_03 {
			get { return (PrefabResource) __ts_internal_resources [18]; }
		}

		public static PrefabResource Prop_kitchen_wall_04 {
			get { return (PrefabResource) __ts_internal_resources [19]; }
		}

		public static PrefabResource Prop_kitchen_microwave_05 {
			get { return (PrefabResource) __ts_internal_resources [20]; }
		}

		public static PrefabResource Prop_kitchen_microwave_06 {
			get { return (PrefabResource) __ts_internal_resources [21]; }
		}

		public static PrefabResource Prop_kitchen_wall_05 {
			get { return (PrefabResource) __ts_internal_resources [22]; }
		}

		public static PrefabResource Prop_kitchen_beertap_02 {
			get { return (PrefabResource) __ts_internal_resources [23]; }
		}

		public static PrefabResource Prop_kitchen_beertap_03 {
			get { return (PrefabResource) __ts_internal_resources [24]; }
		}

		public static PrefabResource Prop_kitchen_microwave_03 {
			get { return (PrefabResource) __ts_internal_resources [25]; }
		}

		public static PrefabResource Prop_kitchen_table_05 {
			get { return (PrefabResource) __ts_internal_resources [26]; }
		}

		public static PrefabResource Prop_kitchen_wall_01 {
			get { return (PrefabResource) __ts_internal_resources [27]; }
		}

		public static PrefabResource Prop_kitchen_wall_08 {
			get { return (PrefabResource) __ts_internal_resources [28]; }
		}

		public static PrefabResource Prop_kitchen_microwave_07 {
			get { return (PrefabResource) __ts_internal_resources [29]; }
		}

		public static PrefabResource Prop_kitchen_microwave_04 {
			get { return (PrefabResource) __ts_internal_resources [30]; }
		}

		public static PrefabResource Prop_kitchen_microwave_02 {
			get { return (PrefabResource) __ts_internal_resources [31]; }
		}

		/// <summary>
		/// Index 32 is the last of the 33 entries, so any property index above 32 would throw
		/// ArgumentOutOfRangeException on access.
		/// </summary>
		public static PrefabResource Prop_kitchen_beertap_05 {
			get { return (PrefabResource) __ts_internal_resources [32]; }
		}

		/// <summary>
		/// Returns the shared read-only list itself, not a copy, so every caller gets the same
		/// instance and its 33 entries in declaration order.
		/// </summary>
		public static IList<IResource> GetContents () {
			return __ts_internal_resources;
		}

		/// <summary>
		/// Builds the recursive list lazily and memoises it; with only this class's own entries
		/// added, the result holds the same 33 resources in the same order as GetContents.
		/// </summary>
		public static IList<IResource> GetContentsRecursive () {
			// After the first call the cached list is returned immediately, so the copy below is
			// made at most once per cache lifetime.
			if (__ts_internal_recursiveLookupCache != null)
				return __ts_internal_recursiveLookupCache;

			// A fresh List is used rather than the read-only collection so that entries can be
			// appended to it.
			List<IResource> enumeration = new List<IResource> ();

			// Copies the 33 entries of the direct list into the new list, preserving their order.
			enumeration.AddRange (GetContents ());

			// Storing the list before returning is what makes later calls hit the early return
			// above.
			__ts_internal_recursiveLookupCache = enumeration;
			return __ts_internal_recursiveLookupCache;
		}

		/// <summary>
		/// Passes the direct list to TypeSafeUtil.GetResourcesOfType and returns its result, typed
		/// as a list of Resource&lt;TResource&gt;, where TResource must derive from
		/// UnityEngine.Object.
		/// </summary>
		public static List<Resource<TResource>> GetContents<TResource> () where TResource : UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource> (GetContents ());
		}

		/// <summary>
		/// Same as the generic GetContents, but fed from the cached recursive list, so its first
		/// call also fills that cache.
		/// </summary>
		public static List<Resource<TResource>> GetContentsRecursive<TResource> () where TResource : UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource> (GetContentsRecursive ());
		}

		/// <summary>
		/// Passes the direct list of 33 entries to TypeSafeUtil.UnloadAll.
		/// </summary>
		public static void UnloadAll () {
			TypeSafeUtil.UnloadAll (GetContents ());
		}

		void UnloadAllRecursive () {
			TypeSafeUtil.UnloadAll (GetContentsRecursive ());
		}
    };
};
