/*
 * Exposes fixed sets of Unity assets as static, typed properties grouped in nested classes:
 * body-part sprites under Body, bedroom prefabs under Deco_Bedroom and kitchen sprites under
 * Room_Kitchen. Each leaf class keeps one list of IResource entries, and every property casts the
 * entry at a hard-coded index of that list, so the index order and the list order must agree.
 * GetContents hands out that list, GetContentsRecursive copies it once into a cached list, and the
 * generic overloads and UnloadAll pass one of those lists to TypeSafeUtil. Each class keeps its
 * own static lists and shares none of them with the others.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
// ReSharper disable InconsistentNaming
public sealed partial class TSResources { // class TSResources
	public sealed partial class Body { // package Body
		public sealed partial class Woman { // package Woman
			public sealed partial class Adult { // package Adult
				/// <summary>
				/// Passes the direct contents to TypeSafeUtil.GetResourcesOfType with TResource as
				/// the type argument. The constraint limits TResource to UnityEngine.Object
				/// subclasses such as UnityEngine.Sprite.
				/// </summary>
				public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Works like the overload above, but on the recursive contents list instead of the
				/// direct one.
				/// </summary>
				public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Hands the direct contents to TypeSafeUtil.UnloadAll, so only this level's
				/// entries are passed, not those of Strong or Slim.
				/// </summary>
				public static void UnloadAll() {
					TypeSafeUtil.UnloadAll(GetContents());
				}
				void UnloadAllRecursive() {
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
				/// <summary>
				/// Adult's own list is an empty read-only collection. The sprites for this level
				/// are kept in the nested Strong and Slim classes, and each of those fills a
				/// separate list.
				/// </summary>
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { });
				/// <summary>
				/// Holds six sprite entries, one per body part. Every member is static, and the
				/// private constructor below prevents instances.
				/// </summary>
				public sealed class Strong { // Package Strong
					/// <summary>
					/// The only constructor is private, so code outside the class cannot create an
					/// instance and must reach the members through the class name.
					/// </summary>
					Strong(){}
					/// <summary>
					/// This field is assigned once by the static constructor. The runtime runs that
					/// constructor before any static member is first used, so the getters below
					/// never read an unset list.
					/// </summary>
					static IList<IResource> __ts_internal_resources;
					/// <summary>
					/// Index 0 must match the first entry built in the static constructor, which is
					/// the Strong hipsbody path. If that array is reordered without renumbering
					/// these getters, a property returns the wrong sprite. An index past the end
					/// throws ArgumentOutOfRangeException.
					/// </summary>
					public static Resource<UnityEngine.Sprite> hipsbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[0];} }
					public static Resource<UnityEngine.Sprite> footbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[1];} }
					public static Resource<UnityEngine.Sprite> armbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[2];} }
					public static Resource<UnityEngine.Sprite> torsobody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[3];} }
					public static Resource<UnityEngine.Sprite> legbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[4];} }
					public static Resource<UnityEngine.Sprite> handbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[5];} }
					/// <summary>
					/// Returns the same ReadOnlyCollection instance on every call. Add or Remove on
					/// it throws NotSupportedException, so callers cannot change the catalog
					/// through this list.
					/// </summary>
					public static IList<IResource> GetContents() {
						return __ts_internal_resources;
					}
					/// <summary>
					/// Stays null until the first GetContentsRecursive call. After that it holds
					/// the list built there for the life of the domain.
					/// </summary>
					static IList<IResource> __ts_internal_recursiveLookupCache;
					public static IList<IResource> GetContentsRecursive() {
						// A non-null cache means an earlier call has already built the list, so
						// that same instance is returned without rebuilding.
						if (__ts_internal_recursiveLookupCache != null) {
							return __ts_internal_recursiveLookupCache;
						}
						// Strong has no nested classes, so the recursive list is just a copy of
						// the six direct entries. For example, the first call builds a List of 6
						// entries, caches it and returns it, and every later call returns that
						// same List.
						var allResources = new List<IResource>();
						allResources.AddRange(GetContents());
						__ts_internal_recursiveLookupCache = allResources;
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
					/// <summary>
					/// Builds all six entries in one array and wraps it read-only. Each entry gets
					/// a name and a slash-separated path, and the array position of each entry is
					/// the index that its property reads.
					/// </summary>
					static Strong() {
						__ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { new Resource<UnityEngine.Sprite>("hipsbody", "Body/Woman/Adult/Strong/hipsbody"), new Resource<UnityEngine.Sprite>("footbody", "Body/Woman/Adult/Strong/footbody"), new Resource<UnityEngine.Sprite>("armbody", "Body/Woman/Adult/Strong/armbody"), new Resource<UnityEngine.Sprite>("torsobody", "Body/Woman/Adult/Strong/torsobody"), new Resource<UnityEngine.Sprite>("legbody", "Body/Woman/Adult/Strong/legbody"), new Resource<UnityEngine.Sprite>("handbody", "Body/Woman/Adult/Strong/handbody") });
					}
				}
				/// <summary>
				/// Uses the same layout and part names as Strong, but in a different order. Indices
				/// are not shared between the two classes: torsobody is index 0 here but index 3 in
				/// Strong.
				/// </summary>
				public sealed class Slim { // Package Slim
					Slim(){}
					static IList<IResource> __ts_internal_resources;
					/// <summary>
					/// Reads position 0, which the static constructor below fills with the Slim
					/// torsobody path.
					/// </summary>
					public static Resource<UnityEngine.Sprite> torsobody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[0];} }
					public static Resource<UnityEngine.Sprite> armbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[1];} }
					public static Resource<UnityEngine.Sprite> handbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[2];} }
					public static Resource<UnityEngine.Sprite> legbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[3];} }
					public static Resource<UnityEngine.Sprite> footbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[4];} }
					/// <summary>
					/// Position 5 is the last of Slim's six entries, the hipsbody path. The same
					/// property in Strong reads position 0.
					/// </summary>
					public static Resource<UnityEngine.Sprite> hipsbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[5];} }
					/// <summary>
					/// Returns the read-only list filled by the static constructor, and the same
					/// instance on every call.
					/// </summary>
					public static IList<IResource> GetContents() {
						return __ts_internal_resources;
					}
					static IList<IResource> __ts_internal_recursiveLookupCache;
					/// <summary>
					/// Copies the six direct entries into a new List on the first call only,
					/// because Slim has no nested classes, and returns that cached List on later
					/// calls.
					/// </summary>
					public static IList<IResource> GetContentsRecursive() {
						if (__ts_internal_recursiveLookupCache != null) {
							return __ts_internal_recursiveLookupCache;
						}
						var allResources = new List<IResource>();
						allResources.AddRange(GetContents());
						__ts_internal_recursiveLookupCache = allResources;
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
					/// <summary>
					/// The array order fixes every index used by the getters above, so any entry
					/// added or moved here needs a matching change to the getter indices.
					/// </summary>
					static Slim() {
						__ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { new Resource<UnityEngine.Sprite>("torsobody", "Body/Woman/Adult/Slim/torsobody"), new Resource<UnityEngine.Sprite>("armbody", "Body/Woman/Adult/Slim/armbody"), new Resource<UnityEngine.Sprite>("handbody", "Body/Woman/Adult/Slim/handbody"), new Resource<UnityEngine.Sprite>("legbody", "Body/Woman/Adult/Slim/legbody"), new Resource<UnityEngine.Sprite>("footbody", "Body/Woman/Adult/Slim/footbody"), new Resource<UnityEngine.Sprite>("hipsbody", "Body/Woman/Adult/Slim/hipsbody") });
					}
				}
			}
		}
		/// <summary>
		/// Baby sits directly under Body, not under Woman. Its ten entries take positions 0 to 9,
		/// and its paths start with Body/Baby without a further subfolder.
		/// </summary>
		public sealed class Baby { // package Baby
			Baby(){}
			/// <summary>
			/// This list is filled by the static constructor before first use, and the getters read
			/// from it.
			/// </summary>
			static IList<IResource> __ts_internal_resources;
			public static Resource<UnityEngine.Sprite> footbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[0];} }
			/// <summary>
			/// Reads position 1, which holds the banera2 entry. The separate banera property reads
			/// position 2, so the two are kept apart only by index.
			/// </summary>
			public static Resource<UnityEngine.Sprite> banera2 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[1];} }
			public static Resource<UnityEngine.Sprite> banera { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[2];} }
			public static Resource<UnityEngine.Sprite> lazo { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[3];} }
			public static Resource<UnityEngine.Sprite> armbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[4];} }
			public static Resource<UnityEngine.Sprite> trona { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[5];} }
			/// <summary>
			/// hand07 is at position 6, between trona and legbody. Its index depends only on where
			/// it sits in the constructor array, not on its name.
			/// </summary>
			public static Resource<UnityEngine.Sprite> hand07 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[6];} }
			public static Resource<UnityEngine.Sprite> legbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[7];} }
			public static Resource<UnityEngine.Sprite> torsobody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[8];} }
			/// <summary>
			/// Position 9 is the last valid index. Adding an entry to the array without a new
			/// getter leaves that entry reachable only through GetContents.
			/// </summary>
			public static Resource<UnityEngine.Sprite> handbody { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[9];} }
			public static IList<IResource> GetContents() {
				return __ts_internal_resources;
			}
			static IList<IResource> __ts_internal_recursiveLookupCache;
			/// <summary>
			/// Caches a copy of the ten direct entries on the first call. Later calls return the
			/// same List instance.
			/// </summary>
			public static IList<IResource> GetContentsRecursive() {
				if (__ts_internal_recursiveLookupCache != null) {
					return __ts_internal_recursiveLookupCache;
				}
				var allResources = new List<IResource>();
				allResources.AddRange(GetContents());
				__ts_internal_recursiveLookupCache = allResources;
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
			/// <summary>
			/// Fills ten Sprite entries in one array. The cast in each getter depends on every
			/// entry here being a Resource&lt;UnityEngine.Sprite&gt;.
			/// </summary>
			static Baby() {
				__ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { new Resource<UnityEngine.Sprite>("footbody", "Body/Baby/footbody"), new Resource<UnityEngine.Sprite>("banera2", "Body/Baby/banera2"), new Resource<UnityEngine.Sprite>("banera", "Body/Baby/banera"), new Resource<UnityEngine.Sprite>("lazo", "Body/Baby/lazo"), new Resource<UnityEngine.Sprite>("armbody", "Body/Baby/armbody"), new Resource<UnityEngine.Sprite>("trona", "Body/Baby/trona"), new Resource<UnityEngine.Sprite>("hand07", "Body/Baby/hand07"), new Resource<UnityEngine.Sprite>("legbody", "Body/Baby/legbody"), new Resource<UnityEngine.Sprite>("torsobody", "Body/Baby/torsobody"), new Resource<UnityEngine.Sprite>("handbody", "Body/Baby/handbody") });
			}
		}
	}
	/// <summary>
	/// Holds the bedroom prefabs as PrefabResource entries rather than typed sprite resources. It
	/// follows the same static-list pattern as the body classes.
	/// </summary>
	public sealed class Deco_Bedroom { // Package Deco_Bedroom
		Deco_Bedroom(){}
		/// <summary>
		/// The static constructor sets this to a 36-entry read-only list, so valid indices run from
		/// 0 to 35.
		/// </summary>
		static IList<IResource> __ts_internal_resources;
		/// <summary>
		/// Casts position 0 to PrefabResource. If a different IResource type sat at that position,
		/// the cast would throw InvalidCastException.
		/// </summary>
		public static PrefabResource Prop_bedroom_toy_05 { get { return (PrefabResource) __ts_internal_resources[0];} }
		public static PrefabResource Prop_bedroom_toy_01 { get { return (PrefabResource) __ts_internal_resources[1];} }
		public static PrefabResource Prop_bedroom_furniture_01 { get { return (PrefabResource) __ts_internal_resources[2];} }
		public static PrefabResource Prop_bedroom_alarm_04 { get { return (PrefabResource) __ts_internal_resources[3];} }
		public static PrefabResource Prop_bedroom_floor_01 { get { return (PrefabResource) __ts_internal_resources[4];} }
		public static PrefabResource Prop_bedroom_bed_04 { get { return (PrefabResource) __ts_internal_resources[5];} }
		public static PrefabResource Prop_bedroom_wall_06 { get { return (PrefabResource) __ts_internal_resources[6];} }
		public static PrefabResource Prop_bedroom_wall_08 { get { return (PrefabResource) __ts_internal_resources[7];} }
		public static PrefabResource Prop_bedroom_toy_07 { get { return (PrefabResource) __ts_internal_resources[8];} }
		public static PrefabResource Prop_bedroom_alarm_03 { get { return (PrefabResource) __ts_internal_resources[9];} }
		public static PrefabResource Prop_bedroom_alarm_08 { get { return (PrefabResource) __ts_internal_resources[10];} }
		public static PrefabResource Prop_bedroom_alarm_01 { get { return (PrefabResource) __ts_internal_resources[11];} }
		public static PrefabResource Prop_bedroom_bed_07 { get { return (PrefabResource) __ts_internal_resources[12];} }
		public static PrefabResource Prop_bedroom_alarm_06 { get { return (PrefabResource) __ts_internal_resources[13];} }
		public static PrefabResource Prop_bedroom_wall_01 { get { return (PrefabResource) __ts_internal_resources[14];} }
		public static PrefabResource Prop_bedroom_wall_04 { get { return (PrefabResource) __ts_internal_resources[15];} }
		public static PrefabResource Prop_bedroom_wall_02 { get { return (PrefabResource) __ts_internal_resources[16];} }
		public static PrefabResource Prop_bedroom_bed_06 { get { return (PrefabResource) __ts_internal_resources[17];} }
		public static PrefabResource Prop_bedroom_bed_08 { get { return (PrefabResource) __ts_internal_resources[18];} }
		public static PrefabResource Prop_bedroom_toy_02 { get { return (PrefabResource) __ts_internal_resources[19];} }
		public static PrefabResource Prop_bedroom_alarm_02 { get { return (PrefabResource) __ts_internal_resources[20];} }
		public static PrefabResource Prop_bedroom_toy_03 { get { return (PrefabResource) __ts_internal_resources[21];} }
		public static PrefabResource Prop_bedroom_wall_07 { get { return (PrefabResource) __ts_internal_resources[22];} }
		public static PrefabResource Prop_bedroom_bed_02 { get { return (PrefabResource) __ts_internal_resources[23];} }
		public static PrefabResource Prop_bedroom_toy_06 { get { return (PrefabResource) __ts_internal_resources[24];} }
		public static PrefabResource Prop_bedroom_toy_08 { get { return (PrefabResource) __ts_internal_resources[25];} }
		public static PrefabResource Prop_bedroom_bed_03 { get { return (PrefabResource) __ts_internal_resources[26];} }
		public static PrefabResource Prop_bedroom_alarm_07 { get { return (PrefabResource) __ts_internal_resources[27];} }
		public static PrefabResource Prop_bedroom_toy_04 { get { return (PrefabResource) __ts_internal_resources[28];} }
		public static PrefabResource Prop_bedroom_bed_05 { get { return (PrefabResource) __ts_internal_resources[29];} }
		public static PrefabResource Prop_bedroom_wall_03 { get { return (PrefabResource) __ts_internal_resources[30];} }
		public static PrefabResource Prop_bedroom_bed_01 { get { return (PrefabResource) __ts_internal_resources[31];} }
		/// <summary>
		/// Prop_sleep_bedroom_wall_01 is at position 32 even though its name breaks the
		/// Prop_bedroom pattern. Only its place in the constructor array decides the index.
		/// </summary>
		public static PrefabResource Prop_sleep_bedroom_wall_01 { get { return (PrefabResource) __ts_internal_resources[32];} }
		public static PrefabResource Prop_bedroom_wall_09 { get { return (PrefabResource) __ts_internal_resources[33];} }
		public static PrefabResource Prop_bedroom_wall_05 { get { return (PrefabResource) __ts_internal_resources[34];} }
		/// <summary>
		/// Position 35 is the last entry. Prop_bedroom_alarm_05 is read from here, far from the
		/// other alarm entries, because the list order does not follow the names.
		/// </summary>
		public static PrefabResource Prop_bedroom_alarm_05 { get { return (PrefabResource) __ts_internal_resources[35];} }
		/// <summary>
		/// Returns the shared read-only list of all 36 prefab entries.
		/// </summary>
		public static IList<IResource> GetContents() {
			return __ts_internal_resources;
		}
		static IList<IResource> __ts_internal_recursiveLookupCache;
		/// <summary>
		/// Builds the cached copy once. After the first call, GetContentsRecursive returns that
		/// List of 36 entries without copying again.
		/// </summary>
		public static IList<IResource> GetContentsRecursive() {
			if (__ts_internal_recursiveLookupCache != null) {
				return __ts_internal_recursiveLookupCache;
			}
			var allResources = new List<IResource>();
			allResources.AddRange(GetContents());
			__ts_internal_recursiveLookupCache = allResources;
			return __ts_internal_recursiveLookupCache;
		}
		/// <summary>
		/// Filters the direct contents through TypeSafeUtil.GetResourcesOfType with the requested
		/// type, using the same path as the Body classes.
		/// </summary>
		public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}
		public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
			return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}
		/// <summary>
		/// Passes the 36 direct entries to TypeSafeUtil.UnloadAll.
		/// </summary>
		public static void UnloadAll() {
			TypeSafeUtil.UnloadAll(GetContents());
		}
		void UnloadAllRecursive() {
			TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
		static Deco_Bedroom() {
			// Creates each PrefabResource with a name and a Deco_Bedroom path. The order of
			// entries in this array fixes the indices 0 to 35 that the getters above rely on.
			__ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] { new PrefabResource("Prop_bedroom_toy_05", "Deco_Bedroom/Prop_bedroom_toy_05"), new PrefabResource("Prop_bedroom_toy_01", "Deco_Bedroom/Prop_bedroom_toy_01"), new PrefabResource("Prop_bedroom_furniture_01", "Deco_Bedroom/Prop_bedroom_furniture_01"), new PrefabResource("Prop_bedroom_alarm_04", "Deco_Bedroom/Prop_bedroom_alarm_04"), new PrefabResource("Prop_bedroom_floor_01", "Deco_Bedroom/Prop_bedroom_floor_01"), new PrefabResource("Prop_bedroom_bed_04", "Deco_Bedroom/Prop_bedroom_bed_04"), new PrefabResource("Prop_bedroom_wall_06", "Deco_Bedroom/Prop_bedroom_wall_06"), new PrefabResource("Prop_bedroom_wall_08", "Deco_Bedroom/Prop_bedroom_wall_08"), new PrefabResource("Prop_bedroom_toy_07", "Deco_Bedroom/Prop_bedroom_toy_07"), new PrefabResource("Prop_bedroom_alarm_03", "Deco_Bedroom/Prop_bedroom_alarm_03"), new PrefabResource("Prop_bedroom_alarm_08", "Deco_Bedroom/Prop_bedroom_alarm_08"), new PrefabResource("Prop_bedroom_alarm_01", "Deco_Bedroom/Prop_bedroom_alarm_01"), new PrefabResource("Prop_bedroom_bed_07", "Deco_Bedroom/Prop_bedroom_bed_07"), new PrefabResource("Prop_bedroom_alarm_06", "Deco_Bedroom/Prop_bedroom_alarm_06"), new PrefabResource("Prop_bedroom_wall_01", "Deco_Bedroom/Prop_bedroom_wall_01"), new PrefabResource("Prop_bedroom_wall_04", "Deco_Bedroom/Prop_bedroom_wall_04"), new PrefabResource("Prop_bedroom_wall_02", "Deco_Bedroom/Prop_bedroom_wall_02"), new PrefabResource("Prop_bedroom_bed_06", "Deco_Bedroom/Prop_bedroom_bed_06"), new PrefabResource("Prop_bedroom_bed_08", "Deco_Bedroom/Prop_bedroom_bed_08"), new PrefabResource("Prop_bedroom_toy_02", "Deco_Bedroom/Prop_bedroom_toy_02"), new PrefabResource("Prop_bedroom_alarm_02", "Deco_Bedroom/Prop_bedroom_alarm_02"), new PrefabResource("Prop_bedroom_toy_03", "Deco_Bedroom/Prop_bedroom_toy_03"), new PrefabResource("Prop_bedroom_wall_07", "Deco_Bedroom/Prop_bedroom_wall_07"), new PrefabResource("Prop_bedroom_bed_02", "Deco_Bedroom/Prop_bedroom_bed_02"), new PrefabResource("Prop_bedroom_toy_06", "Deco_Bedroom/Prop_bedroom_toy_06"), new PrefabResource("Prop_bedroom_toy_08", "Deco_Bedroom/Prop_bedroom_toy_08"), new PrefabResource("Prop_bedroom_bed_03", "Deco_Bedroom/Prop_bedroom_bed_03"), new PrefabResource("Prop_bedroom_alarm_07", "Deco_Bedroom/Prop_bedroom_alarm_07"), new PrefabResource("Prop_bedroom_toy_04", "Deco_Bedroom/Prop_bedroom_toy_04"), new PrefabResource("Prop_bedroom_bed_05", "Deco_Bedroom/Prop_bedroom_bed_05"), new PrefabResource("Prop_bedroom_wall_03", "Deco_Bedroom/Prop_bedroom_wall_03"), new PrefabResource("Prop_bedroom_bed_01", "Deco_Bedroom/Prop_bedroom_bed_01"), new PrefabResource("Prop_sleep_bedroom_wall_01", "Deco_Bedroom/Prop_sleep_bedroom_wall_01"), new PrefabResource("Prop_bedroom_wall_09", "Deco_Bedroom/Prop_bedroom_wall_09"), new PrefabResource("Prop_bedroom_wall_05", "Deco_Bedroom/Prop_bedroom_wall_05"), new PrefabResource("Prop_bedroom_alarm_05", "Deco_Bedroom/Prop_bedroom_alarm_05") });
		}
	}
	public sealed partial class Room_Kitchen { // Package Room_Kitchen
		/// <summary>
		/// The private constructor keeps Room_Kitchen static-only, like the other catalog classes.
		/// </summary>
		Room_Kitchen(){}
		/// <summary>
		/// This list is shared by the getters below, which read indices 0 to 18 from it.
		/// </summary>
		static IList<IResource> __ts_internal_resources;
		/// <summary>
		/// Casts position 0 to Resource&lt;UnityEngine.Sprite&gt;. Like the other getters here, it
		/// needs the list to hold a sprite entry at that position.
		/// </summary>
		public static Resource<UnityEngine.Sprite> kitchen_beertap_05 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[0];} }
		public static Resource<UnityEngine.Sprite> kitchen_microwave_01 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[1];} }
		public static Resource<UnityEngine.Sprite> kitchen_furniture1_01 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[2];} }
		public static Resource<UnityEngine.Sprite> kitchen_beertap_08 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[3];} }
		public static Resource<UnityEngine.Sprite> kitchen_furniture5_04 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[4];} }
		public static Resource<UnityEngine.Sprite> kitchen_furniture3_04 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[5];} }
		public static Resource<UnityEngine.Sprite> kitchen_furniture4_02 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[6];} }
		public static Resource<UnityEngine.Sprite> kitchen_furniture3_03 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[7];} }
		/// <summary>
		/// The _prev wall sprites, such as this one at position 8, sit in the same list and use the
		/// same cast as the other kitchen sprites.
		/// </summary>
		public static Resource<UnityEngine.Sprite> kitchen_wall_07_prev { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[8];} }
		public static Resource<UnityEngine.Sprite> kitchen_floor_01 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[9];} }
		public static Resource<UnityEngine.Sprite> kitchen_furniture6_04 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[10];} }
		public static Resource<UnityEngine.Sprite> kitchen_microwave_05 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[11];} }
		public static Resource<UnityEngine.Sprite> kitchen_beertap_02 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[12];} }
		public static Resource<UnityEngine.Sprite> kitchen_wall_02_prev { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[13];} }
		public static Resource<UnityEngine.Sprite> kitchen_table_06 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[14];} }
		public static Resource<UnityEngine.Sprite> kitchen_furniture1_03 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[15];} }
		public static Resource<UnityEngine.Sprite> kitchen_wall_09_prev { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[16];} }
		public static Resource<UnityEngine.Sprite> kitchen_furniture4_01 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[17];} }
		/// <summary>
		/// Position 18 is the highest index read in this class, so the list needs at least 19
		/// entries for every getter here to work.
		/// </summary>
		public static Resource<UnityEngine.Sprite> kitchen_table_01 { get { return (Resource<UnityEngine.Sprite>) __ts_internal_resources[18];} }
	}
}
