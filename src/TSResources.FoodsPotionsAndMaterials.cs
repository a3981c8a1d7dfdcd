/*
 * Gives typed, named access to fixed sets of sprite, text, prefab and settings assets, with one
 * nested class of TSResources per asset folder. Each class keeps its entries in one read-only list
 * that is built when the type initializes. Its named static properties read a fixed position in
 * that list and cast the element to the entry's declared type, so the list order and the property
 * indices must agree. GetContents hands out the list itself, while GetContentsRecursive copies it
 * once into a cached List. The generic overloads and UnloadAll pass one of these two lists to
 * TypeSafe.TypeSafeUtil, which does the filtering or unloading.
 */
using System.Collections.Generic;

public sealed partial class TSResources
{
  public sealed partial class Foods
  {
    /// <summary>
    /// Runs once, before the first read of any static member of Foods, so every property and method
    /// below can rely on the list already being assigned.
    /// </summary>
    static Foods()
    {
      // Array order, not the numbers in the names, sets each entry's index: food24 sits at 0,
      // food14 at 1, food8 at 2, and so on to food30 at 29, thirty entries in all. Each entry
      // takes its name and then a path, such as "food24" with "Foods/food24". The
      // ReadOnlyCollection wrapper makes Add, Remove and index assignment through IList throw
      // NotSupportedException, so the set cannot change after this point.
      __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
      {
        new TypeSafe.Resource<UnityEngine.Sprite>("food24", "Foods/food24")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food14", "Foods/food14")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food8", "Foods/food8")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food27", "Foods/food27")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food2", "Foods/food2")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food7", "Foods/food7")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food18", "Foods/food18")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food16", "Foods/food16")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food4", "Foods/food4")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food20", "Foods/food20")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food9", "Foods/food9")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food22", "Foods/food22")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food15", "Foods/food15")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food23", "Foods/food23")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food3", "Foods/food3")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food5", "Foods/food5")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food13", "Foods/food13")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food21", "Foods/food21")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food17", "Foods/food17")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food28", "Foods/food28")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food25", "Foods/food25")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food29", "Foods/food29")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food1", "Foods/food1")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food11", "Foods/food11")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food26", "Foods/food26")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food6", "Foods/food6")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food10", "Foods/food10")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food12", "Foods/food12")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food19", "Foods/food19")
        , new TypeSafe.Resource<UnityEngine.Sprite>("food30", "Foods/food30")
      });
    }

    /// <summary>
    /// Returns element 1, the entry built with "food14" and "Foods/food14". Inserting or reordering
    /// entries in the array above shifts every later index, so each property must be renumbered
    /// with the array or it will return a different sprite. The cast succeeds for any index from 0
    /// to 29 because every Foods entry is constructed as a Sprite resource.
    /// </summary>
    public static TypeSafe.Resource<UnityEngine.Sprite> food14 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food8 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food27 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food2 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food7 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food18 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food16 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[7]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food4 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[8]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food20 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[9]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food9 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[10]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food22 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[11]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food15 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[12]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food23 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[13]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food3 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[14]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food5 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[15]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food13 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[16]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food21 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[17]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food17 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[18]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food28 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[19]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food25 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[20]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food29 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[21]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food1 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[22]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food11 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[23]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food26 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[24]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food6 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[25]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food10 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[26]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food12 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[27]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> food19 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[28]; } }
    /// <summary>
    /// Index 29 is the last slot of the thirty-entry array. A property pointing past it would throw
    /// ArgumentOutOfRangeException when read.
    /// </summary>
    public static TypeSafe.Resource<UnityEngine.Sprite> food30 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[29]; } }


    /// <summary>
    /// Returns the read-only list itself rather than a copy, so every call yields the same object
    /// and callers cannot change its contents.
    /// </summary>
    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      // After the first call fills the cache, every later call returns that same List instance
      // without building it again.
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      // The copy holds only this class's own entries in array order, so for Foods it has the same
      // thirty items as GetContents, but in a writable List.
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      // Stored before it is returned. Because this is a plain List, anything a caller adds to or
      // removes from it stays in the cache and is seen by later calls and by the recursive generic
      // overload.
      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      // Passes the flat read-only list and the requested type to TypeSafeUtil.GetResourcesOfType
      // and returns that call's result unchanged.
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      // Works like the generic GetContents but reads from the cached recursive list, so the first
      // call also builds that cache.
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Passes only the flat list to TypeSafeUtil.UnloadAll. What unloading does to each entry is
      // decided in that method.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      // Uses the recursive list, so calling it fills the cache if it is still null.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Four potion sprites are held in a list made by a field initializer, which runs during type
  /// initialization, before any static member is read.
  /// </summary>
  public sealed class Potions
  {
    /// <summary>
    /// Indices follow the order of declaration: potion_zombie is 0, potion_adult 1, potion_baby 2
    /// and potion_sleep 3.
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
    {
      new TypeSafe.Resource<UnityEngine.Sprite>("potion_zombie", "Potions/potion_zombie")
      , new TypeSafe.Resource<UnityEngine.Sprite>("potion_adult", "Potions/potion_adult")
      , new TypeSafe.Resource<UnityEngine.Sprite>("potion_baby", "Potions/potion_baby")
      , new TypeSafe.Resource<UnityEngine.Sprite>("potion_sleep", "Potions/potion_sleep")
    });

    /// <summary>
    /// The private, empty constructor means no code outside the class can create an instance, so
    /// all access goes through the static members.
    /// </summary>
    Potions() {}

    public static TypeSafe.Resource<UnityEngine.Sprite> potion_zombie { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> potion_adult { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> potion_baby { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
    /// <summary>
    /// Index 3 is the last of the four entries. The cast matches because every entry in this array
    /// is constructed as a Sprite resource.
    /// </summary>
    public static TypeSafe.Resource<UnityEngine.Sprite> potion_sleep { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }


    /// <summary>
    /// Stays null until GetContentsRecursive first runs. Null is the only sign that the copy has
    /// not been built yet.
    /// </summary>
    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      // For Potions the cached copy holds the same four entries in the same order as the read-only
      // list.
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      // Given the Potions list, the helper receives four Sprite resources.
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Unloads only the four entries of the flat list.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Holds two TextAsset entries instead of sprites, and its properties cast to TextAsset
  /// resources.
  /// </summary>
  public sealed class locales
  {
    /// <summary>
    /// A property name need not equal the last segment of its path: the second entry is named
    /// "_locales" while its path is "locales/locales".
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
    {
      new TypeSafe.Resource<UnityEngine.TextAsset>("localesversion", "locales/localesversion")
      , new TypeSafe.Resource<UnityEngine.TextAsset>("_locales", "locales/locales")
    });

    locales() {}

    /// <summary>
    /// Reads index 0, the entry with path "locales/locales" version file name "localesversion".
    /// </summary>
    public static TypeSafe.Resource<UnityEngine.TextAsset> localesversion { get { return (TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[0]; } }
    /// <summary>
    /// Reads index 1, so it returns the entry built with "_locales" and "locales/locales". Swapping
    /// the two array entries would make this property and localesversion return each other's asset.
    /// </summary>
    public static TypeSafe.Resource<UnityEngine.TextAsset> _locales { get { return (TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[1]; } }


    /// <summary>
    /// Null until GetContentsRecursive first runs. Afterwards it holds a two-item copy of the list.
    /// </summary>
    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      // A non-null cache is returned as it stands, even if a caller has changed it since it was
      // built.
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      // Given this list, the helper receives two TextAsset resources.
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Unloads both TextAsset entries through TypeSafeUtil.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Holds six material sprites in one folder, in the same list-and-index pattern as Potions.
  /// </summary>
  public sealed class Materials
  {
    /// <summary>
    /// Positions run from material_cloth at 0 to material_brick at 5. Every path uses the
    /// "Materials/" prefix followed by the entry's name.
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
    {
      new TypeSafe.Resource<UnityEngine.Sprite>("material_cloth", "Materials/material_cloth")
      , new TypeSafe.Resource<UnityEngine.Sprite>("material_wood", "Materials/material_wood")
      , new TypeSafe.Resource<UnityEngine.Sprite>("material_screw", "Materials/material_screw")
      , new TypeSafe.Resource<UnityEngine.Sprite>("material_zipper", "Materials/material_zipper")
      , new TypeSafe.Resource<UnityEngine.Sprite>("material_scotch", "Materials/material_scotch")
      , new TypeSafe.Resource<UnityEngine.Sprite>("material_brick", "Materials/material_brick")
    });

    Materials() {}

    public static TypeSafe.Resource<UnityEngine.Sprite> material_cloth { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> material_wood { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> material_screw { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> material_zipper { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
    public static TypeSafe.Resource<UnityEngine.Sprite> material_scotch { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }
    /// <summary>
    /// Index 5 is the last valid position in this six-entry list.
    /// </summary>
    public static TypeSafe.Resource<UnityEngine.Sprite> material_brick { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; } }


    /// <summary>
    /// Null until the first recursive lookup. Afterwards it holds the six material entries in array
    /// order.
    /// </summary>
    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      // Later calls skip building the list and return the same six-item List.
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      // Given the Materials list, the helper receives six Sprite resources.
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Unloads the six entries through the shared TypeSafeUtil helper.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Holds one PrefabResource rather than a typed Resource. Its property casts to PrefabResource,
  /// so the entry must be constructed as that type.
  /// </summary>
  public sealed class SoundManager
  {
    /// <summary>
    /// The only entry is named "_SoundManager" and its path is "SoundManager/SoundManager". With a
    /// single element, index 0 is the only valid position.
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
    {
      new TypeSafe.PrefabResource("_SoundManager", "SoundManager/SoundManager")
    });

    SoundManager() {}

    /// <summary>
    /// The leading underscore keeps this property's name different from the enclosing class name
    /// SoundManager, since C# does not allow a member to share its enclosing type's name.
    /// </summary>
    public static TypeSafe.PrefabResource _SoundManager { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }


    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    /// <summary>
    /// For this class the cached copy holds exactly one entry.
    /// </summary>
    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Unloads the single prefab entry.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Holds one settings asset, typed by the GameAnalyticsSDK Setup.Settings class.
  /// </summary>
  public sealed class GameAnalytics
  {
    /// <summary>
    /// The global:: prefix makes the compiler look up GameAnalyticsSDK from the root namespace, so
    /// names inside TSResources, such as this nested GameAnalytics class, cannot shadow it.
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
    {
      new TypeSafe.Resource<global::GameAnalyticsSDK.Setup.Settings>("Settings", "GameAnalytics/Settings")
    });

    GameAnalytics() {}

    /// <summary>
    /// Casts index 0 to a resource of the SDK Settings type, the same type the array entry is
    /// constructed with. Any other type would make the cast throw InvalidCastException.
    /// </summary>
    public static TypeSafe.Resource<global::GameAnalyticsSDK.Setup.Settings> Settings { get { return (TypeSafe.Resource<global::GameAnalyticsSDK.Setup.Settings>)__ts_internal_resources[0]; } }


    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    /// <summary>
    /// The cached copy holds the one Settings entry.
    /// </summary>
    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      // Given this list, the helper receives one Settings resource.
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Unloads the Settings entry through TypeSafeUtil.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Holds one prefab, Prop_visithouse_gift, and exposes it through a PrefabResource property.
  /// </summary>
  public sealed class Deco_Present
  {
    /// <summary>
    /// The entry's name and the last segment of its path match: "Prop_visithouse_gift" and
    /// "Deco_Present/Prop_visithouse_gift".
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
    {
      new TypeSafe.PrefabResource("Prop_visithouse_gift", "Deco_Present/Prop_visithouse_gift")
    });

    Deco_Present() {}

    /// <summary>
    /// Index 0 is the only position in this list.
    /// </summary>
    public static TypeSafe.PrefabResource Prop_visithouse_gift { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }


    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    /// <summary>
    /// The cached copy holds the one prefab entry.
    /// </summary>
    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Unloads the single prefab entry.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Holds one sprite. Its entry is separate from the Deco_Present prefab, with its own type and
  /// path.
  /// </summary>
  public sealed class VisitHouse
  {
    /// <summary>
    /// The path "VisitHouse/sprite_visithouse_gift" places this entry in the VisitHouse folder,
    /// matching the class name.
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
    {
      new TypeSafe.Resource<UnityEngine.Sprite>("sprite_visithouse_gift", "VisitHouse/sprite_visithouse_gift")
    });

    VisitHouse() {}

    /// <summary>
    /// Casts index 0 to a Sprite resource, the type the array entry is constructed with.
    /// </summary>
    public static TypeSafe.Resource<UnityEngine.Sprite> sprite_visithouse_gift { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }


    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    /// <summary>
    /// The cached copy holds the one sprite entry.
    /// </summary>
    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Unloads the single sprite entry.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  /// <summary>
  /// Holds one prefab, IAPPurchaser, in the same single-entry pattern as SoundManager.
  /// </summary>
  public sealed class IAPs
  {
    /// <summary>
    /// The path "IAPs/IAPPurchaser" follows the same folder-plus-name form as the other classes.
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[]
    {
      new TypeSafe.PrefabResource("IAPPurchaser", "IAPs/IAPPurchaser")
    });

    IAPs() {}

    /// <summary>
    /// Index 0 is the only valid position, and the cast matches the PrefabResource the array entry
    /// is built as.
    /// </summary>
    public static TypeSafe.PrefabResource IAPPurchaser { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }


    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      return __ts_internal_resources;
    }

    /// <summary>
    /// The cached copy holds the one prefab entry.
    /// </summary>
    public static IList<TypeSafe.IResource> GetContentsRecursive()
    {
      if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
      List<TypeSafe.IResource> resources = new List<TypeSafe.IResource>();
      resources.AddRange(GetContents());

      __ts_internal_recursiveLookupCache = resources;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    public static List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    public static void UnloadAll()
    {
      // Unloads the single prefab entry.
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }

    private void UnloadAllRecursive()
    {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
  }

  public sealed partial class Sprite_Assets
  {
    /// <summary>
    /// Has no initializer here. Until something assigns it, the field stays null, GetContents
    /// returns null and reading skills throws NullReferenceException.
    /// </summary>
    static IList<TypeSafe.IResource> __ts_internal_resources;

    Sprite_Assets() {}

    /// <summary>
    /// Reads index 0 and casts it to a Sprite resource, so the first element of the list must be a
    /// Sprite entry.
    /// </summary>
    public static TypeSafe.Resource<UnityEngine.Sprite> skills { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }


    /// <summary>
    /// Uses the same convention as the other classes' caches, where null means the recursive copy
    /// has not been built.
    /// </summary>
    private static IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

    public static IList<TypeSafe.IResource> GetContents()
    {
      // Returns whatever list the field currently refers to, with no copy and no null check.
      return __ts_internal_resources;
    }
  }
}
