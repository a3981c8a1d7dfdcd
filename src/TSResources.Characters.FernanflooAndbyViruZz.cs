public sealed partial class TSResources {
	public sealed partial class Characters {
		public sealed partial class Character_Fernanfloo {
			public sealed partial class Adult {
				/// <summary>
				/// Assigns __ts_internal_resources once. The runtime runs a static constructor a
				/// single time, before the first static member of Adult is used, so the list is in
				/// place before any lookup reads it. Entries keep their array order: position 0 is
				/// mouth and position 4 is ear, so anything that reads this list by index depends
				/// on that order.
				/// </summary>
				static Adult() {
					// Wrapping the array in a ReadOnlyCollection means callers who hold the IList
					// cannot add, remove or replace entries; such calls throw
					// NotSupportedException. Each Resource pairs a short name with a
					// slash-separated path that begins with the character and stage folder, here
					// Characters/Character_Fernanfloo/Adult.
					__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
						new TypeSafe.IResource[] {
							new TypeSafe.Resource<UnityEngine.Sprite>("mouth", "Characters/Character_Fernanfloo/Adult/mouth"),
							new TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_Fernanfloo/Adult/head"),
							new TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_Fernanfloo/Adult/nose"),
							new TypeSafe.Resource<UnityEngine.Sprite>("eyes", "Characters/Character_Fernanfloo/Adult/eyes"),
							new TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_Fernanfloo/Adult/ear"),
						}
					);
				}
			}
			/// <summary>
			/// Static-only holder for three sprite resources. Its lists are built by static field
			/// initializers when the class is first used, and every member reads from them.
			/// </summary>
			public sealed class Young
			{
				/// <summary>
				/// This folder's own resources, in declaration order. The ear, head and nose
				/// properties read positions 0, 1 and 2. Inserting or reordering entries here
				/// shifts what those properties return unless their indexes are changed to match.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
					new TypeSafe.IResource[] {
						new TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_Fernanfloo/Young/ear"),
						new TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_Fernanfloo/Young/head"),
						new TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_Fernanfloo/Young/nose"),
					}
				);
				/// <summary>
				/// Null until GetContentsRecursive first runs; from then on it holds the list that
				/// call built, and that list is reused.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
				/// <summary>
				/// Returns the shared read-only list itself, not a copy, so every caller sees the
				/// same three entries in the same order.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
				/// <summary>
				/// Builds, once, the list of this folder's resources plus those of its subfolders.
				/// Young has no subfolders, so the result holds the same three entries as
				/// GetContents (ear, head, nose), but in a separate List.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
					// After the first call the cache is non-null and is returned directly. Later
					// calls get the same List instance, so a change a caller makes to it shows up
					// in every later call.
					if (__ts_internal_recursiveLookupCache != null) {
						return __ts_internal_recursiveLookupCache;
					}
					var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
					// Copies the references from the read-only list into the new List: here 3
					// entries, ear, head and nose.
					__ts_internalTempResources.AddRange(GetContents());
					// Storing the list before returning sends every later call down the
					// early-return path above.
					__ts_internal_recursiveLookupCache = __ts_internalTempResources;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Typed view of this folder only. The selection by TResource happens in
				/// TypeSafeUtil.GetResourcesOfType; the where clause limits TResource to
				/// UnityEngine.Object types such as Sprite.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Same typed selection, but over the recursive list, so the first call also builds
				/// the recursive cache.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all instances of every resource in this folder.
				/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
				/// You could place this method call in Unity's OnDestroy method.
				/// </summary>
				public static void UnloadAll() {
					// Passes only this folder's own list to TypeSafeUtil.UnloadAll; entries
					// reachable only through GetContentsRecursive are not included.
					TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// With a private constructor, no instance can be created outside the class, so it
				/// is used only through its static members.
				/// </summary>
				private Young() {}
				/// <summary>
				/// Goes through GetContentsRecursive rather than GetContents, so it covers
				/// subfolder entries too and builds the recursive cache if no earlier call has done
				/// so.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
				/// <summary>
				/// Each property casts the entry at a fixed index back to Resource&lt;Sprite&gt;.
				/// The cast holds because every entry in the array is built as
				/// Resource&lt;Sprite&gt;. ear is index 0, with the path
				/// Characters/Character_Fernanfloo/Young/ear.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> ear { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				/// <summary>
				/// head is index 1 of the three entries.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> head { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				/// <summary>
				/// nose is index 2, the last entry. An index past the end would make the
				/// ReadOnlyCollection throw ArgumentOutOfRangeException.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> nose { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
			}
			/// <summary>
			/// Static-only holder for five portrait sprites of the same character. It has the same
			/// lookup, cache and unload members as Young.
			/// </summary>
			public sealed class Portraits
			{
				/// <summary>
				/// The order Baby, Young, Adult, Kid, Egg fixes indexes 0 to 4 for the properties
				/// below. The order is neither alphabetical nor by life stage, so pick a portrait
				/// through its property rather than by position.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
					new TypeSafe.IResource[] {
						new TypeSafe.Resource<UnityEngine.Sprite>("Baby", "Characters/Character_Fernanfloo/Portraits/Baby"),
						new TypeSafe.Resource<UnityEngine.Sprite>("Young", "Characters/Character_Fernanfloo/Portraits/Young"),
						new TypeSafe.Resource<UnityEngine.Sprite>("Adult", "Characters/Character_Fernanfloo/Portraits/Adult"),
						new TypeSafe.Resource<UnityEngine.Sprite>("Kid", "Characters/Character_Fernanfloo/Portraits/Kid"),
						new TypeSafe.Resource<UnityEngine.Sprite>("Egg", "Characters/Character_Fernanfloo/Portraits/Egg"),
					}
				);
				/// <summary>
				/// Stays null until the first GetContentsRecursive call fills it.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
				/// <summary>
				/// The same five-entry read-only list on every call.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
				/// <summary>
				/// No subfolders, so the recursive list is a five-entry copy of GetContents, built
				/// once and cached.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
					// Early return on every call after the first.
					if (__ts_internal_recursiveLookupCache != null) {
						return __ts_internal_recursiveLookupCache;
					}
					var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
					// Copies the five portrait references in array order.
					__ts_internalTempResources.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = __ts_internalTempResources;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Hands the own list to TypeSafeUtil for selection by TResource.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Typed selection over the cached recursive list.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all instances of every resource in this folder.
				/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
				/// You could place this method call in Unity's OnDestroy method.
				/// </summary>
				public static void UnloadAll() {
					// Unloads through this folder's own five entries only.
					TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// Blocks construction from outside; the class is static-only in use.
				/// </summary>
				private Portraits() {}
				/// <summary>
				/// Recursive counterpart, which here covers the same five entries as UnloadAll.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
				/// <summary>
				/// Baby reads index 0. Inside Portraits, the simple names Young and Adult refer to
				/// the properties below, not to the sibling classes of the same names; reach those
				/// classes by qualifying them with Character_Fernanfloo.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> Baby { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				/// <summary>
				/// Young reads index 1, path Characters/Character_Fernanfloo/Portraits/Young.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> Young { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				/// <summary>
				/// Adult reads index 2.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> Adult { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
				/// <summary>
				/// Kid reads index 3.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> Kid { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3]; } }
				/// <summary>
				/// Egg reads index 4, the last entry.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> Egg { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4]; } }
			}
		}
		/// <summary>
		/// Folder class with no sprites of its own and five nested folder classes. Its recursive
		/// lookup joins their entries into one list.
		/// </summary>
		public sealed class Character_byViruZz {
			/// <summary>
			/// The array is empty, so GetContents returns zero entries and this class's own sprites
			/// contribute nothing to the recursive list.
			/// </summary>
			private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
				new TypeSafe.IResource[] {
				}
			);
			/// <summary>
			/// Null until the first recursive build, then the combined list.
			/// </summary>
			private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
			/// <summary>
			/// Returns the empty read-only list.
			/// </summary>
			public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
			/// <summary>
			/// Builds, once, this class's own entries followed by each subfolder's recursive list
			/// in a fixed order: Young, Portraits, Baby, Adult, Kid. Worked count: 0 + 3 + 5 + 5 +
			/// 5 + 3 = 21 entries, with Young's nose first and Kid's ear last.
			/// </summary>
			public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
				// Returns the cached 21-entry list without asking the subfolders again.
				if (__ts_internal_recursiveLookupCache != null) {
					return __ts_internal_recursiveLookupCache;
				}
				var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
				// Adds nothing, because the own list is empty.
				__ts_internalTempResources.AddRange(GetContents());
				// Young, Portraits, Baby, Adult and Kid here resolve to the classes nested in
				// Character_byViruZz, not to Fernanfloo's classes of the same names. Each call
				// also fills that child's own cache.
				__ts_internalTempResources.AddRange(Young.GetContentsRecursive());
				__ts_internalTempResources.AddRange(Portraits.GetContentsRecursive());
				// Baby follows Portraits, so Baby's head sits at index 8 of the combined list (3
				// from Young plus 5 from Portraits before it).
				__ts_internalTempResources.AddRange(Baby.GetContentsRecursive());
				__ts_internalTempResources.AddRange(Adult.GetContentsRecursive());
				__ts_internalTempResources.AddRange(Kid.GetContentsRecursive());
				// The parent list holds the child entries' references as they were at build time,
				// in a List of its own. Later changes to a child's cached List do not appear here.
				__ts_internal_recursiveLookupCache = __ts_internalTempResources;
				return __ts_internal_recursiveLookupCache;
			}
			/// <summary>
			/// Typed selection over the empty own list.
			/// </summary>
			public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
				return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
			}
			/// <summary>
			/// Typed selection across all 21 recursive entries; the first call builds the cache.
			/// </summary>
			public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
				return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
			}
			/// <summary>
			/// Unloads all instances of every resource in this folder.
			/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
			/// You could place this method call in Unity's OnDestroy method.
			/// </summary>
			public static void UnloadAll() {
				// Passes only the empty own list, so subfolder sprites are not included. Each
				// nested class's UnloadAll covers that folder.
				TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
			}
			/// <summary>
			/// Private constructor; use the static members.
			/// </summary>
			private Character_byViruZz() {}
			/// <summary>
			/// Covers all subfolder entries through the combined recursive list, building it first
			/// if needed.
			/// </summary>
			private void UnloadAllRecursive() {
				TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
			}
			/// <summary>
			/// Three sprites in the order nose, head, ear, the reverse of Fernanfloo's Young (ear,
			/// head, nose). Same-named properties therefore use different indexes in the two
			/// classes.
			/// </summary>
			public sealed class Young
			{
				/// <summary>
				/// Order here sets the indexes: nose 0, head 1, ear 2.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
					new TypeSafe.IResource[] {
						new TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_byViruZz/Young/nose"),
						new TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_byViruZz/Young/head"),
						new TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_byViruZz/Young/ear"),
					}
				);
				/// <summary>
				/// Null until GetContentsRecursive runs.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
				/// <summary>
				/// Shared read-only list of three entries.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
				/// <summary>
				/// Leaf folder: the cached result is a three-entry copy of GetContents.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
					if (__ts_internal_recursiveLookupCache != null) {
						return __ts_internal_recursiveLookupCache;
					}
					var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
					// Copies nose, head, ear in that order.
					__ts_internalTempResources.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = __ts_internalTempResources;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Selection by TResource is done in TypeSafeUtil.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Same selection over the cached recursive list.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all instances of every resource in this folder.
				/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
				/// You could place this method call in Unity's OnDestroy method.
				/// </summary>
				public static void UnloadAll() {
					// Unloads through this folder's three own entries.
					TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// No outside construction.
				/// </summary>
				private Young() {}
				/// <summary>
				/// Same entries as UnloadAll, since there are no subfolders.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
				/// <summary>
				/// nose is index 0 here, unlike Fernanfloo's Young, where nose is index 2.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> nose { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> head { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				/// <summary>
				/// ear is index 2, the last entry.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> ear { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
			}
			/// <summary>
			/// Five portrait sprites, mostly with lower-case names. The property names copy these
			/// strings exactly, so this class exposes adult and kid where Fernanfloo's Portraits
			/// exposes Adult and Kid.
			/// </summary>
			public sealed class Portraits
			{
				/// <summary>
				/// Array order adult, Egg, kid, young, baby gives indexes 0 to 4.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
					new TypeSafe.IResource[] {
						new TypeSafe.Resource<UnityEngine.Sprite>("adult", "Characters/Character_byViruZz/Portraits/adult"),
						new TypeSafe.Resource<UnityEngine.Sprite>("Egg", "Characters/Character_byViruZz/Portraits/Egg"),
						new TypeSafe.Resource<UnityEngine.Sprite>("kid", "Characters/Character_byViruZz/Portraits/kid"),
						new TypeSafe.Resource<UnityEngine.Sprite>("young", "Characters/Character_byViruZz/Portraits/young"),
						new TypeSafe.Resource<UnityEngine.Sprite>("baby", "Characters/Character_byViruZz/Portraits/baby"),
					}
				);
				/// <summary>
				/// Filled on the first recursive call.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
				/// <summary>
				/// Leaf folder: the cached list is a five-entry copy.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
					if (__ts_internal_recursiveLookupCache != null) {
						return __ts_internal_recursiveLookupCache;
					}
					var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
					// Copies the five portrait references in array order.
					__ts_internalTempResources.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = __ts_internalTempResources;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Typed selection over the own list.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Typed selection over the cached recursive list.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all instances of every resource in this folder.
				/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
				/// You could place this method call in Unity's OnDestroy method.
				/// </summary>
				public static void UnloadAll() {
					// Unloads through the five own entries.
					TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// Static-only use.
				/// </summary>
				private Portraits() {}
				/// <summary>
				/// Same five entries as UnloadAll.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
				/// <summary>
				/// adult reads index 0, path Characters/Character_byViruZz/Portraits/adult.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> adult { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				/// <summary>
				/// Egg keeps its capital E, matching its entry's name string.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> Egg { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> kid { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> young { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3]; } }
				/// <summary>
				/// baby reads index 4, the last entry.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> baby { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4]; } }
			}
			/// <summary>
			/// Five face-part sprites for the Baby stage. Baby supplies indexes 8 to 12 of the
			/// parent's combined recursive list.
			/// </summary>
			public sealed class Baby
			{
				/// <summary>
				/// Order head, ear, eyes, nose, mouth sets indexes 0 to 4; the same part names sit
				/// at other indexes in the Adult class.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
					new TypeSafe.IResource[] {
						new TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_byViruZz/Baby/head"),
						new TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_byViruZz/Baby/ear"),
						new TypeSafe.Resource<UnityEngine.Sprite>("eyes", "Characters/Character_byViruZz/Baby/eyes"),
						new TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_byViruZz/Baby/nose"),
						new TypeSafe.Resource<UnityEngine.Sprite>("mouth", "Characters/Character_byViruZz/Baby/mouth"),
					}
				);
				/// <summary>
				/// Null until the first recursive call.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
				/// <summary>
				/// Leaf folder: cached five-entry copy of GetContents.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
					if (__ts_internal_recursiveLookupCache != null) {
						return __ts_internal_recursiveLookupCache;
					}
					var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
					// Copies the five entries in array order.
					__ts_internalTempResources.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = __ts_internalTempResources;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Typed selection through TypeSafeUtil.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Typed selection over the cached list.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all instances of every resource in this folder.
				/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
				/// You could place this method call in Unity's OnDestroy method.
				/// </summary>
				public static void UnloadAll() {
					// Own five entries only.
					TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// No instances from outside.
				/// </summary>
				private Baby() {}
				/// <summary>
				/// Same five entries as UnloadAll.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
				/// <summary>
				/// head is index 0.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> head { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> ear { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				/// <summary>
				/// eyes is index 2 here, but index 1 in Adult.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> eyes { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> nose { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3]; } }
				/// <summary>
				/// mouth is index 4, the last entry.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> mouth { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4]; } }
			}
			/// <summary>
			/// Five face-part sprites for the Adult stage. Adult supplies indexes 13 to 17 of the
			/// parent's combined list.
			/// </summary>
			public sealed class Adult
			{
				/// <summary>
				/// Order head, eyes, nose, mouth, ear sets indexes 0 to 4.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
					new TypeSafe.IResource[] {
						new TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_byViruZz/Adult/head"),
						new TypeSafe.Resource<UnityEngine.Sprite>("eyes", "Characters/Character_byViruZz/Adult/eyes"),
						new TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_byViruZz/Adult/nose"),
						new TypeSafe.Resource<UnityEngine.Sprite>("mouth", "Characters/Character_byViruZz/Adult/mouth"),
						new TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_byViruZz/Adult/ear"),
					}
				);
				/// <summary>
				/// Null until first recursive use.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
				/// <summary>
				/// Leaf folder: cached copy of the five own entries.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
					if (__ts_internal_recursiveLookupCache != null) {
						return __ts_internal_recursiveLookupCache;
					}
					var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
					// Copies in array order.
					__ts_internalTempResources.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = __ts_internalTempResources;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Selection by TResource in TypeSafeUtil.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Typed selection over the cached list.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all instances of every resource in this folder.
				/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
				/// You could place this method call in Unity's OnDestroy method.
				/// </summary>
				public static void UnloadAll() {
					// Own five entries only.
					TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// Static-only class.
				/// </summary>
				private Adult() {}
				/// <summary>
				/// Same entries as UnloadAll.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
				/// <summary>
				/// head is index 0.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> head { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> eyes { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				/// <summary>
				/// nose is index 2.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> nose { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> mouth { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3]; } }
				/// <summary>
				/// ear is index 4, the last entry.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> ear { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4]; } }
			}
			/// <summary>
			/// Three sprites for the Kid stage, the last block (indexes 18 to 20) of the parent's
			/// combined list.
			/// </summary>
			public sealed class Kid
			{
				/// <summary>
				/// Order nose, head, ear sets indexes 0 to 2.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
					new TypeSafe.IResource[] {
						new TypeSafe.Resource<UnityEngine.Sprite>("nose", "Characters/Character_byViruZz/Kid/nose"),
						new TypeSafe.Resource<UnityEngine.Sprite>("head", "Characters/Character_byViruZz/Kid/head"),
						new TypeSafe.Resource<UnityEngine.Sprite>("ear", "Characters/Character_byViruZz/Kid/ear"),
					}
				);
				/// <summary>
				/// Null until first recursive use.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
				/// <summary>
				/// Leaf folder: cached three-entry copy.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
					if (__ts_internal_recursiveLookupCache != null) {
						return __ts_internal_recursiveLookupCache;
					}
					var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
					// Copies nose, head, ear.
					__ts_internalTempResources.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = __ts_internalTempResources;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Typed selection through TypeSafeUtil.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Typed selection over the cached list.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/// <summary>
				/// Unloads all instances of every resource in this folder.
				/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
				/// You could place this method call in Unity's OnDestroy method.
				/// </summary>
				public static void UnloadAll() {
					// Own three entries only.
					TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}
				/// <summary>
				/// No outside construction.
				/// </summary>
				private Kid() {}
				/// <summary>
				/// Same three entries as UnloadAll.
				/// </summary>
				private void UnloadAllRecursive() {
					TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
				/// <summary>
				/// nose is index 0.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> nose { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> head { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				/// <summary>
				/// ear is index 2, the last entry.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> ear { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
			}
		}
		public sealed partial class Character_Malena {
			/// <summary>
			/// Empty own list, so this class's recursive result consists only of subfolder entries.
			/// </summary>
			private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
				new TypeSafe.IResource[] {
				}
			);
			/// <summary>
			/// Null until the first recursive build.
			/// </summary>
			private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
			/// <summary>
			/// Returns the empty read-only list.
			/// </summary>
			public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
			/// <summary>
			/// Joins own entries and then the subfolders in the order Portraits, Baby, Kid, Young,
			/// Adult. This differs from Character_byViruZz's order (Young, Portraits, Baby, Adult,
			/// Kid), so equal positions in the two combined lists hold different stages.
			/// </summary>
			public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
				if (__ts_internal_recursiveLookupCache != null) {
					return __ts_internal_recursiveLookupCache;
				}
				var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
				__ts_internalTempResources.AddRange(GetContents());
				// Portraits resolves to the nested class below. Its GetContentsRecursive also
				// fills that class's own cache.
				__ts_internalTempResources.AddRange(Portraits.GetContentsRecursive());
				__ts_internalTempResources.AddRange(Baby.GetContentsRecursive());
				__ts_internalTempResources.AddRange(Kid.GetContentsRecursive());
				__ts_internalTempResources.AddRange(Young.GetContentsRecursive());
				__ts_internalTempResources.AddRange(Adult.GetContentsRecursive());
				// Cached, so the subfolders are queried only on the first call.
				__ts_internal_recursiveLookupCache = __ts_internalTempResources;
				return __ts_internal_recursiveLookupCache;
			}
			/// <summary>
			/// Typed selection over the empty own list.
			/// </summary>
			public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
				return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
			}
			/// <summary>
			/// Typed selection over the combined list; the first call triggers the build.
			/// </summary>
			public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
				return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
			}
			/// <summary>
			/// Unloads all instances of every resource in this folder.
			/// Useful when, for example, you're switching between scenes and you need to dump all assets to free up memory.
			/// You could place this method call in Unity's OnDestroy method.
			/// </summary>
			public static void UnloadAll() {
				// Passes only the empty own list; subfolder sprites are not included.
				TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
			}
			/// <summary>
			/// Private constructor; use the static members.
			/// </summary>
			private Character_Malena() {}
			/// <summary>
			/// Reaches every subfolder entry through the combined list.
			/// </summary>
			private void UnloadAllRecursive() {
				TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
			}
			public sealed partial class Portraits
			{
				/// <summary>
				/// Declared without an initializer, so it stays null until assigned. The properties
				/// below read indexes 0 to 4, so the assigned list must hold Kid, Baby, Egg, Adult,
				/// Young in that order for each property to return its matching sprite.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources;
				/// <summary>
				/// Null until the first recursive call.
				/// </summary>
				private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache = null;
				/// <summary>
				/// Returns the field's current value as is.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() { return __ts_internal_resources; }
				/// <summary>
				/// Leaf folder: caches a copy of whatever GetContents returns at the first call.
				/// </summary>
				public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
					if (__ts_internal_recursiveLookupCache != null) {
						return __ts_internal_recursiveLookupCache;
					}
					var __ts_internalTempResources = new System.Collections.Generic.List<TypeSafe.IResource>();
					// Copies the entries of the list held at that moment; a later reassignment of
					// __ts_internal_resources does not reach the cached copy.
					__ts_internalTempResources.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = __ts_internalTempResources;
					return __ts_internal_recursiveLookupCache;
				}
				/// <summary>
				/// Typed selection through TypeSafeUtil over the own list.
				/// </summary>
				public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
					return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/// <summary>
				/// Private constructor; static-only use.
				/// </summary>
				private Portraits() {}
				/// <summary>
				/// Kid reads index 0; each property casts its entry back to Resource&lt;Sprite&gt;.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> Kid { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> Baby { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> Egg { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
				public static TypeSafe.Resource<UnityEngine.Sprite> Adult { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3]; } }
				/// <summary>
				/// Young reads index 4, the last of the five positions the properties use.
				/// </summary>
				public static TypeSafe.Resource<UnityEngine.Sprite> Young { get { return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4]; } }
			}
		}
	}
}
