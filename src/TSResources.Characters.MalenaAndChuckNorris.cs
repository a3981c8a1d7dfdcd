/*
 * Groups sprite asset entries under nested static classes, one per character and age stage, each
 * holding a read-only array of Resource<Sprite> objects built from a short name and a path under
 * Characters/. Typed static properties hand out single entries by fixed index into that array, so
 * array order and property indices must stay in step. GetContents returns a class's own array,
 * while GetContentsRecursive builds a List copy once and caches it; at the character level that
 * copy also appends each nested class's recursive list. The generic overloads and UnloadAll pass
 * these lists on to TypeSafeUtil, to narrow them to one asset type or to unload them.
 */
using System.Collections.Generic;
using TypeSafe;

public sealed partial class TSResources
{
    public sealed partial class Characters
    {
        public sealed partial class Character_Malena
        {
            public sealed partial class Portraits
            {
                /// <summary>
                /// Passes the Portraits recursive list to TypeSafeUtil.GetResourcesOfType and
                /// returns its List&lt;Resource&lt;TResource&gt;&gt;. The where clause limits
                /// TResource to UnityEngine.Object types such as Sprite, so a call like
                /// GetContentsRecursive&lt;Sprite&gt;() compiles and a plain class type does not.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
                }
                /// <summary>
                /// Hands only the Portraits class's own GetContents list to TypeSafeUtil.UnloadAll.
                /// Entries reached only through GetContentsRecursive are not part of that list, so
                /// they are left alone here.
                /// </summary>
                public static void UnloadAll()        
                {
                    TypeSafeUtil.UnloadAll( GetContents() );
                }
                /// <summary>
                /// Same unload call as UnloadAll, but fed the recursive list so that nested entries
                /// are included as well.
                /// </summary>
                void UnloadAllRecursive()        
                {
                    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
                }
            }
            /// <summary>
            /// Holds six sprite entries for one age stage. Every member that reads them is static,
            /// so the stage is used through the type itself.
            /// </summary>
            public sealed class Baby
            {
                /// <summary>
                /// Runs once, when the class is first used. The ReadOnlyCollection wrapper rejects
                /// Add, Remove and index assignment, which keeps the positions that the properties
                /// below depend on fixed for the life of the program. Each entry pairs a short name
                /// with its path under the Characters folder.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{
			new Resource<UnityEngine.Sprite>("eyes", "Characters/Character_Malena/Baby/eyes"),
			new Resource<UnityEngine.Sprite>("ear", "Characters/Character_Malena/Baby/ear"),
			new Resource<UnityEngine.Sprite>("head", "Characters/Character_Malena/Baby/head"),
			new Resource<UnityEngine.Sprite>("glasses", "Characters/Character_Malena/Baby/glasses"),
			new Resource<UnityEngine.Sprite>("mouth", "Characters/Character_Malena/Baby/mouth"),
			new Resource<UnityEngine.Sprite>("nose", "Characters/Character_Malena/Baby/nose"),		});
                /// <summary>
                /// The private constructor keeps outside code from creating instances, so callers
                /// reach the entries only through the static members.
                /// </summary>
                private Baby()
                {
                }
                /// <summary>
                /// Reads index 0, the first array entry, and casts it back to
                /// Resource&lt;Sprite&gt;. The cast holds because every element in the array above
                /// was created as a Resource&lt;Sprite&gt;.
                /// </summary>
                public static Resource<UnityEngine.Sprite> eyes
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; }
                }
                public static Resource<UnityEngine.Sprite> ear
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; }
                }
                public static Resource<UnityEngine.Sprite> head
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; }
                }
                public static Resource<UnityEngine.Sprite> glasses
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; }
                }
                public static Resource<UnityEngine.Sprite> mouth
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; }
                }
                /// <summary>
                /// Index 5 is the last of the six entries. If an entry is inserted ahead of nose in
                /// the array without renumbering, this property silently returns that sprite
                /// instead, because both have the same type and the cast still succeeds.
                /// </summary>
                public static Resource<UnityEngine.Sprite> nose
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; }
                }
                /// <summary>
                /// Stays null until the first GetContentsRecursive call, then keeps the list that
                /// call built.
                /// </summary>
                static IList<IResource> __ts_internal_recursiveLookupCache;
                /// <summary>
                /// Returns the read-only wrapper itself rather than a copy, so the call is cheap
                /// and callers cannot change the stored entries through it.
                /// </summary>
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }
                /// <summary>
                /// This stage has no nested classes, so the recursive list holds the same six
                /// entries, in the same order, as GetContents. The difference is that it is a
                /// mutable List, built once and then handed out as the same instance on every call.
                /// Anything a caller adds to it is seen by all later callers.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    // The null check is what limits building to the first call. After that, the
                    // stored list is returned directly.
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var temp = new List<IResource>();
                    temp.AddRange( GetContents() );
                    // The cache is assigned only after the copy is complete, so the stored list is
                    // never partly filled.
                    __ts_internal_recursiveLookupCache = temp;
                    return __ts_internal_recursiveLookupCache;
                }
                /// <summary>
                /// Passes the stage's own entries to TypeSafeUtil.GetResourcesOfType. Asking for
                /// Sprite covers all six entries here, since each one was created with that type.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
                }
                /// <summary>
                /// Hands the six own entries to TypeSafeUtil.UnloadAll. The entry objects stay in
                /// the array afterwards, so the properties above keep returning them.
                /// </summary>
                public static void UnloadAll()        
                {
                    TypeSafeUtil.UnloadAll( GetContents() );
                }
                /// <summary>
                /// Here the recursive list has the same contents as GetContents, so this unloads
                /// the same six entries that UnloadAll does.
                /// </summary>
                void UnloadAllRecursive()        
                {
                    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
                }
            }
            /// <summary>
            /// Holds seven entries. The order differs from Baby, so the same property name maps to
            /// different indices in different stages: head is index 2 in Baby but index 6 here.
            /// </summary>
            public sealed class Kid
            {
                /// <summary>
                /// The array order fixes the indices used below: pelo_01 is 0, ear 1, glasses 2,
                /// nose 3, patilla 4, pelo_02 5 and head 6.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{
			new Resource<UnityEngine.Sprite>("pelo_01", "Characters/Character_Malena/Kid/pelo_01"),
			new Resource<UnityEngine.Sprite>("ear", "Characters/Character_Malena/Kid/ear"),
			new Resource<UnityEngine.Sprite>("glasses", "Characters/Character_Malena/Kid/glasses"),
			new Resource<UnityEngine.Sprite>("nose", "Characters/Character_Malena/Kid/nose"),
			new Resource<UnityEngine.Sprite>("patilla", "Characters/Character_Malena/Kid/patilla"),
			new Resource<UnityEngine.Sprite>("pelo_02", "Characters/Character_Malena/Kid/pelo_02"),
			new Resource<UnityEngine.Sprite>("head", "Characters/Character_Malena/Kid/head"),		});
                private Kid()
                {
                }
                public static Resource<UnityEngine.Sprite> pelo_01
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; }
                }
                public static Resource<UnityEngine.Sprite> ear
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; }
                }
                public static Resource<UnityEngine.Sprite> glasses
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; }
                }
                public static Resource<UnityEngine.Sprite> nose
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; }
                }
                public static Resource<UnityEngine.Sprite> patilla
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; }
                }
                public static Resource<UnityEngine.Sprite> pelo_02
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; }
                }
                public static Resource<UnityEngine.Sprite> head
                {
                    // Reads the last slot, 6 of 0–6. Growing the array does not move this entry as
                    // long as new entries are appended after it.
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; }
                }
                static IList<IResource> __ts_internal_recursiveLookupCache;
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }
                /// <summary>
                /// Builds a cached List copy of the seven own entries on the first call and returns
                /// that same List on every later call.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var temp = new List<IResource>();
                    temp.AddRange( GetContents() );
                    __ts_internal_recursiveLookupCache = temp;
                    return __ts_internal_recursiveLookupCache;
                }
                /// <summary>
                /// Narrows this stage's own seven entries by asset type through TypeSafeUtil.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
                }
                /// <summary>
                /// Unloads only this stage's own entries. Other stages' classes keep separate
                /// arrays, so their sprites are unaffected even where the names match.
                /// </summary>
                public static void UnloadAll()        
                {
                    TypeSafeUtil.UnloadAll( GetContents() );
                }
                void UnloadAllRecursive()        
                {
                    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
                }
            }
            /// <summary>
            /// Holds seven entries with the same names as Kid, in another order. For example, head
            /// is index 0 here but index 6 in Kid, so the indices cannot be copied from one stage
            /// to another.
            /// </summary>
            public sealed class Young
            {
                /// <summary>
                /// The array order fixes the indices used below: head is 0, patilla 1, pelo_01 2,
                /// glasses 3, nose 4, pelo_02 5 and ear 6.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{
			new Resource<UnityEngine.Sprite>("head", "Characters/Character_Malena/Young/head"),
			new Resource<UnityEngine.Sprite>("patilla", "Characters/Character_Malena/Young/patilla"),
			new Resource<UnityEngine.Sprite>("pelo_01", "Characters/Character_Malena/Young/pelo_01"),
			new Resource<UnityEngine.Sprite>("glasses", "Characters/Character_Malena/Young/glasses"),
			new Resource<UnityEngine.Sprite>("nose", "Characters/Character_Malena/Young/nose"),
			new Resource<UnityEngine.Sprite>("pelo_02", "Characters/Character_Malena/Young/pelo_02"),
			new Resource<UnityEngine.Sprite>("ear", "Characters/Character_Malena/Young/ear"),		});
                private Young()
                {
                }
                public static Resource<UnityEngine.Sprite> head
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; }
                }
                public static Resource<UnityEngine.Sprite> patilla
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; }
                }
                public static Resource<UnityEngine.Sprite> pelo_01
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; }
                }
                public static Resource<UnityEngine.Sprite> glasses
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; }
                }
                public static Resource<UnityEngine.Sprite> nose
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; }
                }
                public static Resource<UnityEngine.Sprite> pelo_02
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; }
                }
                /// <summary>
                /// The last slot, index 6 of the seven entries.
                /// </summary>
                public static Resource<UnityEngine.Sprite> ear
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; }
                }
                static IList<IResource> __ts_internal_recursiveLookupCache;
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }
                /// <summary>
                /// Builds the copy once. Because this class has no nested classes, the result
                /// matches GetContents entry for entry.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var temp = new List<IResource>();
                    temp.AddRange( GetContents() );
                    __ts_internal_recursiveLookupCache = temp;
                    return __ts_internal_recursiveLookupCache;
                }
                /// <summary>
                /// Type narrowing is applied to the own array. Sprite covers all seven entries.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
                }
                /// <summary>
                /// Unloads this stage's seven own entries through TypeSafeUtil.
                /// </summary>
                public static void UnloadAll()        
                {
                    TypeSafeUtil.UnloadAll( GetContents() );
                }
                void UnloadAllRecursive()        
                {
                    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
                }
            }
            /// <summary>
            /// The largest stage in this character, with nine entries. It is the only one that has
            /// eyes and mouth alongside both pelo entries.
            /// </summary>
            public sealed class Adult
            {
                /// <summary>
                /// Nine entries, so the valid indices run from 0 to 8. The property order below
                /// follows the array exactly.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{
			new Resource<UnityEngine.Sprite>("eyes", "Characters/Character_Malena/Adult/eyes"),
			new Resource<UnityEngine.Sprite>("head", "Characters/Character_Malena/Adult/head"),
			new Resource<UnityEngine.Sprite>("patilla", "Characters/Character_Malena/Adult/patilla"),
			new Resource<UnityEngine.Sprite>("pelo_01", "Characters/Character_Malena/Adult/pelo_01"),
			new Resource<UnityEngine.Sprite>("mouth", "Characters/Character_Malena/Adult/mouth"),
			new Resource<UnityEngine.Sprite>("ear", "Characters/Character_Malena/Adult/ear"),
			new Resource<UnityEngine.Sprite>("pelo_02", "Characters/Character_Malena/Adult/pelo_02"),
			new Resource<UnityEngine.Sprite>("glasses", "Characters/Character_Malena/Adult/glasses"),
			new Resource<UnityEngine.Sprite>("nose", "Characters/Character_Malena/Adult/nose"),		});
                private Adult()
                {
                }
                public static Resource<UnityEngine.Sprite> eyes
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; }
                }
                public static Resource<UnityEngine.Sprite> head
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; }
                }
                public static Resource<UnityEngine.Sprite> patilla
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; }
                }
                public static Resource<UnityEngine.Sprite> pelo_01
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; }
                }
                public static Resource<UnityEngine.Sprite> mouth
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; }
                }
                public static Resource<UnityEngine.Sprite> ear
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; }
                }
                public static Resource<UnityEngine.Sprite> pelo_02
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; }
                }
                public static Resource<UnityEngine.Sprite> glasses
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7]; }
                }
                /// <summary>
                /// Index 8 is the last valid slot. A property reading index 9 would throw
                /// ArgumentOutOfRangeException from the read-only collection.
                /// </summary>
                public static Resource<UnityEngine.Sprite> nose
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[8]; }
                }
                static IList<IResource> __ts_internal_recursiveLookupCache;
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }
                /// <summary>
                /// The first call copies the nine entries into a new List and keeps it. Later calls
                /// skip the copy.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var temp = new List<IResource>();
                    temp.AddRange( GetContents() );
                    __ts_internal_recursiveLookupCache = temp;
                    return __ts_internal_recursiveLookupCache;
                }
                /// <summary>
                /// Narrows the nine own entries by asset type.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
                }
                /// <summary>
                /// Unloads the nine own entries of this stage.
                /// </summary>
                public static void UnloadAll()        
                {
                    TypeSafeUtil.UnloadAll( GetContents() );
                }
                void UnloadAllRecursive()        
                {
                    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
                }
            }
        }
        public sealed partial class Character_ChuckNorris
        {
            /// <summary>
            /// Holds three entries, the fewest of any stage in this file.
            /// </summary>
            public sealed class Kid
            {
                /// <summary>
                /// The array order fixes the indices used below: head is 0, nose 1 and ear 2.
                /// </summary>
                static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{
			new Resource<UnityEngine.Sprite>("head", "Characters/Character_ChuckNorris/Kid/head"),
			new Resource<UnityEngine.Sprite>("nose", "Characters/Character_ChuckNorris/Kid/nose"),
			new Resource<UnityEngine.Sprite>("ear", "Characters/Character_ChuckNorris/Kid/ear"),		});
                private Kid()
                {
                }
                public static Resource<UnityEngine.Sprite> head
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; }
                }
                public static Resource<UnityEngine.Sprite> nose
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; }
                }
                public static Resource<UnityEngine.Sprite> ear
                {
                    // Index 2, the last of the three entries.
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; }
                }
                static IList<IResource> __ts_internal_recursiveLookupCache;
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }
                /// <summary>
                /// Caches a three-entry List. The character-level GetContentsRecursive calls this
                /// method first when it builds its own combined list.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var temp = new List<IResource>();
                    temp.AddRange( GetContents() );
                    __ts_internal_recursiveLookupCache = temp;
                    return __ts_internal_recursiveLookupCache;
                }
                /// <summary>
                /// Narrows the three own entries by asset type.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
                }
                /// <summary>
                /// Unloads the three own entries of this stage.
                /// </summary>
                public static void UnloadAll()        
                {
                    TypeSafeUtil.UnloadAll( GetContents() );
                }
                void UnloadAllRecursive()        
                {
                    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
                }
            }
            /// <summary>
            /// Holds five entries, ordered mouth, head, nose, ear and eyes as indices 0 to 4.
            /// </summary>
            public sealed class Baby
            {
                static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{
			new Resource<UnityEngine.Sprite>("mouth", "Characters/Character_ChuckNorris/Baby/mouth"),
			new Resource<UnityEngine.Sprite>("head", "Characters/Character_ChuckNorris/Baby/head"),
			new Resource<UnityEngine.Sprite>("nose", "Characters/Character_ChuckNorris/Baby/nose"),
			new Resource<UnityEngine.Sprite>("ear", "Characters/Character_ChuckNorris/Baby/ear"),
			new Resource<UnityEngine.Sprite>("eyes", "Characters/Character_ChuckNorris/Baby/eyes"),		});
                private Baby()
                {
                }
                public static Resource<UnityEngine.Sprite> mouth
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; }
                }
                public static Resource<UnityEngine.Sprite> head
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; }
                }
                public static Resource<UnityEngine.Sprite> nose
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; }
                }
                public static Resource<UnityEngine.Sprite> ear
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; }
                }
                /// <summary>
                /// Index 4, the last of the five entries.
                /// </summary>
                public static Resource<UnityEngine.Sprite> eyes
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; }
                }
                static IList<IResource> __ts_internal_recursiveLookupCache;
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }
                /// <summary>
                /// Called second by the character-level aggregation, so these five entries follow
                /// Kid's three in the combined list.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var temp = new List<IResource>();
                    temp.AddRange( GetContents() );
                    __ts_internal_recursiveLookupCache = temp;
                    return __ts_internal_recursiveLookupCache;
                }
                /// <summary>
                /// Narrows the five own entries by asset type.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
                }
                /// <summary>
                /// Unloads the five own entries of this stage.
                /// </summary>
                public static void UnloadAll()        
                {
                    TypeSafeUtil.UnloadAll( GetContents() );
                }
                void UnloadAllRecursive()        
                {
                    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
                }
            }
            /// <summary>
            /// Holds five entries, ordered nose, mouth, head, eyes and ear as indices 0 to 4.
            /// </summary>
            public sealed class Adult
            {
                static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{
			new Resource<UnityEngine.Sprite>("nose", "Characters/Character_ChuckNorris/Adult/nose"),
			new Resource<UnityEngine.Sprite>("mouth", "Characters/Character_ChuckNorris/Adult/mouth"),
			new Resource<UnityEngine.Sprite>("head", "Characters/Character_ChuckNorris/Adult/head"),
			new Resource<UnityEngine.Sprite>("eyes", "Characters/Character_ChuckNorris/Adult/eyes"),
			new Resource<UnityEngine.Sprite>("ear", "Characters/Character_ChuckNorris/Adult/ear"),		});
                private Adult()
                {
                }
                public static Resource<UnityEngine.Sprite> nose
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; }
                }
                public static Resource<UnityEngine.Sprite> mouth
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; }
                }
                public static Resource<UnityEngine.Sprite> head
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; }
                }
                public static Resource<UnityEngine.Sprite> eyes
                {
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; }
                }
                public static Resource<UnityEngine.Sprite> ear
                {
                    // Index 4, the last of the five entries.
                    get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; }
                }
                static IList<IResource> __ts_internal_recursiveLookupCache;
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }
                /// <summary>
                /// Called third by the character-level aggregation, so its five entries take
                /// combined positions 8 to 12.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if (__ts_internal_recursiveLookupCache != null)
                        return __ts_internal_recursiveLookupCache;

                    var temp = new List<IResource>();
                    temp.AddRange( GetContents() );
                    __ts_internal_recursiveLookupCache = temp;
                    return __ts_internal_recursiveLookupCache;
                }
                /// <summary>
                /// Narrows the five own entries by asset type.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
                }
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
                }
                /// <summary>
                /// Unloads the five own entries of this stage.
                /// </summary>
                public static void UnloadAll()        
                {
                    TypeSafeUtil.UnloadAll( GetContents() );
                }
                void UnloadAllRecursive()        
                {
                    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
                }
            }
            public sealed partial class Young
            {
                /// <summary>
                /// Declared without an initializer, so it starts as null.
                /// </summary>
                static IList<IResource> __ts_internal_resources;
                /// <summary>
                /// Starts null, like the cache fields in the other stages.
                /// </summary>
                static IList<IResource> __ts_internal_recursiveLookupCache;
            }
            /// <summary>
            /// The character level holds no entries of its own. The empty array makes GetContents
            /// return an empty list, so everything this character offers comes in through the
            /// nested classes that GetContentsRecursive pulls in.
            /// </summary>
            static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[]{
		});
            /// <summary>
            /// Holds the combined list after the first GetContentsRecursive call and is returned
            /// unchanged after that.
            /// </summary>
            static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// The private constructor prevents instances, leaving only the static members usable.
            /// </summary>
            private Character_ChuckNorris()
            {
            }
            /// <summary>
            /// Always returns the empty own list. Callers that want the stage sprites need
            /// GetContentsRecursive.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }
            /// <summary>
            /// Concatenates the own entries, then the recursive lists of Kid, Baby, Adult, Young
            /// and Portraits, in that fixed order, and caches the result. With the counts shown,
            /// Kid gives positions 0–2, Baby 3–7 and Adult 8–12, and Young and Portraits follow
            /// after those. Each nested call also fills that class's own cache.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                // Once the combined list is cached, entries added later to a nested class's cached
                // List do not appear here, because AddRange copied the references at build time.
                if (__ts_internal_recursiveLookupCache != null)
                    return __ts_internal_recursiveLookupCache;

                var temp = new List<IResource>();
                // Adds nothing, since the own array is empty, but it keeps the own-entries-first
                // order used by every other GetContentsRecursive.
                temp.AddRange( GetContents() );
                temp.AddRange( Characters.Character_ChuckNorris.Kid.GetContentsRecursive() );
                temp.AddRange( Characters.Character_ChuckNorris.Baby.GetContentsRecursive() );
                temp.AddRange( Characters.Character_ChuckNorris.Adult.GetContentsRecursive() );
                // Young's entries come after Adult's, so their combined positions start at 13.
                temp.AddRange( Characters.Character_ChuckNorris.Young.GetContentsRecursive() );
                // Portraits come last, so the combined list ends with its entries.
                temp.AddRange( Characters.Character_ChuckNorris.Portraits.GetContentsRecursive() );
                __ts_internal_recursiveLookupCache = temp;
                return __ts_internal_recursiveLookupCache;
            }
            /// <summary>
            /// Always yields an empty result, because the own array it narrows is empty.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource: UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
            }
            /// <summary>
            /// Narrows the full combined list, across every stage plus Portraits, to one asset
            /// type.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource: UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
            }
            /// <summary>
            /// Unloads the empty own list only, so the sprites of the nested stages stay loaded.
            /// </summary>
            public static void UnloadAll()        
            {
                TypeSafeUtil.UnloadAll( GetContents() );
            }
            /// <summary>
            /// Unloading the combined list is the path at this level that reaches every stage's
            /// sprites, and Portraits as well.
            /// </summary>
            void UnloadAllRecursive()        
            {
                TypeSafeUtil.UnloadAll( GetContentsRecursive() );
            }
        }
    }
}
