public sealed partial class TSResources
{
	/// <summary>
	/// GUI references.
	/// </summary>
	public sealed partial class GUI
	{
		/// <summary>
		/// DuelViewer references.
		/// </summary>
		public sealed partial class DuelViewer
		{
			/// <summary>
			/// Effects references.
			/// </summary>
			public sealed partial class Effects
			{
				/// <summary>
				/// Player references.
				/// </summary>
				public sealed partial class Player
				{
					/// <summary>
					/// Center references.
					/// </summary>
					public sealed partial class Center
					{
						/// <summary>
						/// Runs once per application domain, before the first access to any static
						/// member of Center. It is the only place that assigns the resource list,
						/// so the list is never reassigned after startup.
						/// </summary>
						static Center()
						{
							// Each property below reads its entry by position in this array, so
							// the order here is part of the contract. CenterToRivalManaEffect
							// reads index 16, and CenterToRightHealingEffect reads the last entry,
							// index 22, of 23. Inserting, removing or reordering an entry shifts
							// every later index, and the properties then return the wrong prefab
							// with no error. Adding an entry at the end keeps existing indexes
							// valid. The static constructor runs before any static member of
							// Center is first used, so no property or GetContents call can see
							// this field unset.
							__ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
								new TypeSafe.PrefabResource("CenterToRightProtectHealthEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRightProtectHealthEffect"),
								new TypeSafe.PrefabResource("CenterToLeftAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToLeftAttackEffect"),
								new TypeSafe.PrefabResource("CenterToCenterToFaceAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToCenterToFaceAttackEffect"),
								new TypeSafe.PrefabResource("CenterToRightBuffAttackAndHealthEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRightBuffAttackAndHealthEffect"),
								new TypeSafe.PrefabResource("CenterToTubiLavaEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToTubiLavaEffect"),
								new TypeSafe.PrefabResource("CenterToRightToFaceAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRightToFaceAttackEffect"),
								new TypeSafe.PrefabResource("CenterToLeftBuffAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToLeftBuffAttackEffect"),
								new TypeSafe.PrefabResource("CenterToLeftToCenterAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToLeftToCenterAttackEffect"),
								new TypeSafe.PrefabResource("CenterToLeftBuffAttackAndHealthEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToLeftBuffAttackAndHealthEffect"),
								new TypeSafe.PrefabResource("CenterToRightToCenterAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRightToCenterAttackEffect"),
								new TypeSafe.PrefabResource("CenterToRightBuffShieldEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRightBuffShieldEffect"),
								new TypeSafe.PrefabResource("CenterToLeftToFaceAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToLeftToFaceAttackEffect"),
								new TypeSafe.PrefabResource("CenterToCenterAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToCenterAttackEffect"),
								new TypeSafe.PrefabResource("CenterToRightBuffAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRightBuffAttackEffect"),
								new TypeSafe.PrefabResource("CenterToLeftHealingEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToLeftHealingEffect"),
								new TypeSafe.PrefabResource("CenterToRivalLavaEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRivalLavaEffect"),
								new TypeSafe.PrefabResource("CenterToRivalManaEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRivalManaEffect"),
								new TypeSafe.PrefabResource("CenterToRightAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRightAttackEffect"),
								new TypeSafe.PrefabResource("CenterToLeftProtectHealthEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToLeftProtectHealthEffect"),
								new TypeSafe.PrefabResource("CenterDebuffAttackEffect", "GUI/DuelViewer/Effects/Player/Center/CenterDebuffAttackEffect"),
								new TypeSafe.PrefabResource("CenterToLeftBuffShieldEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToLeftBuffShieldEffect"),
								new TypeSafe.PrefabResource("CenterToTubiHealingEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToTubiHealingEffect"),
								new TypeSafe.PrefabResource("CenterToRightHealingEffect", "GUI/DuelViewer/Effects/Player/Center/CenterToRightHealingEffect"),
							});
						}
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Center/CenterToRivalManaEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource CenterToRivalManaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[16]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Center/CenterToRightAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource CenterToRightAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[17]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Center/CenterToLeftProtectHealthEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource CenterToLeftProtectHealthEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[18]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Center/CenterDebuffAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource CenterDebuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[19]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Center/CenterToLeftBuffShieldEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource CenterToLeftBuffShieldEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[20]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Center/CenterToTubiHealingEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource CenterToTubiHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[21]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Center/CenterToRightHealingEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource CenterToRightHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[22]; } }
						/// <summary>
						/// Get all references as an IList.
						/// </summary>
						public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
						{
							// Returns the shared static read-only collection itself, so repeated
							// calls give the same instance, and entry order matches the property
							// indexes.
							return __ts_internal_resources;
						}
						/// <summary>
						/// Get all references as an IList, including keys from statically accessible sub-classes and structs.
						/// </summary>
						public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
						{
							// The cache is filled on the first call and never cleared, so every
							// later call returns the same list instance. Because this class has no
							// nested classes, the cached list holds exactly the same items, in the
							// same order, as GetContents.
							if(__ts_internal_recursiveLookupCache != null)
							{
								return __ts_internal_recursiveLookupCache;
							}
							
							// The result is a new List copied from the read-only contents, not the
							// read-only collection itself, so it is a separate object from the one
							// GetContents returns.
							System.Collections.Generic.List<TypeSafe.IResource> resources = new System.Collections.Generic.List<TypeSafe.IResource>();
							resources.AddRange(GetContents());
							// The cache is stored before returning so the copy is built at most
							// once per class. If two threads race past the null check, each builds
							// an identical copy and the last write wins; the contents are the same
							// either way.
							__ts_internal_recursiveLookupCache = resources;
							
							return __ts_internal_recursiveLookupCache;
						}
						/// <summary>
						/// Get resources of the specified type.
						/// </summary>
						public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
						{
							// Filters the flat contents down to the entries whose asset type
							// matches TResource. Every entry in this class is a PrefabResource, so
							// asking for a type that no prefab entry matches returns an empty list
							// rather than null.
							return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
						}
						/// <summary>
						/// Get resources of the specified type, including keys from statically accessible sub-classes and structs.
						/// </summary>
						public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
						{
							// Uses the cached recursive list as its source, which here holds the
							// same items as GetContents, so the result equals
							// GetContents<TResource>().
							return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
						}
						/// <summary>
						/// Unload all static references to keys.
						/// </summary>
						///
						/// <list type="bullet">
						/// <item><description> Will effect all modules referencing these keys.</description></item>
						/// <item><description> Calling Resources.UnloadUnusedAssets will NOT unload keys.</description></item>
						/// </list>
						public static void UnloadAll()
						{
							// The resource objects are shared statics, so unloading here affects
							// every caller that loaded a Center effect through these properties,
							// not just the caller. The list itself is left intact, so the
							// properties keep returning the same resource objects afterwards.
							TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
						}
						/// <summary>
						/// An instance method, while the only constructors shown are private. It
						/// walks the cached recursive list, which here holds the same items as
						/// GetContents.
						/// </summary>
						private void UnloadAllRecursive()
						{
							TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
						}
					}
					/// <summary>
					/// Right references.
					/// </summary>
					public sealed class Right
					{
						/// <summary>
						/// Property getters read this array by position: RightToCenterAttackEffect
						/// is index 0 and RightToCenterBuffAttackEffect is index 16, the last of 17
						/// entries. Any insertion, removal or reorder must be matched in every
						/// getter index, or the getters silently return a different prefab or throw
						/// ArgumentOutOfRangeException past the end. Wrapping the array in a
						/// ReadOnlyCollection makes Add, Remove and indexed set throw
						/// NotSupportedException for callers that hold it as IList.
						/// </summary>
						private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
							new TypeSafe.PrefabResource("RightToCenterAttackEffect", "GUI/DuelViewer/Effects/Player/Right/RightToCenterAttackEffect"),
							new TypeSafe.PrefabResource("RightToTubiLavaEffect", "GUI/DuelViewer/Effects/Player/Right/RightToTubiLavaEffect"),
							new TypeSafe.PrefabResource("RightToRightAttackEffect", "GUI/DuelViewer/Effects/Player/Right/RightToRightAttackEffect"),
							new TypeSafe.PrefabResource("RightToCenterBuffShieldEffect", "GUI/DuelViewer/Effects/Player/Right/RightToCenterBuffShieldEffect"),
							new TypeSafe.PrefabResource("RightToRightToFaceAttackEffect", "GUI/DuelViewer/Effects/Player/Right/RightToRightToFaceAttackEffect"),
							new TypeSafe.PrefabResource("RightToRivalLavaEffect", "GUI/DuelViewer/Effects/Player/Right/RightToRivalLavaEffect"),
							new TypeSafe.PrefabResource("RightToLeftBuffAttackEffect", "GUI/DuelViewer/Effects/Player/Right/RightToLeftBuffAttackEffect"),
							new TypeSafe.PrefabResource("RightToTubiHealingEffect", "GUI/DuelViewer/Effects/Player/Right/RightToTubiHealingEffect"),
							new TypeSafe.PrefabResource("RightToRightToCenterAttackEffect", "GUI/DuelViewer/Effects/Player/Right/RightToRightToCenterAttackEffect"),
							new TypeSafe.PrefabResource("RightToRivalManaEffect", "GUI/DuelViewer/Effects/Player/Right/RightToRivalManaEffect"),
							new TypeSafe.PrefabResource("RightToCenterToFaceAttackEffect", "GUI/DuelViewer/Effects/Player/Right/RightToCenterToFaceAttackEffect"),
							new TypeSafe.PrefabResource("RightToLeftHealingEffect", "GUI/DuelViewer/Effects/Player/Right/RightToLeftHealingEffect"),
							new TypeSafe.PrefabResource("RightToCenterBuffAttackAndHealthEffect", "GUI/DuelViewer/Effects/Player/Right/RightToCenterBuffAttackAndHealthEffect"),
							new TypeSafe.PrefabResource("RightToCenterHealingEffect", "GUI/DuelViewer/Effects/Player/Right/RightToCenterHealingEffect"),
							new TypeSafe.PrefabResource("RightDebuffAttackEffect", "GUI/DuelViewer/Effects/Player/Right/RightDebuffAttackEffect"),
							new TypeSafe.PrefabResource("RightToCenterProtectHealthEffect", "GUI/DuelViewer/Effects/Player/Right/RightToCenterProtectHealthEffect"),
							new TypeSafe.PrefabResource("RightToCenterBuffAttackEffect", "GUI/DuelViewer/Effects/Player/Right/RightToCenterBuffAttackEffect"),
						});
						/// <summary>
						/// Stays null until GetContentsRecursive first runs, and is then never
						/// reset, not even by UnloadAll.
						/// </summary>
						private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
						/// <summary>
						/// The private constructor keeps this class static-only; all access goes
						/// through its static members.
						/// </summary>
						private Right()
						{
						}
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToCenterAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToCenterAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToTubiLavaEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToTubiLavaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToRightAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToRightAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[2]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToCenterBuffShieldEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToCenterBuffShieldEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[3]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToRightToFaceAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToRightToFaceAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[4]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToRivalLavaEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToRivalLavaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[5]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToLeftBuffAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToLeftBuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[6]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToTubiHealingEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToTubiHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[7]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToRightToCenterAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToRightToCenterAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[8]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToRivalManaEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToRivalManaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[9]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToCenterToFaceAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToCenterToFaceAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[10]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToLeftHealingEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToLeftHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[11]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToCenterBuffAttackAndHealthEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToCenterBuffAttackAndHealthEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[12]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToCenterHealingEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToCenterHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[13]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightDebuffAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightDebuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[14]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToCenterProtectHealthEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToCenterProtectHealthEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[15]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Right/RightToCenterBuffAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource RightToCenterBuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[16]; } }
						/// <summary>
						/// Get all references as an IList.
						/// </summary>
						public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
						{
							// Returns the shared static read-only collection, the same instance
							// each call, in the order the property getters rely on.
							return __ts_internal_resources;
						}
						/// <summary>
						/// Get all references as an IList, including keys from statically accessible sub-classes and structs.
						/// </summary>
						public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
						{
							// Filled once on the first call and returned unchanged afterwards.
							// With no nested classes, it matches GetContents item for item.
							if(__ts_internal_recursiveLookupCache != null)
							{
								return __ts_internal_recursiveLookupCache;
							}
							
							// A separate List copied from the read-only contents; it is built once
							// and then reused.
							System.Collections.Generic.List<TypeSafe.IResource> resources = new System.Collections.Generic.List<TypeSafe.IResource>();
							resources.AddRange(GetContents());
							__ts_internal_recursiveLookupCache = resources;
							
							return __ts_internal_recursiveLookupCache;
						}
						/// <summary>
						/// Get resources of the specified type.
						/// </summary>
						public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
						{
							// Every entry here is a PrefabResource, so a TResource that matches no
							// entry yields an empty list.
							return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
						}
						/// <summary>
						/// Get resources of the specified type, including keys from statically accessible sub-classes and structs.
						/// </summary>
						public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
						{
							// The source is the cached recursive list, which has the same items as
							// GetContents, so the result equals GetContents<TResource>().
							return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
						}
						/// <summary>
						/// Unload all static references to keys.
						/// </summary>
						///
						/// <list type="bullet">
						/// <item><description> Will effect all modules referencing these keys.</description></item>
						/// <item><description> Calling Resources.UnloadUnusedAssets will NOT unload keys.</description></item>
						/// </list>
						public static void UnloadAll()
						{
							// Acts on the shared static resources, so other users of these Right
							// effects are affected too. The list and the property indexes stay
							// unchanged.
							TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
						}
						/// <summary>
						/// An instance method on a class whose only constructor is private. It
						/// unloads the same items as UnloadAll, because the recursive list equals
						/// GetContents.
						/// </summary>
						private void UnloadAllRecursive()
						{
							TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
						}
					}
					/// <summary>
					/// Left references.
					/// </summary>
					public sealed class Left
					{
						/// <summary>
						/// Getter indexes depend on this order: LeftToCenterHealingEffect is index
						/// 0 and LeftToCenterBuffAttackEffect is index 16, the last of 17 entries.
						/// Keep entries and getter indexes in step when editing, since a shifted
						/// entry is not detected at compile time. The first argument of each entry
						/// repeats the last path segment, and the second is the path under a
						/// Resources folder without the .prefab extension.
						/// </summary>
						private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
							new TypeSafe.PrefabResource("LeftToCenterHealingEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToCenterHealingEffect"),
							new TypeSafe.PrefabResource("LeftToRivalLavaEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToRivalLavaEffect"),
							new TypeSafe.PrefabResource("LeftToCenterBuffAttackEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToCenterBuffAttackEffect"),
							new TypeSafe.PrefabResource("LeftToRightHealingEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToRightHealingEffect"),
							new TypeSafe.PrefabResource("LeftToCenterBuffShieldEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToCenterBuffShieldEffect"),
							new TypeSafe.PrefabResource("LeftToCenterToFaceAttackEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToCenterToFaceAttackEffect"),
							new TypeSafe.PrefabResource("LeftToRivalManaEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToRivalManaEffect"),
							new TypeSafe.PrefabResource("LeftToTubiHealingEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToTubiHealingEffect"),
							new TypeSafe.PrefabResource("LeftToLeftToCenterAttackEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToLeftToCenterAttackEffect"),
							new TypeSafe.PrefabResource("LeftToCenterProtectHealthEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToCenterProtectHealthEffect"),
							new TypeSafe.PrefabResource("LeftToCenterAttackEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToCenterAttackEffect"),
							new TypeSafe.PrefabResource("LeftDebuffAttackEffect", "GUI/DuelViewer/Effects/Player/Left/LeftDebuffAttackEffect"),
							new TypeSafe.PrefabResource("LeftToRightBuffAttackEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToRightBuffAttackEffect"),
							new TypeSafe.PrefabResource("LeftToTubiLavaEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToTubiLavaEffect"),
							new TypeSafe.PrefabResource("LeftToLeftAttackEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToLeftAttackEffect"),
							new TypeSafe.PrefabResource("LeftToLeftToFaceAttackEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToLeftToFaceAttackEffect"),
							new TypeSafe.PrefabResource("LeftToCenterBuffAttackAndHealthEffect", "GUI/DuelViewer/Effects/Player/Left/LeftToCenterBuffAttackAndHealthEffect"),
						});
						/// <summary>
						/// Stays null until GetContentsRecursive first runs, and is then never
						/// reset, not even by UnloadAll.
						/// </summary>
						private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
						/// <summary>
						/// The private constructor keeps this class static-only; all access goes
						/// through its static members.
						/// </summary>
						private Left()
						{
						}
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToCenterHealingEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToCenterHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToRivalLavaEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToRivalLavaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToCenterBuffAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToCenterBuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[2]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToRightHealingEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToRightHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[3]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToCenterBuffShieldEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToCenterBuffShieldEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[4]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToCenterToFaceAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToCenterToFaceAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[5]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToRivalManaEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToRivalManaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[6]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToTubiHealingEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToTubiHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[7]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToLeftToCenterAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToLeftToCenterAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[8]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToCenterProtectHealthEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToCenterProtectHealthEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[9]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToCenterAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToCenterAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[10]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftDebuffAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftDebuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[11]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToRightBuffAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToRightBuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[12]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToTubiLavaEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToTubiLavaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[13]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToLeftAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToLeftAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[14]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToLeftToFaceAttackEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToLeftToFaceAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[15]; } }
						/// <summary>
						/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Player/Left/LeftToCenterBuffAttackAndHealthEffect.prefab
						/// </summary>
						public static TypeSafe.PrefabResource LeftToCenterBuffAttackAndHealthEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[16]; } }
						/// <summary>
						/// Get all references as an IList.
						/// </summary>
						public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
						{
							// Returns the shared static read-only collection, the same instance
							// each call, in the order the property getters rely on.
							return __ts_internal_resources;
						}
						/// <summary>
						/// Get all references as an IList, including keys from statically accessible sub-classes and structs.
						/// </summary>
						public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
						{
							// Filled once on the first call and returned unchanged afterwards.
							// With no nested classes, it matches GetContents item for item.
							if(__ts_internal_recursiveLookupCache != null)
							{
								return __ts_internal_recursiveLookupCache;
							}
							
							// A separate List copied from the read-only contents; it is built once
							// and then reused.
							System.Collections.Generic.List<TypeSafe.IResource> resources = new System.Collections.Generic.List<TypeSafe.IResource>();
							resources.AddRange(GetContents());
							__ts_internal_recursiveLookupCache = resources;
							
							return __ts_internal_recursiveLookupCache;
						}
						/// <summary>
						/// Get resources of the specified type.
						/// </summary>
						public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
						{
							// Every entry here is a PrefabResource, so a TResource that matches no
							// entry yields an empty list.
							return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
						}
						/// <summary>
						/// Get resources of the specified type, including keys from statically accessible sub-classes and structs.
						/// </summary>
						public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
						{
							// The source is the cached recursive list, which has the same items as
							// GetContents, so the result equals GetContents<TResource>().
							return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
						}
						/// <summary>
						/// Unload all static references to keys.
						/// </summary>
						///
						/// <list type="bullet">
						/// <item><description> Will effect all modules referencing these keys.</description></item>
						/// <item><description> Calling Resources.UnloadUnusedAssets will NOT unload keys.</description></item>
						/// </list>
						public static void UnloadAll()
						{
							// Acts on the shared static resources, so other users of these Left
							// effects are affected too. The list and the property indexes stay
							// unchanged.
							TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
						}
						/// <summary>
						/// An instance method on a class whose only constructor is private. It
						/// unloads the same items as UnloadAll, because the recursive list equals
						/// GetContents.
						/// </summary>
						private void UnloadAllRecursive()
						{
							TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
						}
					}
				}
				/// <summary>
				/// Common references.
				/// </summary>
				public sealed class Common
				{
					/// <summary>
					/// Getters index this list by position, from DamageText at 0 to ExplosionEffect
					/// at 18, which is 19 entries. Reordering without updating the getters makes,
					/// for example, DamageText return a different prefab. The ReadOnlyCollection
					/// wrapper stops callers from changing the shared list through the IList
					/// returned by GetContents.
					/// </summary>
					private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
						new TypeSafe.PrefabResource("DamageText", "GUI/DuelViewer/Effects/Common/DamageText"),
						new TypeSafe.PrefabResource("RivalTubiShieldEffect", "GUI/DuelViewer/Effects/Common/RivalTubiShieldEffect"),
						new TypeSafe.PrefabResource("ParalyzeEffect", "GUI/DuelViewer/Effects/Common/ParalyzeEffect"),
						new TypeSafe.PrefabResource("TubiShieldEffect", "GUI/DuelViewer/Effects/Common/TubiShieldEffect"),
						new TypeSafe.PrefabResource("StandarAuraEffect", "GUI/DuelViewer/Effects/Common/StandarAuraEffect"),
						new TypeSafe.PrefabResource("ProtectionLeftSkillEffect", "GUI/DuelViewer/Effects/Common/ProtectionLeftSkillEffect"),
						new TypeSafe.PrefabResource("ProtectionSkillEffect", "GUI/DuelViewer/Effects/Common/ProtectionSkillEffect"),
						new TypeSafe.PrefabResource("Nulleffect", "GUI/DuelViewer/Effects/Common/Nulleffect"),
						new TypeSafe.PrefabResource("AutotHealingEffect", "GUI/DuelViewer/Effects/Common/AutotHealingEffect"),
						new TypeSafe.PrefabResource("SuperDamageRivalEffect", "GUI/DuelViewer/Effects/Common/SuperDamageRivalEffect"),
						new TypeSafe.PrefabResource("SuperDamageEffect", "GUI/DuelViewer/Effects/Common/SuperDamageEffect"),
						new TypeSafe.PrefabResource("ReflectEffect", "GUI/DuelViewer/Effects/Common/ReflectEffect"),
						new TypeSafe.PrefabResource("ProtectionLeftRivalSkillEffect", "GUI/DuelViewer/Effects/Common/ProtectionLeftRivalSkillEffect"),
						new TypeSafe.PrefabResource("DeathEffect", "GUI/DuelViewer/Effects/Common/DeathEffect"),
						new TypeSafe.PrefabResource("ProtectionRivalSkillEffect", "GUI/DuelViewer/Effects/Common/ProtectionRivalSkillEffect"),
						new TypeSafe.PrefabResource("ParalyzeRivalEffect", "GUI/DuelViewer/Effects/Common/ParalyzeRivalEffect"),
						new TypeSafe.PrefabResource("StunnedCirclingStars", "GUI/DuelViewer/Effects/Common/StunnedCirclingStars"),
						new TypeSafe.PrefabResource("HealingText", "GUI/DuelViewer/Effects/Common/HealingText"),
						new TypeSafe.PrefabResource("ExplosionEffect", "GUI/DuelViewer/Effects/Common/ExplosionEffect"),
					});
					/// <summary>
					/// Stays null until GetContentsRecursive first runs, and is then never reset,
					/// not even by UnloadAll.
					/// </summary>
					private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
					/// <summary>
					/// The private constructor keeps this class static-only; all access goes
					/// through its static members.
					/// </summary>
					private Common()
					{
					}
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/DamageText.prefab
					/// </summary>
					public static TypeSafe.PrefabResource DamageText { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/RivalTubiShieldEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource RivalTubiShieldEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/ParalyzeEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource ParalyzeEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[2]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/TubiShieldEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource TubiShieldEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[3]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/StandarAuraEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource StandarAuraEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[4]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/ProtectionLeftSkillEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource ProtectionLeftSkillEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[5]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/ProtectionSkillEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource ProtectionSkillEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[6]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/Nulleffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource Nulleffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[7]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/AutotHealingEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource AutotHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[8]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/SuperDamageRivalEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource SuperDamageRivalEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[9]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/SuperDamageEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource SuperDamageEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[10]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/ReflectEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource ReflectEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[11]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/ProtectionLeftRivalSkillEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource ProtectionLeftRivalSkillEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[12]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/DeathEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource DeathEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[13]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/ProtectionRivalSkillEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource ProtectionRivalSkillEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[14]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/ParalyzeRivalEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource ParalyzeRivalEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[15]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/StunnedCirclingStars.prefab
					/// </summary>
					public static TypeSafe.PrefabResource StunnedCirclingStars { get { return (TypeSafe.PrefabResource)__ts_internal_resources[16]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/HealingText.prefab
					/// </summary>
					public static TypeSafe.PrefabResource HealingText { get { return (TypeSafe.PrefabResource)__ts_internal_resources[17]; } }
					/// <summary>
					/// Reference to a Prefab located at "[ResourcesPath]">/GUI/DuelViewer/Effects/Common/ExplosionEffect.prefab
					/// </summary>
					public static TypeSafe.PrefabResource ExplosionEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[18]; } }
					/// <summary>
					/// Get all references as an IList.
					/// </summary>
					public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
					{
						// Returns the shared static read-only collection, the same instance each
						// call, in the order the property getters rely on.
						return __ts_internal_resources;
					}
					/// <summary>
					/// Get all references as an IList, including keys from statically accessible sub-classes and structs.
					/// </summary>
					public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
					{
						// Filled once on the first call and returned unchanged afterwards. With no
						// nested classes, it matches GetContents item for item.
						if(__ts_internal_recursiveLookupCache != null)
						{
							return __ts_internal_recursiveLookupCache;
						}
						
						// A separate List copied from the read-only contents; it is built once and
						// then reused.
						System.Collections.Generic.List<TypeSafe.IResource> resources = new System.Collections.Generic.List<TypeSafe.IResource>();
						resources.AddRange(GetContents());
						__ts_internal_recursiveLookupCache = resources;
						
						return __ts_internal_recursiveLookupCache;
					}
					/// <summary>
					/// Get resources of the specified type.
					/// </summary>
					public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
					{
						// Every entry here is a PrefabResource, so a TResource that matches no
						// entry yields an empty list.
						return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
					}
					/// <summary>
					/// Get resources of the specified type, including keys from statically accessible sub-classes and structs.
					/// </summary>
					public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
					{
						// The source is the cached recursive list, which has the same items as
						// GetContents, so the result equals GetContents<TResource>().
						return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
					}
					/// <summary>
					/// Unload all static references to keys.
					/// </summary>
					///
					/// <list type="bullet">
					/// <item><description> Will effect all modules referencing these keys.</description></item>
					/// <item><description> Calling Resources.UnloadUnusedAssets will NOT unload keys.</description></item>
					/// </list>
					public static void UnloadAll()
					{
						// Acts on the shared static resources, so effects such as DamageText are
						// unloaded for every caller that uses them. The list and the property
						// indexes stay unchanged.
						TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
					}
					/// <summary>
					/// An instance method on a class whose only constructor is private. It unloads
					/// the same items as UnloadAll, because the recursive list equals GetContents.
					/// </summary>
					private void UnloadAllRecursive()
					{
						TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
					}
				}
				/// <summary>
				/// Rival references.
				/// </summary>
				public sealed partial class Rival
				{
					/// <summary>
					/// The recursive lookup cache for Rival, which starts null and is filled on
					/// first use.
					/// </summary>
					private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
					/// <summary>
					/// The private constructor keeps Rival static-only, so its members are reached
					/// only through the static API.
					/// </summary>
					private Rival()
					{
					}
					/// <summary>
					/// Get all references as an IList.
					/// </summary>
					public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
					{
						// Returns the Rival class's own static resource list. Its entries and
						// order are set where that field is initialised, not here.
						return __ts_internal_resources;
					}
				}
			}
		}
	}
}
