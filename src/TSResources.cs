public sealed partial class TSResources {
  private const string _tsInternal = "1.2.2-Unity5";
  private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources;
  private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
  /// <summary>
  /// Runs once, before the first use of any static member of TSResources, so the properties below
  /// can index into the list without a null check. Entry order is significant: each property reads
  /// a fixed position in this list.
  /// </summary>
  static TSResources() {
    // The ReadOnlyCollection wrapper stops callers of GetContents from adding, removing or
    // replacing entries, so the fixed indices stay valid. Each entry takes two strings. At this
    // top level the two are identical, while the DuelViewer entries show the second one carrying a
    // folder prefix. If you insert or reorder entries here, you must renumber every property that
    // reads a later position.
    __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
        new TypeSafe.PrefabResource("UIFakeStoreCanvas", "UIFakeStoreCanvas"),
        new TypeSafe.Resource<UnityEngine.TextAsset>("LineBreaking Leading Characters", "LineBreaking Leading Characters"),
        new TypeSafe.PrefabResource("background_wardrobe", "background_wardrobe"),
        new TypeSafe.Resource<UnityEngine.TextAsset>("BillingMode", "BillingMode"),
        new TypeSafe.Resource<UnityEngine.TextAsset>("datos_din", "datos_din"),
        new TypeSafe.Resource<Facebook.Unity.Settings.FacebookSettings>("FacebookSettings", "FacebookSettings"),
        new TypeSafe.Resource<UnityEngine.Shader>("ClearStencil", "ClearStencil"),
        new TypeSafe.Resource<UnityEngine.TextAsset>("datos_est", "datos_est"),
        new TypeSafe.Resource<UnityEngine.Shader>("SpriteMask", "SpriteMask"),
        new TypeSafe.Resource<UnityEngine.TextAsset>("LineBreaking Following Characters", "LineBreaking Following Characters"),
        new TypeSafe.Resource<UnityEngine.Shader>("SpriteDefault", "SpriteDefault"),
        new TypeSafe.Resource<UnityEngine.Shader>("SpriteDiffuse", "SpriteDiffuse")});
  }
  /// <summary>
  /// Having no access modifier, this constructor is private, so TSResources cannot be instantiated
  /// and is used only through its static members.
  /// </summary>
  TSResources() {
  }
  /// <summary>
  /// Each property casts the entry at its fixed index to the type it declares. For example, index 0
  /// is built as a PrefabResource for "UIFakeStoreCanvas", so this cast succeeds. If the array
  /// order changed so that a Resource&lt;TextAsset&gt; sat at index 0, the cast would throw
  /// InvalidCastException on first access.
  /// </summary>
  public static TypeSafe.PrefabResource UIFakeStoreCanvas { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
  public static TypeSafe.Resource<UnityEngine.TextAsset> LineBreaking_Leading_Characters { get { return (TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[1]; } }
  public static TypeSafe.PrefabResource background_wardrobe { get { return (TypeSafe.PrefabResource)__ts_internal_resources[2]; } }
  public static TypeSafe.Resource<UnityEngine.TextAsset> BillingMode { get { return (TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[3]; } }
  public static TypeSafe.Resource<UnityEngine.TextAsset> datos_din { get { return (TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[4]; } }
  /// <summary>
  /// Typed with the Facebook SDK's settings class, so a caller gets a Resource of that concrete
  /// type rather than of a general Unity object.
  /// </summary>
  public static TypeSafe.Resource<Facebook.Unity.Settings.FacebookSettings> FacebookSettings { get { return (TypeSafe.Resource<Facebook.Unity.Settings.FacebookSettings>)__ts_internal_resources[5]; } }
  public static TypeSafe.Resource<UnityEngine.Shader> ClearStencil { get { return (TypeSafe.Resource<UnityEngine.Shader>)__ts_internal_resources[6]; } }
  public static TypeSafe.Resource<UnityEngine.TextAsset> datos_est { get { return (TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[7]; } }
  public static TypeSafe.Resource<UnityEngine.Shader> SpriteMask { get { return (TypeSafe.Resource<UnityEngine.Shader>)__ts_internal_resources[8]; } }
  public static TypeSafe.Resource<UnityEngine.TextAsset> LineBreaking_Following_Characters { get { return (TypeSafe.Resource<UnityEngine.TextAsset>)__ts_internal_resources[9]; } }
  public static TypeSafe.Resource<UnityEngine.Shader> SpriteDefault { get { return (TypeSafe.Resource<UnityEngine.Shader>)__ts_internal_resources[10]; } }
  public static TypeSafe.Resource<UnityEngine.Shader> SpriteDiffuse { get { return (TypeSafe.Resource<UnityEngine.Shader>)__ts_internal_resources[11]; } }
  /// <summary>
  /// Returns the same read-only collection instance on every call, not a copy. It holds only the
  /// twelve entries declared directly on TSResources; nothing from the nested classes is included.
  /// </summary>
  public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() {
    return __ts_internal_resources;
  }
  /// <summary>
  /// Builds a flat list in depth-first order: first this class's own entries, then each nested
  /// class's full recursive list, appended in the order the calls appear. The result is stored so
  /// later calls skip the rebuild.
  /// </summary>
  public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
    // The entry set is fixed once the static constructor has run, so a list built once stays
    // correct and can be returned as-is on every later call.
    if (__ts_internal_recursiveLookupCache != null)
      return __ts_internal_recursiveLookupCache;
    System.Collections.Generic.List<TypeSafe.IResource> content = new System.Collections.Generic.List<TypeSafe.IResource>();
    // Own entries go first, so positions 0 to 11 of the recursive list match GetContents exactly,
    // and the nested resources start at position 12.
    content.AddRange(TSResources.GetContents());
    // Each nested GetContentsRecursive keeps its own cache. The first top-level call therefore
    // also fills the cache of every nested class it reaches, and later direct calls on those
    // classes return their stored lists.
    content.AddRange(TSResources.GUI.GetContentsRecursive());
    content.AddRange(TSResources.Clothes.GetContentsRecursive());
    content.AddRange(TSResources.Deco_Bathroom.GetContentsRecursive());
    content.AddRange(TSResources.Characters.GetContentsRecursive());
    content.AddRange(TSResources.Room_Playroom.GetContentsRecursive());
    content.AddRange(TSResources.Room_Bedroom.GetContentsRecursive());
    content.AddRange(TSResources.Deco_Kitchen.GetContentsRecursive());
    content.AddRange(TSResources.Cards.GetContentsRecursive());
    content.AddRange(TSResources.FontMaterials.GetContentsRecursive());
    content.AddRange(TSResources.Deco_Playroom.GetContentsRecursive());
    content.AddRange(TSResources.Body.GetContentsRecursive());
    content.AddRange(TSResources.Deco_Bedroom.GetContentsRecursive());
    content.AddRange(TSResources.Room_Kitchen.GetContentsRecursive());
    content.AddRange(TSResources.Room_Bathroom.GetContentsRecursive());
    content.AddRange(TSResources.PawnBodies.GetContentsRecursive());
    content.AddRange(TSResources.Shaders.GetContentsRecursive());
    content.AddRange(TSResources.SkillIcons.GetContentsRecursive());
    content.AddRange(TSResources.Profiles.GetContentsRecursive());
    content.AddRange(TSResources.Common.GetContentsRecursive());
    content.AddRange(TSResources.Bots.GetContentsRecursive());
    content.AddRange(TSResources.Countries.GetContentsRecursive());
    content.AddRange(TSResources.MoodFaces.GetContentsRecursive());
    content.AddRange(TSResources.Foods.GetContentsRecursive());
    content.AddRange(TSResources.Potions.GetContentsRecursive());
    content.AddRange(TSResources.locales.GetContentsRecursive());
    content.AddRange(TSResources.Materials.GetContentsRecursive());
    content.AddRange(TSResources.SoundManager.GetContentsRecursive());
    content.AddRange(TSResources.GameAnalytics.GetContentsRecursive());
    content.AddRange(TSResources.Deco_Present.GetContentsRecursive());
    content.AddRange(TSResources.VisitHouse.GetContentsRecursive());
    content.AddRange(TSResources.IAPs.GetContentsRecursive());
    content.AddRange(TSResources.Sprite_Assets.GetContentsRecursive());
    // The cache is assigned only after every nested list has been appended. If any nested call
    // throws, the field stays null and the next call starts the build again instead of returning a
    // half-filled list.
    __ts_internal_recursiveLookupCache = content;
    return __ts_internal_recursiveLookupCache;
  }
  /// <summary>
  /// The filtering works only on this class's direct entries; GetResourcesOfType receives the
  /// twelve-entry collection and its List result is returned unchanged.
  /// </summary>
  public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GetContents());
  }
  /// <summary>
  /// Works from the recursive list, so the first call also triggers building and caching the whole
  /// nested tree before GetResourcesOfType receives it.
  /// </summary>
  public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
    return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GetContentsRecursive());
  }
  /// <summary>
  /// Passes only the direct entries to TypeSafeUtil.UnloadAll. Resources declared in nested classes
  /// such as GUI or Clothes are not part of that list.
  /// </summary>
  public static void UnloadAll() {
    TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
  }
  /// <summary>
  /// Having no access modifier, this method is private. It hands the full recursive list to
  /// UnloadAll, building and caching that list first if no earlier call has done so.
  /// </summary>
  void UnloadAllRecursive() {
    TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
  }
  public sealed partial class GUI {

    /// <summary>
    /// GUI declares no resources of its own. Its list is an empty read-only collection created by a
    /// field initializer rather than a static constructor, so GetContents here always returns zero
    /// items.
    /// </summary>
    private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {});
    private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
    GUI() {
    }
    public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() {
      return __ts_internal_resources;
    }
    /// <summary>
    /// Because GUI's own list is empty, everything this method returns comes from its nested
    /// classes, concatenated in the order of the calls below.
    /// </summary>
    public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
      if (__ts_internal_recursiveLookupCache != null)
        return __ts_internal_recursiveLookupCache;
      System.Collections.Generic.List<TypeSafe.IResource> content = new System.Collections.Generic.List<TypeSafe.IResource>();
      // Adds nothing at present, because GUI's own list is empty. Keeping the call means any
      // entries later added to GUI still land at the front, ahead of the nested classes.
      content.AddRange(TSResources.GUI.GetContents());
      // DuelViewer's recursive list comes first, so its eight prefabs occupy positions 0 to 7 of
      // GUI's recursive list.
      content.AddRange(TSResources.GUI.DuelViewer.GetContentsRecursive());
      content.AddRange(TSResources.GUI.HUD.GetContentsRecursive());
      content.AddRange(TSResources.GUI.SelectTubi.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Curtain.GetContentsRecursive());
      content.AddRange(TSResources.GUI.LevelUp.GetContentsRecursive());
      content.AddRange(TSResources.GUI.RoomDesign.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Home.GetContentsRecursive());
      content.AddRange(TSResources.GUI.DeckSelector.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Common.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Alerts.GetContentsRecursive());
      content.AddRange(TSResources.GUI.SplashScreen.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Market.GetContentsRecursive());
      content.AddRange(TSResources.GUI.TubiManager.GetContentsRecursive());
      content.AddRange(TSResources.GUI.UserProfile.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Shower.GetContentsRecursive());
      content.AddRange(TSResources.GUI.MiniGames.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Store.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Wardrope.GetContentsRecursive());
      content.AddRange(TSResources.GUI.TubiInfo.GetContentsRecursive());
      content.AddRange(TSResources.GUI.SocialRanking.GetContentsRecursive());
      content.AddRange(TSResources.GUI.TubiCardInfo.GetContentsRecursive());
      content.AddRange(TSResources.GUI.ChestHall.GetContentsRecursive());
      content.AddRange(TSResources.GUI.VisitHouse.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Language.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Map.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Ranking.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Tutorial.GetContentsRecursive());
      content.AddRange(TSResources.GUI.CardUpgrade.GetContentsRecursive());
      content.AddRange(TSResources.GUI.CardsManager.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Kitchen.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Profile.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Inventory.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Contextual.GetContentsRecursive());
      content.AddRange(TSResources.GUI.ChestLoot.GetContentsRecursive());
      content.AddRange(TSResources.GUI.TubiBot.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Loading.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Friends.GetContentsRecursive());
      content.AddRange(TSResources.GUI.PreDuel.GetContentsRecursive());
      content.AddRange(TSResources.GUI.ServerConnection.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Matching.GetContentsRecursive());
      content.AddRange(TSResources.GUI.AnotherHouse.GetContentsRecursive());
      content.AddRange(TSResources.GUI.CardInfo.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Options.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Proactivity.GetContentsRecursive());
      content.AddRange(TSResources.GUI.SeasonReward.GetContentsRecursive());
      content.AddRange(TSResources.GUI.Canvas.GetContentsRecursive());
      // As at the top level, the cache is set only once every nested list has been appended, so a
      // failure part-way through leaves it null.
      __ts_internal_recursiveLookupCache = content;
      return __ts_internal_recursiveLookupCache;
    }
    public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GUI.GetContents());
    }
    public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
      return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GUI.GetContentsRecursive());
    }
    /// <summary>
    /// UnloadAll on the empty GUI list hands TypeSafeUtil.UnloadAll an empty collection. To cover
    /// GUI's nested resources, call UnloadAll on each nested class.
    /// </summary>
    public static void UnloadAll() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
    }
    void UnloadAllRecursive() {
      TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
    public sealed partial class DuelViewer {

      /// <summary>
      /// Filled by the static constructor below. The eight properties read this list by position,
      /// so they depend on that constructor having run first, which the runtime guarantees before
      /// any static member is used.
      /// </summary>
      private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources;
      private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
      static DuelViewer() {
        // Here the second string carries the "GUI/DuelViewer/" folder prefix while the first is
        // the bare name, unlike the top-level entries, where both strings are identical. The array
        // order fixes indices 0 to 7 for the properties below.
        __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
            new TypeSafe.PrefabResource("GUI_DuelViewer", "GUI/DuelViewer/GUI_DuelViewer"),
            new TypeSafe.PrefabResource("GUI_DuelReward", "GUI/DuelViewer/GUI_DuelReward"),
            new TypeSafe.PrefabResource("GUI_DuelWin", "GUI/DuelViewer/GUI_DuelWin"),
            new TypeSafe.PrefabResource("GUI_DuelViewer_Card", "GUI/DuelViewer/GUI_DuelViewer_Card"),
            new TypeSafe.PrefabResource("GUI_DuelDefeat", "GUI/DuelViewer/GUI_DuelDefeat"),
            new TypeSafe.PrefabResource("GUI_DuelIntro", "GUI/DuelViewer/GUI_DuelIntro"),
            new TypeSafe.PrefabResource("GUI_DuelChat", "GUI/DuelViewer/GUI_DuelChat"),
            new TypeSafe.PrefabResource("GUI_DuelDraw", "GUI/DuelViewer/GUI_DuelDraw")});
      }
      /// <summary>
      /// Private by default, so the class is used only through its static members.
      /// </summary>
      DuelViewer() {
      }
      /// <summary>
      /// Index 0 is the "GUI_DuelViewer" prefab. The other seven properties follow the
      /// constructor's array order one to one, so every property must be renumbered together if an
      /// entry is inserted or removed.
      /// </summary>
      public static TypeSafe.PrefabResource GUI_DuelViewer { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
      public static TypeSafe.PrefabResource GUI_DuelReward { get { return (TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
      public static TypeSafe.PrefabResource GUI_DuelWin { get { return (TypeSafe.PrefabResource)__ts_internal_resources[2]; } }
      public static TypeSafe.PrefabResource GUI_DuelViewer_Card { get { return (TypeSafe.PrefabResource)__ts_internal_resources[3]; } }
      public static TypeSafe.PrefabResource GUI_DuelDefeat { get { return (TypeSafe.PrefabResource)__ts_internal_resources[4]; } }
      public static TypeSafe.PrefabResource GUI_DuelIntro { get { return (TypeSafe.PrefabResource)__ts_internal_resources[5]; } }
      public static TypeSafe.PrefabResource GUI_DuelChat { get { return (TypeSafe.PrefabResource)__ts_internal_resources[6]; } }
      public static TypeSafe.PrefabResource GUI_DuelDraw { get { return (TypeSafe.PrefabResource)__ts_internal_resources[7]; } }
      /// <summary>
      /// Returns only the eight prefabs declared directly on DuelViewer. None of the Effects
      /// subtree is included.
      /// </summary>
      public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() {
        return __ts_internal_resources;
      }
      /// <summary>
      /// Returns the eight own prefabs followed by everything under Effects, and caches the
      /// combined list after the first successful build.
      /// </summary>
      public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
        if (__ts_internal_recursiveLookupCache != null)
          return __ts_internal_recursiveLookupCache;
        System.Collections.Generic.List<TypeSafe.IResource> content = new System.Collections.Generic.List<TypeSafe.IResource>();
        // Own entries first keeps positions 0 to 7 of this list identical to GetContents. If
        // Center holds exactly the sixteen entries its properties read, they land at positions 8
        // to 23, because Effects and Player both contribute empty own lists ahead of Center.
        content.AddRange(TSResources.GUI.DuelViewer.GetContents());
        content.AddRange(TSResources.GUI.DuelViewer.Effects.GetContentsRecursive());
        __ts_internal_recursiveLookupCache = content;
        return __ts_internal_recursiveLookupCache;
      }
      public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
        return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GUI.DuelViewer.GetContents());
      }
      public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
        return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GUI.DuelViewer.GetContentsRecursive());
      }
      public static void UnloadAll() {
        TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
      }
      /// <summary>
      /// Private, like every UnloadAllRecursive here. It unloads DuelViewer's own prefabs and the
      /// whole Effects subtree, building the recursive cache if it is still null.
      /// </summary>
      void UnloadAllRecursive() {
        TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
      }
      public sealed partial class Effects {

        /// <summary>
        /// Effects has no resources of its own. Its list is the empty collection from the field
        /// initializer, so its recursive result consists only of what Player, Common and Rival
        /// return.
        /// </summary>
        private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {});
        private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
        Effects() {
        }
        public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() {
          return __ts_internal_resources;
        }
        /// <summary>
        /// Follows the same cache-then-build pattern. Because its own list is empty, the first item
        /// it returns, if any, comes from Player's subtree.
        /// </summary>
        public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
          if (__ts_internal_recursiveLookupCache != null)
            return __ts_internal_recursiveLookupCache;
          System.Collections.Generic.List<TypeSafe.IResource> content = new System.Collections.Generic.List<TypeSafe.IResource>();
          content.AddRange(TSResources.GUI.DuelViewer.Effects.GetContents());
          // The order Player, Common, Rival fixes where each group appears in the combined list.
          // Reordering these calls shifts every later position in the recursive lists of Effects,
          // DuelViewer, GUI and TSResources.
          content.AddRange(TSResources.GUI.DuelViewer.Effects.Player.GetContentsRecursive());
          content.AddRange(TSResources.GUI.DuelViewer.Effects.Common.GetContentsRecursive());
          content.AddRange(TSResources.GUI.DuelViewer.Effects.Rival.GetContentsRecursive());
          __ts_internal_recursiveLookupCache = content;
          return __ts_internal_recursiveLookupCache;
        }
        public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
          return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GUI.DuelViewer.Effects.GetContents());
        }
        public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
          return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GUI.DuelViewer.Effects.GetContentsRecursive());
        }
        /// <summary>
        /// Hands an empty list to UnloadAll, because Effects declares no resources directly.
        /// </summary>
        public static void UnloadAll() {
          TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
        }
        void UnloadAllRecursive() {
          TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        public sealed partial class Player {

          /// <summary>
          /// Player also has an empty own list, so its recursive result is made up only of its
          /// Center, Right and Left children, in that order.
          /// </summary>
          private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {});
          private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
          Player() {
          }
          public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents() {
            return __ts_internal_resources;
          }
          /// <summary>
          /// Same cache-then-build pattern. The result is the concatenation of Center, Right and
          /// Left, and it is cached once all three have returned.
          /// </summary>
          public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive() {
            if (__ts_internal_recursiveLookupCache != null)
              return __ts_internal_recursiveLookupCache;
            System.Collections.Generic.List<TypeSafe.IResource> content = new System.Collections.Generic.List<TypeSafe.IResource>();
            // Adds zero items at present. Keeping it first means any entries added to Player later
            // would come before Center's.
            content.AddRange(TSResources.GUI.DuelViewer.Effects.Player.GetContents());
            // Center comes first, so its entries lead Player's recursive list, and through the
            // empty lists above it they also lead Effects' list.
            content.AddRange(TSResources.GUI.DuelViewer.Effects.Player.Center.GetContentsRecursive());
            content.AddRange(TSResources.GUI.DuelViewer.Effects.Player.Right.GetContentsRecursive());
            content.AddRange(TSResources.GUI.DuelViewer.Effects.Player.Left.GetContentsRecursive());
            __ts_internal_recursiveLookupCache = content;
            return __ts_internal_recursiveLookupCache;
          }
          public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object {
            return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GUI.DuelViewer.Effects.Player.GetContents());
          }
          public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object {
            return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(TSResources.GUI.DuelViewer.Effects.Player.GetContentsRecursive());
          }
          public static void UnloadAll() {
            TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
          }
          void UnloadAllRecursive() {
            TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
          }
          public sealed partial class Center {

            /// <summary>
            /// This field has no initializer here, yet the sixteen properties below index into it
            /// at positions 0 to 15. It must therefore be assigned a list with at least sixteen
            /// entries, in the order those properties expect, before any of them is read.
            /// </summary>
            private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources;
            private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Private constructor, so Center is reached only through its static members.
            /// </summary>
            Center() {
            }
            /// <summary>
            /// Every Center property casts the entry at its index to PrefabResource. Index 0 must
            /// hold the center-to-right protect-health prefab and index 15 the rival lava prefab.
            /// Any other type at those positions makes the cast throw InvalidCastException when the
            /// property is read.
            /// </summary>
            public static TypeSafe.PrefabResource CenterToRightProtectHealthEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static TypeSafe.PrefabResource CenterToLeftAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
            public static TypeSafe.PrefabResource CenterToCenterToFaceAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[2]; } }
            public static TypeSafe.PrefabResource CenterToRightBuffAttackAndHealthEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[3]; } }
            public static TypeSafe.PrefabResource CenterToTubiLavaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[4]; } }
            public static TypeSafe.PrefabResource CenterToRightToFaceAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[5]; } }
            public static TypeSafe.PrefabResource CenterToLeftBuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[6]; } }
            public static TypeSafe.PrefabResource CenterToLeftToCenterAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[7]; } }
            public static TypeSafe.PrefabResource CenterToLeftBuffAttackAndHealthEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[8]; } }
            public static TypeSafe.PrefabResource CenterToRightToCenterAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[9]; } }
            public static TypeSafe.PrefabResource CenterToRightBuffShieldEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[10]; } }
            public static TypeSafe.PrefabResource CenterToLeftToFaceAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[11]; } }
            public static TypeSafe.PrefabResource CenterToCenterAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[12]; } }
            public static TypeSafe.PrefabResource CenterToRightBuffAttackEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[13]; } }
            public static TypeSafe.PrefabResource CenterToLeftHealingEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[14]; } }
            /// <summary>
            /// This is the highest index read, so Center's list needs at least sixteen entries.
            /// With fewer, reading this property throws ArgumentOutOfRangeException.
            /// </summary>
            public static TypeSafe.PrefabResource CenterToRivalLavaEffect { get { return (TypeSafe.PrefabResource)__ts_internal_resources[15]; } }
          }
        }
      }
    }
  }
}
