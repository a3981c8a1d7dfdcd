/*
 * Exposes Unity assets as typed static properties, grouped in nested classes that mirror folders
 * of GUI prefabs and clothing sprites. Each class keeps one read-only array of resource entries,
 * built once per type, and each property returns the entry at a fixed index, cast to its asset
 * type. GetContents hands back that array. GetContentsRecursive joins it with the recursive lists
 * of any child classes and caches the joined list on first use. The generic lookups and unload
 * helpers pass one of those two lists to TypeSafeUtil. Because properties read by position, the
 * order of the entries in each array is what ties a name to an asset.
 */
using TypeSafe;
using UnityEngine;
using System.Collections.ObjectModel;
using System.Collections.Generic;

public sealed partial class TSResources
{
    public sealed partial class GUI
    {
        public sealed partial class Friends
        {
            /// <summary>
            /// The static constructor fills the entry array before any static member of Friends is
            /// first used, so the properties below never read it unset. Each entry is built from a
            /// display name and a load path; index 0 is the Friends prefab and index 1 the friend
            /// item prefab.
            /// </summary>
            static Friends() { __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_Friends", "GUI/Friends/GUI_Friends"), new PrefabResource("GUI_Friends_Friend_Item", "GUI/Friends/GUI_Friends_Friend_Item"), }); }
            /// <summary>
            /// Returns the shared entry object, not a loaded prefab. The cast holds only while slot
            /// 0 contains a PrefabResource, so moving entries in the array above changes what this
            /// property returns or makes the cast throw.
            /// </summary>
            public static TypeSafe.PrefabResource GUI_Friends { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static TypeSafe.PrefabResource GUI_Friends_Friend_Item { get { return (TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
            /// <summary>
            /// Returns the read-only collection itself, so callers can read entries but cannot add
            /// or remove them; a class with no assets gives an empty list here, not null.
            /// </summary>
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            /// <summary>
            /// The first call copies the direct entries into a new list and stores it, and later
            /// calls return that same stored list without rebuilding. Friends has no child classes,
            /// so the cached list holds the same two entries in the same order as GetContents.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            /// <summary>
            /// Hands the direct entries to TypeSafeUtil.GetResourcesOfType to get the entries whose
            /// asset type is TResource, typed as Resource&lt;TResource&gt; so callers need no cast.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            /// <summary>
            /// Same lookup as above, run over the cached recursive list, which can trigger the
            /// first build of that cache.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            /// <summary>
            /// Unloads only the entries listed directly in this class through
            /// TypeSafeUtil.UnloadAll; entries of nested classes, where a class has any, are not
            /// reached from this method.
            /// </summary>
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            /// <summary>
            /// Unlike UnloadAll, this method passes the recursive list, so it would cover child
            /// classes' entries as well.
            /// </summary>
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// PreDuel sets its entry array in a field initializer instead of a static constructor; the
        /// runtime still runs it before the field is first read, so the indexed properties can rely
        /// on the array being set.
        /// </summary>
        public sealed class PreDuel
        {
            /// <summary>
            /// The private constructor blocks instantiation, so the class is reached only through
            /// its static members.
            /// </summary>
            private PreDuel() { }
            /// <summary>
            /// Slot 0 backs GUI_PreDuel and slot 1 backs UIPreDuelTierInfoPage, so inserting an
            /// entry ahead of them shifts both properties onto the wrong prefabs.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_PreDuel", "GUI/PreDuel/GUI_PreDuel"), new PrefabResource("UIPreDuelTierInfoPage", "GUI/PreDuel/UIPreDuelTierInfoPage"), });
            public static TypeSafe.PrefabResource GUI_PreDuel { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static TypeSafe.PrefabResource UIPreDuelTierInfoPage { get { return (TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            /// <summary>
            /// Starts null and is set by the first GetContentsRecursive call; null is the only
            /// marker that the joined list has not been built yet.
            /// </summary>
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// With no child classes the traced result is [GUI_PreDuel, UIPreDuelTierInfoPage]: a
            /// separate List object from the read-only array, with the same two entries.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            /// <summary>
            /// Passes the two direct prefab entries to TypeSafeUtil.UnloadAll.
            /// </summary>
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// ServerConnection holds a single prefab entry, so its only property reads index 0 and
        /// both of its content lists have length one.
        /// </summary>
        public sealed class ServerConnection
        {
            private ServerConnection() { }
            /// <summary>
            /// A one-element array; an entry added in front would make GUI_ServerConnection return
            /// that new entry, because the property reads by position.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_ServerConnection", "GUI/ServerConnection/GUI_ServerConnection"), });
            public static TypeSafe.PrefabResource GUI_ServerConnection { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Builds a one-entry list on first call and caches it; repeat calls return the cached
            /// list.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// Matching uses the same one-entry layout, with GUI_Matching at index 0.
        /// </summary>
        public sealed class Matching
        {
            private Matching() { }
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_Matching", "GUI/Matching/GUI_Matching"), });
            public static TypeSafe.PrefabResource GUI_Matching { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns the cached list after the first call; with no child classes it equals
            /// GetContents in content.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// AnotherHouse also holds one prefab, read at index 0.
        /// </summary>
        public sealed class AnotherHouse
        {
            private AnotherHouse() { }
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_AnotherHouse", "GUI/AnotherHouse/GUI_AnotherHouse"), });
            public static TypeSafe.PrefabResource GUI_AnotherHouse { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// The recursive list here is a copy of the single direct entry, cached after the first
            /// call.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// CardInfo holds one prefab entry; GUI_CardInfo depends on it staying at index 0.
        /// </summary>
        public sealed class CardInfo
        {
            private CardInfo() { }
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_CardInfo", "GUI/CardInfo/GUI_CardInfo"), });
            public static TypeSafe.PrefabResource GUI_CardInfo { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            /// <summary>
            /// Unloads the one direct entry; there are no children for a recursive unload to add.
            /// </summary>
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// Options holds one prefab entry at index 0.
        /// </summary>
        public sealed class Options
        {
            private Options() { }
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_Options", "GUI/Options/GUI_Options"), });
            public static TypeSafe.PrefabResource GUI_Options { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a cached one-entry list once built; the cache field keeps it for the life of
            /// the type.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// Proactivity holds one prefab entry at index 0.
        /// </summary>
        public sealed class Proactivity
        {
            private Proactivity() { }
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_Proactivity", "GUI/Proactivity/GUI_Proactivity"), });
            public static TypeSafe.PrefabResource GUI_Proactivity { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// With no child classes the joined list is just the direct entry, cached after the
            /// first build.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// SeasonReward holds one prefab entry at index 0.
        /// </summary>
        public sealed class SeasonReward
        {
            private SeasonReward() { }
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_SeasonReward", "GUI/SeasonReward/GUI_SeasonReward"), });
            public static TypeSafe.PrefabResource GUI_SeasonReward { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Builds and caches a one-entry list on first call.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
        /// <summary>
        /// Canvas holds two prefabs, GUI_Canvas_IphoneX at index 0 and GUI_Generic_Canvas at index
        /// 1. Nothing in this class chooses between them; a caller picks one by reading the
        /// matching property.
        /// </summary>
        public sealed class Canvas
        {
            private Canvas() { }
            /// <summary>
            /// Both entries are prefabs; swapping their order would swap what the two properties
            /// below return.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new PrefabResource("GUI_Canvas_IphoneX", "GUI/Canvas/GUI_Canvas_IphoneX"), new PrefabResource("GUI_Generic_Canvas", "GUI/Canvas/GUI_Generic_Canvas"), });
            public static TypeSafe.PrefabResource GUI_Canvas_IphoneX { get { return (TypeSafe.PrefabResource)__ts_internal_resources[0]; } }
            public static TypeSafe.PrefabResource GUI_Generic_Canvas { get { return (TypeSafe.PrefabResource)__ts_internal_resources[1]; } }
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Traced result: [GUI_Canvas_IphoneX, GUI_Generic_Canvas], cached after the first
            /// call.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            /// <summary>
            /// Unloads both canvas prefab entries through TypeSafeUtil.UnloadAll.
            /// </summary>
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        }
    }
    public sealed partial class Clothes
    {
        /// <summary>
        /// Blocks instantiation; Clothes is used only through its static members and nested
        /// classes.
        /// </summary>
        private Clothes() { }
        /// <summary>
        /// Unlike the GUI classes, these entries are Resource&lt;Sprite&gt; rather than
        /// PrefabResource, and the properties below cast to that same type; index 0 is censored and
        /// index 1 is censored2.
        /// </summary>
        private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new Resource<UnityEngine.Sprite>("censored", "Clothes/censored"), new Resource<UnityEngine.Sprite>("censored2", "Clothes/censored2"), });
        public static TypeSafe.Resource<UnityEngine.Sprite> censored { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> censored2 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
        public static IList<IResource> GetContents() { return __ts_internal_resources; }
        private static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Builds the list depth-first: the two own sprites first, then each child's full recursive
        /// list in the fixed order Legs, Arms, Torso, Feet, Hips, Hats, Ear, Glasses. For example,
        /// index 0 is censored, index 1 is censored2, and index 2 is the first entry of Legs'
        /// recursive list.
        /// </summary>
        public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents());
         // Each child call builds and caches that child's list if it has not been built yet, so
         // one call here can fill the caches across the whole subtree.
         result.AddRange(TSResources.Clothes.Legs.GetContentsRecursive());
         result.AddRange(TSResources.Clothes.Arms.GetContentsRecursive());
         result.AddRange(TSResources.Clothes.Torso.GetContentsRecursive());
         result.AddRange(TSResources.Clothes.Feet.GetContentsRecursive());
         result.AddRange(TSResources.Clothes.Hips.GetContentsRecursive());
         result.AddRange(TSResources.Clothes.Hats.GetContentsRecursive());
         result.AddRange(TSResources.Clothes.Ear.GetContentsRecursive());
         // The cache is assigned only after every child list has been appended. If a child call
         // throws, the field stays null and the next call starts over from the beginning.
         result.AddRange(TSResources.Clothes.Glasses.GetContentsRecursive()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
        /// <summary>
        /// Runs the type lookup over the whole clothing tree, so it can return sprites from any
        /// nested folder, in the depth-first order above.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
        /// <summary>
        /// Passes only the two sprites held directly by Clothes to TypeSafeUtil.UnloadAll; sprites
        /// in the child folders are not included from here.
        /// </summary>
        public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
        private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
        public sealed partial class Legs
        {
            private Legs() { }
            /// <summary>
            /// Legs has no assets of its own, so this array is empty and GetContents returns an
            /// empty list; everything under Legs comes from the Kid, Man and Woman classes.
            /// </summary>
            private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            });
            public static IList<IResource> GetContents() { return __ts_internal_resources; }
            private static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Because the own list is empty, the recursive list is Kid's entries, then Man's, then
            /// Woman's, in that order. That result is what Clothes appends right after its two own
            /// sprites.
            /// </summary>
            public static IList<IResource> GetContentsRecursive() { if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache; List<IResource> result = new List<IResource>(); result.AddRange(GetContents());
             result.AddRange(TSResources.Clothes.Legs.Kid.GetContentsRecursive());
         result.AddRange(TSResources.Clothes.Legs.Man.GetContentsRecursive());
         result.AddRange(TSResources.Clothes.Legs.Woman.GetContentsRecursive()); __ts_internal_recursiveLookupCache = result; return __ts_internal_recursiveLookupCache; }
            /// <summary>
            /// Always yields an empty list here, since there are no direct entries to select from.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents()); }
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object { return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive()); }
            /// <summary>
            /// Passes the empty direct list to TypeSafeUtil.UnloadAll, so this method releases no
            /// child folder sprites.
            /// </summary>
            public static void UnloadAll() { TypeSafeUtil.UnloadAll(GetContents()); }
            private void UnloadAllRecursive() { TypeSafeUtil.UnloadAll(GetContentsRecursive()); }
            public sealed partial class Kid
            {
                private Kid() { }
                /// <summary>
                /// Twelve sprite entries, not sorted by name. Each property below is bound to its
                /// slot, so sorting or reordering this array without renumbering the properties
                /// would swap sprites.
                /// </summary>
                private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{
            new Resource<UnityEngine.Sprite>("dress_pants_female_02", "Clothes/Legs/Kid/dress_pants_female_02"), new Resource<UnityEngine.Sprite>("dress_pants_female_03", "Clothes/Legs/Kid/dress_pants_female_03"), new Resource<UnityEngine.Sprite>("dress_pants_female_08", "Clothes/Legs/Kid/dress_pants_female_08"), new Resource<UnityEngine.Sprite>("dress_pants_01", "Clothes/Legs/Kid/dress_pants_01"), new Resource<UnityEngine.Sprite>("dress_pants_female_01", "Clothes/Legs/Kid/dress_pants_female_01"), new Resource<UnityEngine.Sprite>("dress_pants_female_06", "Clothes/Legs/Kid/dress_pants_female_06"), new Resource<UnityEngine.Sprite>("dress_pants_05", "Clothes/Legs/Kid/dress_pants_05"), new Resource<UnityEngine.Sprite>("dress_pants_02", "Clothes/Legs/Kid/dress_pants_02"), new Resource<UnityEngine.Sprite>("dress_pants_female_07", "Clothes/Legs/Kid/dress_pants_female_07"), new Resource<UnityEngine.Sprite>("dress_pants_08", "Clothes/Legs/Kid/dress_pants_08"), new Resource<UnityEngine.Sprite>("dress_pants_female_04", "Clothes/Legs/Kid/dress_pants_female_04"), new Resource<UnityEngine.Sprite>("dress_pants_04", "Clothes/Legs/Kid/dress_pants_04"), });
                /// <summary>
                /// Holds Kid's recursive list once it is built; null until then.
                /// </summary>
                private static IList<IResource> __ts_internal_recursiveLookupCache;
                /// <summary>
                /// Index 0 is the first array entry, dress_pants_female_02, not
                /// dress_pants_female_01, which sits at index 4.
                /// </summary>
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_female_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_female_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_female_08 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
                /// <summary>
                /// The first non-female entry in the array, at index 3.
                /// </summary>
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_female_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_female_06 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_05 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[7]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_female_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[8]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_08 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[9]; } }
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_female_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[10]; } }
                /// <summary>
                /// The last entry is at index 11. The array holds exactly 12 entries, so a property
                /// reading index 12 would throw when accessed.
                /// </summary>
                public static TypeSafe.Resource<UnityEngine.Sprite> dress_pants_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[11]; } }
            }
        }
    }
}
