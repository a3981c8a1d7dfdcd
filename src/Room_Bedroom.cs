/*
 * Holds the bedroom sprite table: 64 Resource<Sprite> entries, each with a short name and a path
 * of the form Room_Bedroom/<name>, filled into __ts_internal_resources by the static constructor.
 * The named static properties return single entries by fixed index, each cast to Resource<Sprite>,
 * so the order of the array lines and the numbers in the getters have to agree. GetContents
 * returns the shared read-only list and GetContentsRecursive returns a List copy of it that is
 * built on first call and cached in __ts_internal_recursiveLookupCache. The typed queries and both
 * unload methods forward one of these two lists to TypeSafeUtil.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using TypeSafe;

public sealed partial class TSResources {
	public sealed partial class Room_Bedroom {
		/// <summary>
		/// The static constructor runs once, before the first access to any static member of
		/// Room_Bedroom, so every property and list method below sees the filled table.
		/// </summary>
		static Room_Bedroom () {
			// Slot order is significant: the getters address entries purely by position, so
			// adding, removing or reordering a line here changes which sprite each later property
			// returns. The ReadOnlyCollection wrapper makes any attempt to modify the list through
			// this reference throw NotSupportedException.
			__ts_internal_resources = new ReadOnlyCollection<IResource> (new IResource[] {
				new Resource<Sprite> ("bedroom_alarm_02_night", "Room_Bedroom/bedroom_alarm_02_night"),
				new Resource<Sprite> ("window_night", "Room_Bedroom/window_night"),
				new Resource<Sprite> ("bedroom_wall_06", "Room_Bedroom/bedroom_wall_06"),
				new Resource<Sprite> ("bedroom_toy_08_night", "Room_Bedroom/bedroom_toy_08_night"),
				new Resource<Sprite> ("bedroom_toy_02", "Room_Bedroom/bedroom_toy_02"),
				new Resource<Sprite> ("bedroom_wall_01", "Room_Bedroom/bedroom_wall_01"),
				new Resource<Sprite> ("bedroom_wall_08_prev", "Room_Bedroom/bedroom_wall_08_prev"),
				new Resource<Sprite> ("bedroom_wall_09", "Room_Bedroom/bedroom_wall_09"),
				new Resource<Sprite> ("bedroom_alarm_01", "Room_Bedroom/bedroom_alarm_01"),
				new Resource<Sprite> ("bedroom_toy_04_night", "Room_Bedroom/bedroom_toy_04_night"),
				new Resource<Sprite> ("bedroom_alarm_06", "Room_Bedroom/bedroom_alarm_06"),
				new Resource<Sprite> ("bedroom_toy_07", "Room_Bedroom/bedroom_toy_07"),
				new Resource<Sprite> ("bedroom_bed_05", "Room_Bedroom/bedroom_bed_05"),
				new Resource<Sprite> ("bedroom_alarm_05", "Room_Bedroom/bedroom_alarm_05"),
				new Resource<Sprite> ("bedroom_wall_05", "Room_Bedroom/bedroom_wall_05"),
				new Resource<Sprite> ("bedroom_alarm_03", "Room_Bedroom/bedroom_alarm_03"),
				new Resource<Sprite> ("bedroom_furniture_01", "Room_Bedroom/bedroom_furniture_01"),
				new Resource<Sprite> ("bedroom_floor_01_prev", "Room_Bedroom/bedroom_floor_01_prev"),
				new Resource<Sprite> ("bedroom_toy_08", "Room_Bedroom/bedroom_toy_08"),
				new Resource<Sprite> ("bedroom_bed_01", "Room_Bedroom/bedroom_bed_01"),
				new Resource<Sprite> ("bedroom_wall_07_prev", "Room_Bedroom/bedroom_wall_07_prev"),
				new Resource<Sprite> ("bedroom_toy_03", "Room_Bedroom/bedroom_toy_03"),
				new Resource<Sprite> ("bedroom_wall_09_prev", "Room_Bedroom/bedroom_wall_09_prev"),
				new Resource<Sprite> ("bedroom_wall_08", "Room_Bedroom/bedroom_wall_08"),
				new Resource<Sprite> ("bedroom_toy_03_night", "Room_Bedroom/bedroom_toy_03_night"),
				new Resource<Sprite> ("bedroom_alarm_03_night", "Room_Bedroom/bedroom_alarm_03_night"),
				new Resource<Sprite> ("bedroom_bed_02", "Room_Bedroom/bedroom_bed_02"),
				new Resource<Sprite> ("bedroom_toy_07_night", "Room_Bedroom/bedroom_toy_07_night"),
				new Resource<Sprite> ("bedroom_wall_02", "Room_Bedroom/bedroom_wall_02"),
				new Resource<Sprite> ("bedroom_floor_02_prev", "Room_Bedroom/bedroom_floor_02_prev"),
				new Resource<Sprite> ("bedroom_bed_07", "Room_Bedroom/bedroom_bed_07"),
				new Resource<Sprite> ("bedroom_toy_06_night", "Room_Bedroom/bedroom_toy_06_night"),
				new Resource<Sprite> ("bedroom_alarm_04_night", "Room_Bedroom/bedroom_alarm_04_night"),
				new Resource<Sprite> ("bedroom_alarm_04", "Room_Bedroom/bedroom_alarm_04"),
				new Resource<Sprite> ("bedroom_wall_03", "Room_Bedroom/bedroom_wall_03"),
				new Resource<Sprite> ("bedroom_wall_04", "Room_Bedroom/bedroom_wall_04"),
				new Resource<Sprite> ("bedroom_toy_01", "Room_Bedroom/bedroom_toy_01"),
				new Resource<Sprite> ("bedroom_wall_05_prev", "Room_Bedroom/bedroom_wall_05_prev"),
				new Resource<Sprite> ("bedroom_bed_03", "Room_Bedroom/bedroom_bed_03"),
				new Resource<Sprite> ("bedroom_toy_05_night", "Room_Bedroom/bedroom_toy_05_night"),
				new Resource<Sprite> ("bedroom_alarm_08", "Room_Bedroom/bedroom_alarm_08"),
				new Resource<Sprite> ("bedroom_alarm_08_night", "Room_Bedroom/bedroom_alarm_08_night"),
				new Resource<Sprite> ("bedroom_toy_04", "Room_Bedroom/bedroom_toy_04"),
				new Resource<Sprite> ("bedroom_floor_01", "Room_Bedroom/bedroom_floor_01"),
				new Resource<Sprite> ("bedroom_wall_06_prev", "Room_Bedroom/bedroom_wall_06_prev"),
				new Resource<Sprite> ("bedroom_alarm_05_night", "Room_Bedroom/bedroom_alarm_05_night"),
				new Resource<Sprite> ("bedroom_toy_06", "Room_Bedroom/bedroom_toy_06"),
				new Resource<Sprite> ("bedroom_alarm_06_night", "Room_Bedroom/bedroom_alarm_06_night"),
				new Resource<Sprite> ("bedroom_wall_01_prev", "Room_Bedroom/bedroom_wall_01_prev"),
				new Resource<Sprite> ("bedroom_bed_04", "Room_Bedroom/bedroom_bed_04"),
				new Resource<Sprite> ("bedroom_toy_02_night", "Room_Bedroom/bedroom_toy_02_night"),
				new Resource<Sprite> ("bedroom_bed_08", "Room_Bedroom/bedroom_bed_08"),
				new Resource<Sprite> ("bedroom_floor_02", "Room_Bedroom/bedroom_floor_02"),
				new Resource<Sprite> ("bedroom_wall_04_prev", "Room_Bedroom/bedroom_wall_04_prev"),
				new Resource<Sprite> ("bedroom_wall_02_prev", "Room_Bedroom/bedroom_wall_02_prev"),
				new Resource<Sprite> ("bedroom_wall_07", "Room_Bedroom/bedroom_wall_07"),
				new Resource<Sprite> ("bedroom_alarm_07_night", "Room_Bedroom/bedroom_alarm_07_night"),
				new Resource<Sprite> ("bedroom_alarm_02", "Room_Bedroom/bedroom_alarm_02"),
				new Resource<Sprite> ("bedroom_wall_03_prev", "Room_Bedroom/bedroom_wall_03_prev"),
				new Resource<Sprite> ("bedroom_alarm_01_night", "Room_Bedroom/bedroom_alarm_01_night"),
				new Resource<Sprite> ("bedroom_bed_06", "Room_Bedroom/bedroom_bed_06"),
				new Resource<Sprite> ("bedroom_alarm_07", "Room_Bedroom/bedroom_alarm_07"),
				new Resource<Sprite> ("bedroom_toy_01_night", "Room_Bedroom/bedroom_toy_01_night"),
				new Resource<Sprite> ("bedroom_toy_05", "Room_Bedroom/bedroom_toy_05")
			});
		}

		/// <summary>
		/// Traced by counting from 0: bedroom_alarm_02_night is 0, window_night 1, bedroom_wall_06
		/// 2, … bedroom_toy_08 18, so index 19 is bedroom_bed_01, matching this property's name.
		/// </summary>
		public static Resource<Sprite> bedroom_bed_01 {
			// The explicit cast is needed because the list is typed as IResource; it succeeds only
			// while slot 19 holds a Resource<Sprite>, which every entry in this array is.
			get { return (Resource<Sprite>) __ts_internal_resources [19]; }
		}

		/// <summary>
		/// Each getter below follows the same pattern, one index higher than the previous,
		/// mirroring the array order line by line.
		/// </summary>
		public static Resource<Sprite> bedroom_wall_07_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [20]; }
		}

		public static Resource<Sprite> bedroom_toy_03 {
			get { return (Resource<Sprite>) __ts_internal_resources [21]; }
		}

		public static Resource<Sprite> bedroom_wall_09_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [22]; }
		}

		public static Resource<Sprite> bedroom_wall_08 {
			get { return (Resource<Sprite>) __ts_internal_resources [23]; }
		}

		public static Resource<Sprite> bedroom_toy_03_night {
			get { return (Resource<Sprite>) __ts_internal_resources [24]; }
		}

		public static Resource<Sprite> bedroom_alarm_03_night {
			get { return (Resource<Sprite>) __ts_internal_resources [25]; }
		}

		public static Resource<Sprite> bedroom_bed_02 {
			get { return (Resource<Sprite>) __ts_internal_resources [26]; }
		}

		public static Resource<Sprite> bedroom_toy_07_night {
			get { return (Resource<Sprite>) __ts_internal_resources [27]; }
		}

		public static Resource<Sprite> bedroom_wall_02 {
			get { return (Resource<Sprite>) __ts_internal_resources [28]; }
		}

		public static Resource<Sprite> bedroom_floor_02_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [29]; }
		}

		public static Resource<Sprite> bedroom_bed_07 {
			get { return (Resource<Sprite>) __ts_internal_resources [30]; }
		}

		public static Resource<Sprite> bedroom_toy_06_night {
			get { return (Resource<Sprite>) __ts_internal_resources [31]; }
		}

		public static Resource<Sprite> bedroom_alarm_04_night {
			get { return (Resource<Sprite>) __ts_internal_resources [32]; }
		}

		public static Resource<Sprite> bedroom_alarm_04 {
			get { return (Resource<Sprite>) __ts_internal_resources [33]; }
		}

		public static Resource<Sprite> bedroom_wall_03 {
			get { return (Resource<Sprite>) __ts_internal_resources [34]; }
		}

		public static Resource<Sprite> bedroom_wall_04 {
			get { return (Resource<Sprite>) __ts_internal_resources [35]; }
		}

		public static Resource<Sprite> bedroom_toy_01 {
			get { return (Resource<Sprite>) __ts_internal_resources [36]; }
		}

		public static Resource<Sprite> bedroom_wall_05_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [37]; }
		}

		public static Resource<Sprite> bedroom_bed_03 {
			get { return (Resource<Sprite>) __ts_internal_resources [38]; }
		}

		public static Resource<Sprite> bedroom_toy_05_night {
			get { return (Resource<Sprite>) __ts_internal_resources [39]; }
		}

		public static Resource<Sprite> bedroom_alarm_08 {
			get { return (Resource<Sprite>) __ts_internal_resources [40]; }
		}

		public static Resource<Sprite> bedroom_alarm_08_night {
			get { return (Resource<Sprite>) __ts_internal_resources [41]; }
		}

		public static Resource<Sprite> bedroom_toy_04 {
			get { return (Resource<Sprite>) __ts_internal_resources [42]; }
		}

		/// <summary>
		/// Index 43 is the un-suffixed bedroom_floor_01; its _prev counterpart sits at index 17, so
		/// related names are not neighbours and must each be looked up by their own index.
		/// </summary>
		public static Resource<Sprite> bedroom_floor_01 {
			get { return (Resource<Sprite>) __ts_internal_resources [43]; }
		}

		public static Resource<Sprite> bedroom_wall_06_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [44]; }
		}

		public static Resource<Sprite> bedroom_alarm_05_night {
			get { return (Resource<Sprite>) __ts_internal_resources [45]; }
		}

		public static Resource<Sprite> bedroom_toy_06 {
			get { return (Resource<Sprite>) __ts_internal_resources [46]; }
		}

		public static Resource<Sprite> bedroom_alarm_06_night {
			get { return (Resource<Sprite>) __ts_internal_resources [47]; }
		}

		public static Resource<Sprite> bedroom_wall_01_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [48]; }
		}

		public static Resource<Sprite> bedroom_bed_04 {
			get { return (Resource<Sprite>) __ts_internal_resources [49]; }
		}

		public static Resource<Sprite> bedroom_toy_02_night {
			get { return (Resource<Sprite>) __ts_internal_resources [50]; }
		}

		/// <summary>
		/// bedroom_bed_08 at 51 and bedroom_bed_07 at 30 show that the numeric suffixes in the
		/// names do not follow array order; only the array position decides the index.
		/// </summary>
		public static Resource<Sprite> bedroom_bed_08 {
			get { return (Resource<Sprite>) __ts_internal_resources [51]; }
		}

		public static Resource<Sprite> bedroom_floor_02 {
			get { return (Resource<Sprite>) __ts_internal_resources [52]; }
		}

		public static Resource<Sprite> bedroom_wall_04_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [53]; }
		}

		public static Resource<Sprite> bedroom_wall_02_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [54]; }
		}

		public static Resource<Sprite> bedroom_wall_07 {
			get { return (Resource<Sprite>) __ts_internal_resources [55]; }
		}

		public static Resource<Sprite> bedroom_alarm_07_night {
			get { return (Resource<Sprite>) __ts_internal_resources [56]; }
		}

		public static Resource<Sprite> bedroom_alarm_02 {
			get { return (Resource<Sprite>) __ts_internal_resources [57]; }
		}

		public static Resource<Sprite> bedroom_wall_03_prev {
			get { return (Resource<Sprite>) __ts_internal_resources [58]; }
		}

		public static Resource<Sprite> bedroom_alarm_01_night {
			get { return (Resource<Sprite>) __ts_internal_resources [59]; }
		}

		public static Resource<Sprite> bedroom_bed_06 {
			get { return (Resource<Sprite>) __ts_internal_resources [60]; }
		}

		public static Resource<Sprite> bedroom_alarm_07 {
			get { return (Resource<Sprite>) __ts_internal_resources [61]; }
		}

		public static Resource<Sprite> bedroom_toy_01_night {
			get { return (Resource<Sprite>) __ts_internal_resources [62]; }
		}

		/// <summary>
		/// Index 63 is the last of the 64 entries; a getter pointing past 63 would throw
		/// ArgumentOutOfRangeException when read.
		/// </summary>
		public static Resource<Sprite> bedroom_toy_05 {
			get { return (Resource<Sprite>) __ts_internal_resources [63]; }
		}

		/// <summary>
		/// Returns the same read-only list instance on every call, holding all 64 entries in array
		/// order.
		/// </summary>
		public static IList<IResource> GetContents () {
			return __ts_internal_resources;
		}

		/// <summary>
		/// Lazily builds the recursive list once; because only this class's own entries are added,
		/// it contains the same 64 resources as GetContents, in the same order.
		/// </summary>
		public static IList<IResource> GetContentsRecursive () {
			// On every call after the first, the stored list is returned directly and no further
			// copying happens.
			if (__ts_internal_recursiveLookupCache != null)
				return __ts_internal_recursiveLookupCache;

			// A growable List is needed here because the read-only collection cannot be appended
			// to.
			List<IResource> enumeration = new List<IResource> ();

			// Copies all 64 entries from the direct list, keeping their order.
			enumeration.AddRange (GetContents ());

			// Saving the list into the cache is what lets the null check above short-circuit on
			// later calls.
			__ts_internal_recursiveLookupCache = enumeration;
			return __ts_internal_recursiveLookupCache;
		}

		/// <summary>
		/// Forwards the direct list to TypeSafeUtil.GetResourcesOfType; TResource is constrained to
		/// UnityEngine.Object, and the result is typed as a list of Resource&lt;TResource&gt;.
		/// </summary>
		public static List<Resource<TResource>> GetContents<TResource> () where TResource : UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource> (GetContents ());
		}

		/// <summary>
		/// Forwards the recursive list instead; calling this first also builds and caches that
		/// list.
		/// </summary>
		public static List<Resource<TResource>> GetContentsRecursive<TResource> () where TResource : UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource> (GetContentsRecursive ());
		}

		/// <summary>
		/// Forwards the 64-entry direct list to TypeSafeUtil.UnloadAll.
		/// </summary>
		public static void UnloadAll () {
			TypeSafeUtil.UnloadAll (GetContents ());
		}

		/// <summary>
		/// Forwards the cached recursive list to TypeSafeUtil.UnloadAll, creating the cache first
		/// if it does not yet exist.
		/// </summary>
		public static void UnloadAllRecursive () {
			TypeSafeUtil.UnloadAll (GetContentsRecursive ());
		}
    };
};
