public sealed partial class TSResources
{
	public sealed partial class Clothes
	{
		public sealed partial class Torso
		{
			public sealed partial class Woman
			{
				public sealed partial class Adult
				{
					public sealed partial class Slim
					{
						/// <summary>
						/// Unloads only this class's own entries by handing the list from
						/// GetContents to TypeSafeUtil.UnloadAll. It does not reach into nested
						/// classes, so anything below this level is left loaded.
						/// </summary>
						public static void UnloadAll()
						{
							global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
						}

						/// <summary>
						/// Covers this class's entries plus those of any nested classes, because it
						/// passes GetContentsRecursive instead of GetContents. It is an instance
						/// method, unlike the static UnloadAll.
						/// </summary>
						private void UnloadAllRecursive()
						{
							global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
						}

						/// <summary>
						/// The static constructor runs once, before any static member of Slim is
						/// first used. Any property or lookup that reads the list therefore finds
						/// it already filled.
						/// </summary>
						static Slim()
						{
       						// Builds this class's fixed list of 20 sprite entries, each pairing a
       						// short name with a load path under Clothes/Torso/Woman/Adult/Slim.
       						// Wrapping the array in a ReadOnlyCollection means callers holding the
       						// list from GetContents cannot add, remove or reorder entries. Any
       						// property in this class that reads the list by index depends on this
       						// array order.
       						__ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new TypeSafe.IResource[] {
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_paula_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_paula_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_07", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_07"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_11", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_11"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_05", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_05"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_ratoborrachudo_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_06", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_06"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_damiani_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_damiani_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_12", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_12"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_brksedu_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_brksedu_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_rubius_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_rubius_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_byviruzz_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_byviruzz_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_fernanfloo_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_fernanfloo_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_02", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_02"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_04", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_04"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_03", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_03"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_08", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_08"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_malena_01", "Clothes/Torso/Woman/Adult/Slim/dress_torso_malena_01"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_09", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_09"),
       							new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_10", "Clothes/Torso/Woman/Adult/Slim/dress_torso_female_10"),
							});
						}
					}
				}
			}

			/// <summary>
			/// Sealed sprite catalogue for the Kid torso folder. It declares no nested classes, so
			/// its recursive contents are the same entries as its direct contents.
			/// </summary>
			public sealed class Kid
			{
				/// <summary>
				/// Assigned once by the static constructor. Every property below reads from it by
				/// fixed position.
				/// </summary>
				private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources;

				/// <summary>
				/// A private constructor stops code outside this class from creating instances.
				/// Callers use the static members only.
				/// </summary>
				private Kid()
				{
				}

				/// <summary>
				/// Each property returns the entry at a hard-coded index, cast to
				/// Resource&lt;Sprite&gt;. The cast holds only while the entry at that index was
				/// created as Resource&lt;Sprite&gt;, as every entry in the static constructor
				/// below is.
				/// </summary>
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_03 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_04 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_ratoborrachudo_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
				/// <summary>
				/// Worked index: dress_torso_09 reads position 3. That is the fourth entry in the
				/// static constructor, whose path is Clothes/Torso/Kid/dress_torso_09. Inserting an
				/// entry earlier in that array would make this property return a different sprite.
				/// </summary>
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_09 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_paula_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_13 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[5]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[6]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_06 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[7]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_02 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[8]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_11 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[9]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_10 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[10]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_12 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[11]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_09 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[12]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_11 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[13]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_08 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[14]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_05 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[15]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_02 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[16]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_rubius_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[17]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_07 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[18]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_03 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[19]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_damiani_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[20]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_malena_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[21]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_12 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[22]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_byviruzz_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[23]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_06 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[24]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_05 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[25]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_fernanfloo_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[26]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_10 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[27]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_04 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[28]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_08 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[29]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_07 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[30]; } }
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[31]; } }
				/// <summary>
				/// The highest index is 32, so the constructor's array must hold 33 entries. With
				/// fewer entries, this getter would throw when the list is indexed.
				/// </summary>
				public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_brksedu_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[32]; } }

				/// <summary>
				/// Holds the list that GetContentsRecursive builds on its first call. It stays null
				/// until then and is reused on every later call.
				/// </summary>
				private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
				/// <summary>
				/// Returns the read-only list itself rather than a copy. Every caller sees the same
				/// instance.
				/// </summary>
				public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents()
				{
					return __ts_internal_resources;
				}

				/// <summary>
				/// Lazily builds and caches the combined list for this class. Kid has no nested
				/// classes, so the result is a separate List holding the same 33 entries as
				/// GetContents.
				/// </summary>
				public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive()
				{
					// After the first call, the cached instance is returned directly. The entries
					// are fixed at type initialization, so the cache cannot fall out of date.
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}
					// A new List is used so the cached result is a separate object from the
					// read-only source list.
					var res = new global::System.Collections.Generic.List<TypeSafe.IResource>();
					res.AddRange(GetContents());
					// Stored before returning, so the next call takes the early return above.
					__ts_internal_recursiveLookupCache = res;
					return __ts_internal_recursiveLookupCache;
				}

				/// <summary>
				/// Hands the direct entries to TypeSafeUtil.GetResourcesOfType and returns its List
				/// of Resource&lt;TResource&gt;. The constraint limits TResource to
				/// UnityEngine.Object types such as Sprite.
				/// </summary>
				public static global::System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
				{
					return global::TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}

				/// <summary>
				/// Same as the generic GetContents, but starts from the cached recursive list. For
				/// Kid this is the same set of entries.
				/// </summary>
				public static global::System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
				{
					return global::TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}

				/// <summary>
				/// Passes only Kid's own 33 entries to TypeSafeUtil.UnloadAll.
				/// </summary>
				public static void UnloadAll()
				{
					global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}

				/// <summary>
				/// Passes the recursive list to UnloadAll. For Kid this covers the same entries as
				/// UnloadAll.
				/// </summary>
				private void UnloadAllRecursive()
				{
					global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}

				/// <summary>
				/// Runs before the first access to any static member of Kid. Because of that, the
				/// property getters and GetContents never see the field still null.
				/// </summary>
				static Kid()
				{
       				// Array order defines the indices used by the properties above, running from
       				// index 0 (dress_torso_female_03) to index 32 (dress_torso_brksedu_01). Each
       				// path sits under Clothes/Torso/Kid. To add a sprite safely, append it and
       				// give it a property with the next index.
       				__ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new TypeSafe.IResource[] {
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_03", "Clothes/Torso/Kid/dress_torso_female_03"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_04", "Clothes/Torso/Kid/dress_torso_female_04"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Torso/Kid/dress_torso_ratoborrachudo_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_09", "Clothes/Torso/Kid/dress_torso_09"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_paula_01", "Clothes/Torso/Kid/dress_torso_paula_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_13", "Clothes/Torso/Kid/dress_torso_female_13"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_01", "Clothes/Torso/Kid/dress_torso_female_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_06", "Clothes/Torso/Kid/dress_torso_06"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_02", "Clothes/Torso/Kid/dress_torso_female_02"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_11", "Clothes/Torso/Kid/dress_torso_11"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_10", "Clothes/Torso/Kid/dress_torso_10"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_12", "Clothes/Torso/Kid/dress_torso_12"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_09", "Clothes/Torso/Kid/dress_torso_female_09"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_11", "Clothes/Torso/Kid/dress_torso_female_11"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_08", "Clothes/Torso/Kid/dress_torso_female_08"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_05", "Clothes/Torso/Kid/dress_torso_female_05"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_02", "Clothes/Torso/Kid/dress_torso_02"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_rubius_01", "Clothes/Torso/Kid/dress_torso_rubius_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_07", "Clothes/Torso/Kid/dress_torso_07"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_03", "Clothes/Torso/Kid/dress_torso_03"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_damiani_01", "Clothes/Torso/Kid/dress_torso_damiani_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_malena_01", "Clothes/Torso/Kid/dress_torso_malena_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_12", "Clothes/Torso/Kid/dress_torso_female_12"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_byviruzz_01", "Clothes/Torso/Kid/dress_torso_byviruzz_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_06", "Clothes/Torso/Kid/dress_torso_female_06"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_05", "Clothes/Torso/Kid/dress_torso_05"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_fernanfloo_01", "Clothes/Torso/Kid/dress_torso_fernanfloo_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_10", "Clothes/Torso/Kid/dress_torso_female_10"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_04", "Clothes/Torso/Kid/dress_torso_04"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_08", "Clothes/Torso/Kid/dress_torso_08"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_female_07", "Clothes/Torso/Kid/dress_torso_female_07"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_01", "Clothes/Torso/Kid/dress_torso_01"),
       					new global::TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_brksedu_01", "Clothes/Torso/Kid/dress_torso_brksedu_01"),
       				});
				}
			}

			public sealed partial class Man
			{
				/// <summary>
				/// Cache for Man's recursive list, filled by the first call to
				/// GetContentsRecursive.
				/// </summary>
				private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
				/// <summary>
				/// Man's own list is set by a field initializer to an empty read-only collection.
				/// GetContents here always returns zero entries, and Man's recursive contents come
				/// entirely from Man.Adult.
				/// </summary>
				private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new TypeSafe.IResource[] {
				});

				/// <summary>
				/// A private constructor keeps Man from being instantiated outside the class.
				/// </summary>
				private Man()
				{
				}

				/// <summary>
				/// Returns the empty read-only list, so callers get an empty collection, not null.
				/// </summary>
				public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents()
				{
					return __ts_internal_resources;
				}

				/// <summary>
				/// Combines Man's own entries (none) with everything under Man.Adult, then caches
				/// the result. Man.Adult.GetContentsRecursive in turn pulls in Slim, Strong and
				/// Icon, so the first call here fills the caches down that whole chain.
				/// </summary>
				public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive()
				{
					// Later calls return the same cached List without walking the nested classes
					// again.
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}
					// Own entries go first, then the nested class's entries. Because the own list
					// is empty, the result starts with Man.Adult's entries.
					var res = new global::System.Collections.Generic.List<TypeSafe.IResource>();
					res.AddRange(GetContents());
       				// This depends on Man.Adult having its own recursive list ready. Its static
       				// field initializers run before this call reads them.
       				res.AddRange(global::TSResources.Clothes.Torso.Man.Adult.GetContentsRecursive());
					// Caching happens only after both AddRange calls succeed. If either throws,
					// the field stays null and the next call rebuilds the list.
					__ts_internal_recursiveLookupCache = res;
					return __ts_internal_recursiveLookupCache;
				}

				/// <summary>
				/// Filters Man's own list through GetResourcesOfType. Since that list is empty, the
				/// input is always empty.
				/// </summary>
				public static global::System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
				{
					return global::TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}

				/// <summary>
				/// Applies the same type lookup to the full recursive list. Any matching entries
				/// therefore come from Man.Adult and the classes below it.
				/// </summary>
				public static global::System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
				{
					return global::TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}

				/// <summary>
				/// Passes Man's empty own list to UnloadAll, so this call hands over no entries.
				/// Unloading the nested sprites needs the recursive list instead.
				/// </summary>
				public static void UnloadAll()
				{
					global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
				}

				/// <summary>
				/// Passes the recursive list, so the entries from Man.Adult and every class below
				/// it are handed to UnloadAll.
				/// </summary>
				private void UnloadAllRecursive()
				{
					global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}

				public sealed partial class Adult
				{
					/// <summary>
					/// Cache for Man.Adult's combined list. It stays null until the first recursive
					/// lookup.
					/// </summary>
					private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
					/// <summary>
					/// Man.Adult also has no direct entries. Its field initializer sets an empty
					/// read-only collection.
					/// </summary>
					private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::TypeSafe.IResource>(new TypeSafe.IResource[] {
					});

					/// <summary>
					/// A private constructor keeps Man.Adult from being instantiated outside the
					/// class.
					/// </summary>
					private Adult()
					{
					}

					/// <summary>
					/// Returns the empty own list for Man.Adult.
					/// </summary>
					public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents()
					{
						return __ts_internal_resources;
					}

					/// <summary>
					/// Builds Man.Adult's recursive list from its own empty list followed by Slim,
					/// Strong and Icon, in that order. The order decides where each group's entries
					/// sit in the result. Man.Adult.Slim contributes the entries its properties
					/// index from 0 to 19.
					/// </summary>
					public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive()
					{
						// Repeated calls return the cached list, including calls made through
						// Man.GetContentsRecursive.
						if (__ts_internal_recursiveLookupCache != null)
						{
							return __ts_internal_recursiveLookupCache;
						}
						// A fresh List collects the groups so the cache does not alias any one
						// nested class's list.
						var res = new global::System.Collections.Generic.List<TypeSafe.IResource>();
						res.AddRange(GetContents());
       					// Slim's entries come first. Its own GetContentsRecursive caches a copy of
       					// Slim's read-only list.
       					res.AddRange(global::TSResources.Clothes.Torso.Man.Adult.Slim.GetContentsRecursive());
       					// Strong's recursive entries follow Slim's.
       					res.AddRange(global::TSResources.Clothes.Torso.Man.Adult.Strong.GetContentsRecursive());
       					// Icon's recursive entries are appended last.
       					res.AddRange(global::TSResources.Clothes.Torso.Man.Adult.Icon.GetContentsRecursive());
						// Stored only once all three nested lists have been appended.
						__ts_internal_recursiveLookupCache = res;
						return __ts_internal_recursiveLookupCache;
					}

					/// <summary>
					/// Runs the type lookup over Man.Adult's own list, which is empty.
					/// </summary>
					public static global::System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
					{
						return global::TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
					}

					/// <summary>
					/// Runs the type lookup over the Slim, Strong and Icon entries gathered by
					/// GetContentsRecursive.
					/// </summary>
					public static global::System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
					{
						return global::TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
					}

					/// <summary>
					/// Passes Man.Adult's empty own list to UnloadAll, so nothing from the nested
					/// classes is included.
					/// </summary>
					public static void UnloadAll()
					{
						global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
					}

					/// <summary>
					/// Passes all entries from Slim, Strong and Icon to UnloadAll through the
					/// recursive list.
					/// </summary>
					private void UnloadAllRecursive()
					{
						global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
					}

					public sealed partial class Slim
					{
						/// <summary>
						/// Filled elsewhere in this partial class, before the properties below
						/// first read it. Each getter indexes into it.
						/// </summary>
						private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_resources;

						/// <summary>
						/// A private constructor keeps Man.Adult.Slim from being instantiated
						/// outside the class.
						/// </summary>
						private Slim()
						{
						}

						/// <summary>
						/// Index 0 of Man.Adult.Slim's list is returned as Resource&lt;Sprite&gt;.
						/// The cast requires the entry at that position to be a
						/// Resource&lt;Sprite&gt;.
						/// </summary>
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_11 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_ratoborrachudo_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_brksedu_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_fernanfloo_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_12 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[5]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_paula_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[6]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_rubius_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[7]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_byviruzz_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[8]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_09 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[9]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_05 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[10]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_03 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[11]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_malena_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[12]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_06 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[13]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_10 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[14]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_07 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[15]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_04 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[16]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_damiani_01 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[17]; } }
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_08 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[18]; } }
						/// <summary>
						/// Index 19 is the highest used here, so the list must hold at least 20
						/// entries for every getter to work.
						/// </summary>
						public static global::TypeSafe.Resource<UnityEngine.Sprite> dress_torso_02 { get { return (global::TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[19]; } }

						/// <summary>
						/// Cache for the recursive copy of Slim's list. Man.Adult's recursive build
						/// also fills it.
						/// </summary>
						private static global::System.Collections.Generic.IList<global::TypeSafe.IResource> __ts_internal_recursiveLookupCache;
						/// <summary>
						/// Returns Slim's own list directly, without copying.
						/// </summary>
						public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContents()
						{
							return __ts_internal_resources;
						}

						/// <summary>
						/// Slim has no nested classes listed here, so the recursive result is a
						/// one-time copy of its own entries.
						/// </summary>
						public static global::System.Collections.Generic.IList<global::TypeSafe.IResource> GetContentsRecursive()
						{
							// Returns the cached copy when Man.Adult or a direct caller has
							// already built it.
							if (__ts_internal_recursiveLookupCache != null)
							{
								return __ts_internal_recursiveLookupCache;
							}
							// A new List keeps the cache apart from the read-only source.
							var res = new global::System.Collections.Generic.List<TypeSafe.IResource>();
							res.AddRange(GetContents());
							// Cached so later calls from Man.Adult or Man do not copy the list
							// again.
							__ts_internal_recursiveLookupCache = res;
							return __ts_internal_recursiveLookupCache;
						}

						/// <summary>
						/// Hands Slim's own entries to GetResourcesOfType, with TResource limited
						/// to UnityEngine.Object types.
						/// </summary>
						public static global::System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
						{
							return global::TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
						}

						/// <summary>
						/// Runs the same type lookup on the cached copy, which holds the same
						/// entries as GetContents.
						/// </summary>
						public static global::System.Collections.Generic.List<global::TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
						{
							return global::TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
						}

						/// <summary>
						/// Passes Slim's own entries to TypeSafeUtil.UnloadAll.
						/// </summary>
						public static void UnloadAll()
						{
							global::TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
						}

						/// <summary>
						/// Passes the recursive copy to UnloadAll. For Slim it holds the same
						/// entries as UnloadAll uses.
						/// </summary>
						private void UnloadAllRecursive()
						{
							global::TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
						}
					}
				}
			}
		}
	}
}
