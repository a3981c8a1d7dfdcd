/*
 * Builds a static catalog of character sprite resources as nested classes that follow a folder
 * tree. Each class keeps a read-only list of Resource<Sprite> entries, and its named properties
 * read that list at fixed positions, so the order of each array is what ties a property to its
 * asset. GetContentsRecursive joins a class's own list with its child classes' recursive lists in
 * a fixed order, then stores the result in a static cache on the first call. The generic overloads
 * and the unload methods all start from GetContents or GetContentsRecursive and hand the list to
 * TypeSafeUtil, so filtering and unloading follow the same tree walk.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TypeSafe;
using UnityEngine;
using Object = UnityEngine.Object;


public sealed partial class TSResources
{
  public sealed partial class Characters
  {
    /// <summary>
    /// The runtime runs this once, before any static member of Characters is first used, so the
    /// single sonrojado entry is in the list before anything reads it.
    /// </summary>
    static Characters()
    {
      // Wrapping the array in ReadOnlyCollection makes Add and Remove on the exposed list throw
      // NotSupportedException, so callers cannot change the catalog through it.
      __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
        new Resource<Sprite>(@"sonrojado", @"Characters/sonrojado"),
      });
    }

    /// <summary>
    /// Flattens everything under Characters into one list: its own entries first, then each child's
    /// full recursive list in the order written below. The first call builds and stores the list.
    /// Every later call returns that same List object without rebuilding it, so changes a caller
    /// makes to the returned list show up in every later result.
    /// </summary>
    public static IList<IResource> GetContentsRecursive()
    {
      // A non-null cache means an earlier call finished the whole walk, so it is returned as is.
      if (__ts_internal_recursiveLookupCache != null)
      {
        return __ts_internal_recursiveLookupCache;
      }
      // A new List is needed because the read-only collection from GetContents cannot grow, and
      // AddRange has to append each child's entries.
      List<IResource> resource_list = new List<IResource>();
      // Own entries go first, so the flat list begins with this level's resources before any
      // child's.
      resource_list.AddRange(GetContents());
      // A child's recursive call may build and cache its own subtree here, so the first call at
      // this level also fills the caches of every child level it walks.
      resource_list.AddRange(TSResources.Characters.Character_PaulaGonu.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Rato.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Rubius.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_BRKsEDU.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Goblin.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Empty.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Gatete.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Fernanfloo.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_byViruZz.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Malena.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_ChuckNorris.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Evrelio.GetContentsRecursive());
      resource_list.AddRange(TSResources.Characters.Character_Egg.GetContentsRecursive());
      // The cache is set only after every child has been appended. If a child call throws, this
      // field stays null and the next call starts the walk over.
      __ts_internal_recursiveLookupCache = resource_list;
      return __ts_internal_recursiveLookupCache;
    }
    /// <summary>
    /// Filters only this level's own entries, not its children, through
    /// TypeSafeUtil.GetResourcesOfType; use the recursive overload to include the subtree.
    /// </summary>
    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }
    /// <summary>
    /// Same filter over the flattened subtree, so the first call also pays the cost of building the
    /// recursive cache.
    /// </summary>
    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }
    /// <summary>
    /// Unloads only this level's own entries; resources held by the child classes are not passed to
    /// TypeSafeUtil.UnloadAll.
    /// </summary>
    public static void UnloadAll()
    {
      TypeSafeUtil.UnloadAll(GetContents());
    }
    /// <summary>
    /// Passes the whole flattened subtree, own entries plus every child's, to
    /// TypeSafeUtil.UnloadAll.
    /// </summary>
    private void UnloadAllRecursive()
    {
      TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }

    /// <summary>
    /// Groups one character's stage folders and its portraits as five nested classes. Its own list
    /// is empty, so everything it offers comes from those classes through GetContentsRecursive.
    /// </summary>
    public sealed class Character_PaulaGonu
    {
      /// <summary>
      /// The private constructor prevents instances, so all access goes through static members.
      /// </summary>
      private Character_PaulaGonu()
      {
      }

      /// <summary>
      /// Returns the empty read-only list, so GetContents&lt;TResource&gt;() and UnloadAll at this
      /// level act on no resources.
      /// </summary>
      public static IList<IResource> GetContents()
      {
        return __ts_internal_resources;
      }
      /// <summary>
      /// Worked size: 0 own entries, then Young 6, Baby 8, Kid 6, Adult 8 and Portraits 5, giving a
      /// 33-entry list. Its first item is the Young nose sprite and its last is the Baby portrait.
      /// </summary>
      public static IList<IResource> GetContentsRecursive()
      {
        if (__ts_internal_recursiveLookupCache != null)
        {
          return __ts_internal_recursiveLookupCache;
        }
        List<IResource> resource_list = new List<IResource>();
        resource_list.AddRange(GetContents());
        // These lines decide where each stage's sprites sit in the returned list; reordering them
        // moves every later entry's position.
        resource_list.AddRange(TSResources.Characters.Character_PaulaGonu.Young.GetContentsRecursive());
        resource_list.AddRange(TSResources.Characters.Character_PaulaGonu.Baby.GetContentsRecursive());
        resource_list.AddRange(TSResources.Characters.Character_PaulaGonu.Kid.GetContentsRecursive());
        resource_list.AddRange(TSResources.Characters.Character_PaulaGonu.Adult.GetContentsRecursive());
        resource_list.AddRange(TSResources.Characters.Character_PaulaGonu.Portraits.GetContentsRecursive());
        __ts_internal_recursiveLookupCache = resource_list;
        return __ts_internal_recursiveLookupCache;
      }
      public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
      {
        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
      }
      public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
      {
        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
      }
      public static void UnloadAll()
      {
        TypeSafeUtil.UnloadAll(GetContents());
      }
      private void UnloadAllRecursive()
      {
        TypeSafeUtil.UnloadAll(GetContentsRecursive());
      }
      /// <summary>
      /// Initialized inline with an empty array, which makes this level only a container for its
      /// nested classes.
      /// </summary>
      private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
        });
      /// <summary>
      /// Null until the first GetContentsRecursive call fills it.
      /// </summary>
      private static IList<IResource> __ts_internal_recursiveLookupCache;

      /// <summary>
      /// Holds six body-part sprites for one stage; each named property returns the list entry at a
      /// fixed array position.
      /// </summary>
      public sealed class Young
      {
        private Young()
        {
        }

        /// <summary>
        /// The field below has no initializer, so this constructor must assign the list before any
        /// property or method of Young reads it; otherwise they would see null.
        /// </summary>
        static Young()
        {
          // The second argument is the folder nesting plus the first argument; for example, head
          // maps to the path ending in /Young/head.
          __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
            new Resource<Sprite>(@"nose", @"Characters/Character_PaulaGonu/Young/nose"),
            new Resource<Sprite>(@"ear", @"Characters/Character_PaulaGonu/Young/ear"),
            new Resource<Sprite>(@"head", @"Characters/Character_PaulaGonu/Young/head"),
            new Resource<Sprite>(@"pelo_01", @"Characters/Character_PaulaGonu/Young/pelo_01"),
            new Resource<Sprite>(@"patilla", @"Characters/Character_PaulaGonu/Young/patilla"),
            new Resource<Sprite>(@"pelo02", @"Characters/Character_PaulaGonu/Young/pelo02"),
          });
        }

        /// <summary>
        /// These indices must match the array above: nose is 0 and pelo02 is 5. Moving an array
        /// entry without changing its index here returns the wrong sprite.
        /// </summary>
        public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
        public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
        public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
        public static Resource<Sprite> pelo_01 { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
        public static Resource<Sprite> patilla { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
        public static Resource<Sprite> pelo02 { get { return (Resource<Sprite>)__ts_internal_resources[5]; } }

        public static IList<IResource> GetContents()
        {
          return __ts_internal_resources;
        }
        /// <summary>
        /// With no child classes, the flattened list is a new List holding the same six entries. It
        /// is still a separate object, cached on the first call.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
          if (__ts_internal_recursiveLookupCache != null)
          {
            return __ts_internal_recursiveLookupCache;
          }
          List<IResource> resource_list = new List<IResource>();
          resource_list.AddRange(GetContents());
          __ts_internal_recursiveLookupCache = resource_list;
          return __ts_internal_recursiveLookupCache;
        }
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        public static void UnloadAll()
        {
          TypeSafeUtil.UnloadAll(GetContents());
        }
        private void UnloadAllRecursive()
        {
          TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        /// <summary>
        /// Set only by the static constructor; its positions back the named properties.
        /// </summary>
        private static IList<IResource> __ts_internal_resources;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
      }

      /// <summary>
      /// Same shape as Young, but with eight entries that add mouth and eyes. The order differs, so
      /// an index from one stage does not name the same part in another: nose is 0 in Young but 7
      /// here.
      /// </summary>
      public sealed class Baby
      {
        private Baby()
        {
        }

        static Baby()
        {
          // Eight entries, so valid indices for the properties below run from 0 to 7.
          __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
            new Resource<Sprite>(@"patilla", @"Characters/Character_PaulaGonu/Baby/patilla"),
            new Resource<Sprite>(@"mouth", @"Characters/Character_PaulaGonu/Baby/mouth"),
            new Resource<Sprite>(@"head", @"Characters/Character_PaulaGonu/Baby/head"),
            new Resource<Sprite>(@"ear", @"Characters/Character_PaulaGonu/Baby/ear"),
            new Resource<Sprite>(@"eyes", @"Characters/Character_PaulaGonu/Baby/eyes"),
            new Resource<Sprite>(@"pelo02", @"Characters/Character_PaulaGonu/Baby/pelo02"),
            new Resource<Sprite>(@"pelo_01", @"Characters/Character_PaulaGonu/Baby/pelo_01"),
            new Resource<Sprite>(@"nose", @"Characters/Character_PaulaGonu/Baby/nose"),
          });
        }

        /// <summary>
        /// patilla is 0 here but 4 in Young; each stage's indices follow only its own array.
        /// </summary>
        public static Resource<Sprite> patilla { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
        public static Resource<Sprite> mouth { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
        public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
        public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
        public static Resource<Sprite> eyes { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
        public static Resource<Sprite> pelo02 { get { return (Resource<Sprite>)__ts_internal_resources[5]; } }
        public static Resource<Sprite> pelo_01 { get { return (Resource<Sprite>)__ts_internal_resources[6]; } }
        public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[7]; } }

        public static IList<IResource> GetContents()
        {
          return __ts_internal_resources;
        }
        /// <summary>
        /// Adds nothing beyond this class's own eight entries, since Baby has no child classes.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
          if (__ts_internal_recursiveLookupCache != null)
          {
            return __ts_internal_recursiveLookupCache;
          }
          List<IResource> resource_list = new List<IResource>();
          resource_list.AddRange(GetContents());
          __ts_internal_recursiveLookupCache = resource_list;
          return __ts_internal_recursiveLookupCache;
        }
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        public static void UnloadAll()
        {
          TypeSafeUtil.UnloadAll(GetContents());
        }
        private void UnloadAllRecursive()
        {
          TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        private static IList<IResource> __ts_internal_resources;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
      }

      /// <summary>
      /// Six entries like Young, but ordered differently: nose is still 0, while ear moves to 5.
      /// </summary>
      public sealed class Kid
      {
        private Kid()
        {
        }

        static Kid()
        {
          __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
            new Resource<Sprite>(@"nose", @"Characters/Character_PaulaGonu/Kid/nose"),
            new Resource<Sprite>(@"patilla", @"Characters/Character_PaulaGonu/Kid/patilla"),
            new Resource<Sprite>(@"pelo_01", @"Characters/Character_PaulaGonu/Kid/pelo_01"),
            new Resource<Sprite>(@"head", @"Characters/Character_PaulaGonu/Kid/head"),
            new Resource<Sprite>(@"pelo02", @"Characters/Character_PaulaGonu/Kid/pelo02"),
            new Resource<Sprite>(@"ear", @"Characters/Character_PaulaGonu/Kid/ear"),
          });
        }

        /// <summary>
        /// The cast is not checked at compile time. It succeeds because every entry above is built
        /// as Resource&lt;Sprite&gt;, and it would throw InvalidCastException for any other type.
        /// </summary>
        public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
        public static Resource<Sprite> patilla { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
        public static Resource<Sprite> pelo_01 { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
        public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
        public static Resource<Sprite> pelo02 { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
        public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[5]; } }

        public static IList<IResource> GetContents()
        {
          return __ts_internal_resources;
        }
        /// <summary>
        /// Returns the cached six-entry list after the first call; the parent's recursive walk
        /// places these entries right after Baby's.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
          if (__ts_internal_recursiveLookupCache != null)
          {
            return __ts_internal_recursiveLookupCache;
          }
          List<IResource> resource_list = new List<IResource>();
          resource_list.AddRange(GetContents());
          __ts_internal_recursiveLookupCache = resource_list;
          return __ts_internal_recursiveLookupCache;
        }
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        public static void UnloadAll()
        {
          TypeSafeUtil.UnloadAll(GetContents());
        }
        private void UnloadAllRecursive()
        {
          TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        private static IList<IResource> __ts_internal_resources;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
      }

      /// <summary>
      /// Eight entries with the same parts as Baby, in another order that starts with pelo02.
      /// </summary>
      public sealed class Adult
      {
        private Adult()
        {
        }

        static Adult()
        {
          __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
            new Resource<Sprite>(@"pelo02", @"Characters/Character_PaulaGonu/Adult/pelo02"),
            new Resource<Sprite>(@"pelo_01", @"Characters/Character_PaulaGonu/Adult/pelo_01"),
            new Resource<Sprite>(@"ear", @"Characters/Character_PaulaGonu/Adult/ear"),
            new Resource<Sprite>(@"mouth", @"Characters/Character_PaulaGonu/Adult/mouth"),
            new Resource<Sprite>(@"nose", @"Characters/Character_PaulaGonu/Adult/nose"),
            new Resource<Sprite>(@"patilla", @"Characters/Character_PaulaGonu/Adult/patilla"),
            new Resource<Sprite>(@"head", @"Characters/Character_PaulaGonu/Adult/head"),
            new Resource<Sprite>(@"eyes", @"Characters/Character_PaulaGonu/Adult/eyes"),
          });
        }

        /// <summary>
        /// pelo02 is 0 here but 5 in both Young and Baby, so indices cannot be copied between stage
        /// classes.
        /// </summary>
        public static Resource<Sprite> pelo02 { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
        public static Resource<Sprite> pelo_01 { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
        public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
        public static Resource<Sprite> mouth { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
        public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
        public static Resource<Sprite> patilla { get { return (Resource<Sprite>)__ts_internal_resources[5]; } }
        public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[6]; } }
        public static Resource<Sprite> eyes { get { return (Resource<Sprite>)__ts_internal_resources[7]; } }

        public static IList<IResource> GetContents()
        {
          return __ts_internal_resources;
        }
        public static IList<IResource> GetContentsRecursive()
        {
          if (__ts_internal_recursiveLookupCache != null)
          {
            return __ts_internal_recursiveLookupCache;
          }
          List<IResource> resource_list = new List<IResource>();
          resource_list.AddRange(GetContents());
          __ts_internal_recursiveLookupCache = resource_list;
          return __ts_internal_recursiveLookupCache;
        }
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Unloads only the eight Adult sprites; other stages keep theirs.
        /// </summary>
        public static void UnloadAll()
        {
          TypeSafeUtil.UnloadAll(GetContents());
        }
        private void UnloadAllRecursive()
        {
          TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        private static IList<IResource> __ts_internal_resources;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
      }

      /// <summary>
      /// Five portrait sprites named Kid, Egg, Adult, Young and Baby, rather than body parts.
      /// </summary>
      public sealed class Portraits
      {
        private Portraits()
        {
        }

        static Portraits()
        {
          __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
            new Resource<Sprite>(@"Kid", @"Characters/Character_PaulaGonu/Portraits/Kid"),
            new Resource<Sprite>(@"Egg", @"Characters/Character_PaulaGonu/Portraits/Egg"),
            new Resource<Sprite>(@"Adult", @"Characters/Character_PaulaGonu/Portraits/Adult"),
            new Resource<Sprite>(@"Young", @"Characters/Character_PaulaGonu/Portraits/Young"),
            new Resource<Sprite>(@"Baby", @"Characters/Character_PaulaGonu/Portraits/Baby"),
          });
        }

        /// <summary>
        /// Inside Portraits, the simple name Kid refers to this Sprite property, not to the sibling
        /// Kid class, because member lookup checks this class first.
        /// </summary>
        public static Resource<Sprite> Kid { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
        public static Resource<Sprite> Egg { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
        public static Resource<Sprite> Adult { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
        public static Resource<Sprite> Young { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
        public static Resource<Sprite> Baby { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }

        public static IList<IResource> GetContents()
        {
          return __ts_internal_resources;
        }
        public static IList<IResource> GetContentsRecursive()
        {
          if (__ts_internal_recursiveLookupCache != null)
          {
            return __ts_internal_recursiveLookupCache;
          }
          List<IResource> resource_list = new List<IResource>();
          resource_list.AddRange(GetContents());
          __ts_internal_recursiveLookupCache = resource_list;
          return __ts_internal_recursiveLookupCache;
        }
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Acts only on the five portraits; the stage body-part sprites are not in this list.
        /// </summary>
        public static void UnloadAll()
        {
          TypeSafeUtil.UnloadAll(GetContents());
        }
        private void UnloadAllRecursive()
        {
          TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        private static IList<IResource> __ts_internal_resources;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
      }
    }

    public sealed partial class Character_Rato
    {
      /// <summary>
      /// The private constructor prevents instances; as in the first character class, everything
      /// here is static.
      /// </summary>
      private Character_Rato()
      {
      }

      /// <summary>
      /// The own list is empty, so this returns no resources; this class's assets live in its
      /// nested classes.
      /// </summary>
      public static IList<IResource> GetContents()
      {
        return __ts_internal_resources;
      }
      /// <summary>
      /// Walks children in a different order from the first character class: Portraits first, then
      /// Baby, Kid, Adult and Young. Here the portraits lead the flattened list instead of coming
      /// last.
      /// </summary>
      public static IList<IResource> GetContentsRecursive()
      {
        if (__ts_internal_recursiveLookupCache != null)
        {
          return __ts_internal_recursiveLookupCache;
        }
        List<IResource> resource_list = new List<IResource>();
        resource_list.AddRange(GetContents());
        resource_list.AddRange(TSResources.Characters.Character_Rato.Portraits.GetContentsRecursive());
        resource_list.AddRange(TSResources.Characters.Character_Rato.Baby.GetContentsRecursive());
        resource_list.AddRange(TSResources.Characters.Character_Rato.Kid.GetContentsRecursive());
        resource_list.AddRange(TSResources.Characters.Character_Rato.Adult.GetContentsRecursive());
        resource_list.AddRange(TSResources.Characters.Character_Rato.Young.GetContentsRecursive());
        __ts_internal_recursiveLookupCache = resource_list;
        return __ts_internal_recursiveLookupCache;
      }
      public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
      {
        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
      }
      public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
      {
        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
      }
      public static void UnloadAll()
      {
        TypeSafeUtil.UnloadAll(GetContents());
      }
      private void UnloadAllRecursive()
      {
        TypeSafeUtil.UnloadAll(GetContentsRecursive());
      }
      /// <summary>
      /// An empty inline list, as in the first character class, so own-level filtering and
      /// unloading act on nothing.
      /// </summary>
      private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[] {
        });
      private static IList<IResource> __ts_internal_recursiveLookupCache;

      public sealed partial class Portraits
      {
        private Portraits()
        {
        }

        /// <summary>
        /// The order here is Egg, Young, Kid, Baby, Adult. In the first character's Portraits, Egg
        /// is at 1 and Kid at 0, so portrait indices are per class.
        /// </summary>
        public static Resource<Sprite> Egg { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
        public static Resource<Sprite> Young { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
        public static Resource<Sprite> Kid { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
        public static Resource<Sprite> Baby { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
        public static Resource<Sprite> Adult { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }

        public static IList<IResource> GetContents()
        {
          return __ts_internal_resources;
        }
        /// <summary>
        /// Read by the five properties above and returned by GetContents.
        /// </summary>
        private static IList<IResource> __ts_internal_resources;
        private static IList<IResource> __ts_internal_recursiveLookupCache;
      }
    }
  }
}
