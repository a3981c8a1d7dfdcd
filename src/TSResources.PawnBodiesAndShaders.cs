/*
 * Gives typed, index-based access to named assets in four groups: bathroom sprites, pawn-body
 * prefabs, text-rendering shaders with their companion text assets, and skill icon sprites. Each
 * nested class keeps one read-only list of resource handles, and each property casts one fixed
 * slot of that list to its handle type, so property indices and list order must stay in step.
 * GetContents hands out that list, and GetContentsRecursive builds a copy on first use and caches
 * it. The generic overloads and UnloadAll pass these lists to TypeSafeUtil, which filters them by
 * asset type or unloads them. Where a static constructor fills the list, it runs before any member
 * is touched, so getters never read it unfilled.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using TypeSafe;
public sealed partial class TSResources
{
    public sealed partial class Room_Bathroom
    {
        /// <summary>
        /// Index 38 is the 39th entry of the array built in the static constructor,
        /// bathroom_shower_head_04_01, so the cast to Resource&lt;Sprite&gt; matches that entry;
        /// inserting or removing any earlier entry there would shift this and every following
        /// index.
        /// </summary>
        public static Resource<Sprite> bathroom_shower_head_04_01
        {
            get { return (Resource<Sprite>)__ts_internal_resources[38]; }
        }
        /// <summary>
        /// Each getter does no lookup by name: it reads the slot by position and casts, so a wrong
        /// index returns a different asset or throws InvalidCastException if the handle type
        /// differs.
        /// </summary>
        public static Resource<Sprite> bathroom_wall_06
        {
            get { return (Resource<Sprite>)__ts_internal_resources[39]; }
        }
        public static Resource<Sprite> Shower_03
        {
            get { return (Resource<Sprite>)__ts_internal_resources[40]; }
        }
        public static Resource<Sprite> Shower_01
        {
            get { return (Resource<Sprite>)__ts_internal_resources[41]; }
        }
        public static Resource<Sprite> bathroom_toilet_08
        {
            get { return (Resource<Sprite>)__ts_internal_resources[42]; }
        }
        public static Resource<Sprite> bathroom_rug_04
        {
            get { return (Resource<Sprite>)__ts_internal_resources[43]; }
        }
        public static Resource<Sprite> bathroom_toilet_01
        {
            get { return (Resource<Sprite>)__ts_internal_resources[44]; }
        }
        public static Resource<Sprite> bathroom_wall_05
        {
            // Index 40 holds Shower_03; the property names here are not alphabetical because they
            // follow the array order, not the asset names.
            get { return (Resource<Sprite>)__ts_internal_resources[45]; }
        }
        public static Resource<Sprite> bathroom_shower_head_06
        {
            get { return (Resource<Sprite>)__ts_internal_resources[46]; }
        }
        public static Resource<Sprite> bathroom_wall_09
        {
            get { return (Resource<Sprite>)__ts_internal_resources[47]; }
        }
        public static Resource<Sprite> bathroom_shower_head_01_01
        {
            get { return (Resource<Sprite>)__ts_internal_resources[48]; }
        }
        public static Resource<Sprite> bathroom_shower_head_08_01
        {
            get { return (Resource<Sprite>)__ts_internal_resources[49]; }
        }
        public static Resource<Sprite> bathroom_wall_03
        {
            get { return (Resource<Sprite>)__ts_internal_resources[50]; }
        }
        public static Resource<Sprite> Shower_06
        {
            get { return (Resource<Sprite>)__ts_internal_resources[51]; }
        }
        /// <summary>
        /// The _prev suffix is part of the asset name itself; the property name and the stored name
        /// "bathroom_wall_04_prev" are identical, so nothing is stripped here.
        /// </summary>
        public static Resource<Sprite> bathroom_wall_04_prev
        {
            get { return (Resource<Sprite>)__ts_internal_resources[52]; }
        }
        public static Resource<Sprite> Shower_05
        {
            get { return (Resource<Sprite>)__ts_internal_resources[53]; }
        }
        public static Resource<Sprite> bathroom_rug_05
        {
            get { return (Resource<Sprite>)__ts_internal_resources[54]; }
        }
        public static Resource<Sprite> bathroom_shower_head_05
        {
            get { return (Resource<Sprite>)__ts_internal_resources[55]; }
        }
        public static Resource<Sprite> Shower_04
        {
            get { return (Resource<Sprite>)__ts_internal_resources[56]; }
        }
        public static Resource<Sprite> bathroom_toilet_02
        {
            // Index 57 is the last slot of the 58-entry array, so an asset appended to the
            // constructor's list would take index 58.
            get { return (Resource<Sprite>)__ts_internal_resources[57]; }
        }
        /// <summary>
        /// Returns the same read-only wrapper on every call, not a copy; callers can read and index
        /// it, but Add, Remove or assigning an element through IList throws NotSupportedException.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// With no nested groups added, the recursive contents equal the direct contents in the
        /// same order; for Room_Bathroom the result holds all 58 sprites, with element 40 still
        /// Shower_03.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            // The cache field starts null, so only the first call builds the list and every later
            // call returns that same List instance.
            if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
            // A plain List, unlike the wrapper from GetContents, so the cached result is a
            // separate mutable collection.
            var full = new List<IResource>();
            full.AddRange(GetContents());
            // Storing the list before returning is what makes the next call stop at the null check
            // above.
            __ts_internal_recursiveLookupCache = full;
            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Object resolves to UnityEngine.Object here, because System is not imported; TResource
        /// therefore must be a Unity asset type such as Sprite. Selection by type is done inside
        /// TypeSafeUtil.GetResourcesOfType on the direct list.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        /// <summary>
        /// Same as the non-recursive overload but fed the cached list, so the first call also
        /// triggers building that cache.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Unloading goes through TypeSafeUtil for each handle in the direct list; the list itself
        /// is read-only and never reassigned, so the handles stay reachable afterwards.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// A static constructor runs once, before the first access to any static member of the
        /// class, so every property getter above sees the filled list.
        /// </summary>
        static Room_Bathroom()
        {
            // Each handle gets the asset name and a path made of the folder name "Room_Bathroom/"
            // plus that asset name. Wrapping the new array in ReadOnlyCollection means callers
            // never hold the array itself.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new Resource<Sprite>("bathroom_rug_02", "Room_Bathroom/bathroom_rug_02"),
                    new Resource<Sprite>("bathroom_floor_01", "Room_Bathroom/bathroom_floor_01"),
                    new Resource<Sprite>("Shower_07", "Room_Bathroom/Shower_07"),
                    new Resource<Sprite>("bathroom_wall_02", "Room_Bathroom/bathroom_wall_02"),
                    new Resource<Sprite>("bathroom_rug_03", "Room_Bathroom/bathroom_rug_03"),
                    new Resource<Sprite>("bathroom_wall_08_prev",
                        "Room_Bathroom/bathroom_wall_08_prev"),
                    new Resource<Sprite>("Shower_02", "Room_Bathroom/Shower_02"),
                    new Resource<Sprite>("bathroom_wall_02_prev", "Room_Bathroom/bathroom_wall_02_prev"),
                    new Resource<Sprite>("bathroom_toilet_05", "Room_Bathroom/bathroom_toilet_05"),
                    new Resource<Sprite>("bathroom_shower_head_03", "Room_Bathroom/bathroom_shower_head_03"),
                    new Resource<Sprite>("bathroom_shower_head_07", "Room_Bathroom/bathroom_shower_head_07"),
                    new Resource<Sprite>("bathroom_wall_01", "Room_Bathroom/bathroom_wall_01"),
                    new Resource<Sprite>("bathroom_wall_04", "Room_Bathroom/bathroom_wall_04"),
                    new Resource<Sprite>("Shower_08", "Room_Bathroom/Shower_08"),
                    new Resource<Sprite>("bathroom_rug_01", "Room_Bathroom/bathroom_rug_01"),
                    new Resource<Sprite>("bathroom_shower_head_08", "Room_Bathroom/bathroom_shower_head_08"),
                    new Resource<Sprite>("bathroom_wall_05_prev", "Room_Bathroom/bathroom_wall_05_prev"),
                    new Resource<Sprite>("bathroom_wall_06_prev", "Room_Bathroom/bathroom_wall_06_prev"),
                    new Resource<Sprite>("bathroom_wall_09_prev", "Room_Bathroom/bathroom_wall_09_prev"),
                    new Resource<Sprite>("bathroom_shower_head_05_01",
                        "Room_Bathroom/bathroom_shower_head_05_01"),
                    new Resource<Sprite>("bathroom_toilet_03", "Room_Bathroom/bathroom_toilet_03"),
                    new Resource<Sprite>("bathroom_wall_07", "Room_Bathroom/bathroom_wall_07"),
                    new Resource<Sprite>("bathroom_toilet_04", "Room_Bathroom/bathroom_toilet_04"),
                    new Resource<Sprite>("bathroom_toilet_07", "Room_Bathroom/bathroom_toilet_07"),
                    new Resource<Sprite>("bathroom_shower_head_07_01",
                        "Room_Bathroom/bathroom_shower_head_07_01"),
                    new Resource<Sprite>("bathroom_wall_01_prev", "Room_Bathroom/bathroom_wall_01_prev"),
                    new Resource<Sprite>("bathroom_wall_08", "Room_Bathroom/bathroom_wall_08"),
                    new Resource<Sprite>("bathroom_wall_03_prev", "Room_Bathroom/bathroom_wall_03_prev"),
                    new Resource<Sprite>("bathroom_shower_head_03_01",
                        "Room_Bathroom/bathroom_shower_head_03_01"),
                    new Resource<Sprite>("bathroom_wall_07_prev", "Room_Bathroom/bathroom_wall_07_prev"),
                    new Resource<Sprite>("bathroom_shower_head_06_01",
                        "Room_Bathroom/bathroom_shower_head_06_01"),
                    new Resource<Sprite>("bathroom_shower_head_02", "Room_Bathroom/bathroom_shower_head_02"),
                    new Resource<Sprite>("bathroom_rug_07", "Room_Bathroom/bathroom_rug_07"),
                    new Resource<Sprite>("bathroom_toilet_06", "Room_Bathroom/bathroom_toilet_06"),
                    new Resource<Sprite>("bathroom_shower_head_02_01",
                        "Room_Bathroom/bathroom_shower_head_02_01"),
                    new Resource<Sprite>("bathroom_shower_head_01", "Room_Bathroom/bathroom_shower_head_01"),
                    new Resource<Sprite>("bathroom_rug_06", "Room_Bathroom/bathroom_rug_06"),
                    new Resource<Sprite>("bathroom_shower_head_04", "Room_Bathroom/bathroom_shower_head_04"),
                    new Resource<Sprite>("bathroom_shower_head_04_01",
                        "Room_Bathroom/bathroom_shower_head_04_01"),
                    new Resource<Sprite>("bathroom_wall_06", "Room_Bathroom/bathroom_wall_06"),
                    new Resource<Sprite>("Shower_03", "Room_Bathroom/Shower_03"),
                    new Resource<Sprite>("Shower_01", "Room_Bathroom/Shower_01"),
                    new Resource<Sprite>("bathroom_toilet_08", "Room_Bathroom/bathroom_toilet_08"),
                    new Resource<Sprite>("bathroom_rug_04", "Room_Bathroom/bathroom_rug_04"),
                    new Resource<Sprite>("bathroom_toilet_01", "Room_Bathroom/bathroom_toilet_01"),
                    new Resource<Sprite>("bathroom_wall_05", "Room_Bathroom/bathroom_wall_05"),
                    new Resource<Sprite>("bathroom_shower_head_06", "Room_Bathroom/bathroom_shower_head_06"),
                    new Resource<Sprite>("bathroom_wall_09", "Room_Bathroom/bathroom_wall_09"),
                    new Resource<Sprite>("bathroom_shower_head_01_01",
                        "Room_Bathroom/bathroom_shower_head_01_01"),
                    new Resource<Sprite>("bathroom_shower_head_08_01",
                        "Room_Bathroom/bathroom_shower_head_08_01"),
                    new Resource<Sprite>("bathroom_wall_03", "Room_Bathroom/bathroom_wall_03"),
                    new Resource<Sprite>("Shower_06", "Room_Bathroom/Shower_06"),
                    new Resource<Sprite>("bathroom_wall_04_prev", "Room_Bathroom/bathroom_wall_04_prev"),
                    new Resource<Sprite>("Shower_05", "Room_Bathroom/Shower_05"),
                    new Resource<Sprite>("bathroom_rug_05", "Room_Bathroom/bathroom_rug_05"),
                    new Resource<Sprite>("bathroom_shower_head_05", "Room_Bathroom/bathroom_shower_head_05"),
                    new Resource<Sprite>("Shower_04", "Room_Bathroom/Shower_04"),
                    new Resource<Sprite>("bathroom_toilet_02", "Room_Bathroom/bathroom_toilet_02")
                });
        }
    }
    /// <summary>
    /// Holds 11 prefab handles for pawn bodies, filled in the static constructor below.
    /// </summary>
    public sealed class PawnBodies
    {
        /// <summary>
        /// Assigned only in the static constructor; every getter and GetContents reads it.
        /// </summary>
        static IList<IResource> __ts_internal_resources;

        /// <summary>
        /// The private constructor stops instances from being made, so the class is used only
        /// through its static members.
        /// </summary>
        private PawnBodies()
        {
        }

        /// <summary>
        /// Index 0 is the first entry of the constructor's array, EvolutionParticlesPrefab; the
        /// cast is to PrefabResource, matching the type used for every entry here.
        /// </summary>
        public static PrefabResource EvolutionParticlesPrefab
        {
            get { return (PrefabResource)__ts_internal_resources[0]; }
        }
        /// <summary>
        /// The property drops the hyphen, but the stored name and path keep it:
        /// "CosmeticsAdultMaleCopy-OLD" and "PawnBodies/CosmeticsAdultMaleCopy-OLD".
        /// </summary>
        public static PrefabResource CosmeticsAdultMaleCopyOLD
        {
            get { return (PrefabResource)__ts_internal_resources[1]; }
        }
        public static PrefabResource Bot_Medium
        {
            get { return (PrefabResource)__ts_internal_resources[2]; }
        }
        public static PrefabResource Bot_Hard
        {
            get { return (PrefabResource)__ts_internal_resources[3]; }
        }
        public static PrefabResource CosmeticsAdultFemale
        {
            get { return (PrefabResource)__ts_internal_resources[4]; }
        }
        public static PrefabResource CosmeticsAdultMale
        {
            get { return (PrefabResource)__ts_internal_resources[5]; }
        }
        public static PrefabResource Bot_Low
        {
            get { return (PrefabResource)__ts_internal_resources[6]; }
        }
        /// <summary>
        /// Maps to the entry "CosmeticsAdultMale-test"; the hyphen is removed in the property name
        /// only.
        /// </summary>
        public static PrefabResource CosmeticsAdultMaletest
        {
            get { return (PrefabResource)__ts_internal_resources[7]; }
        }
        public static PrefabResource CosmeticsEgg
        {
            get { return (PrefabResource)__ts_internal_resources[8]; }
        }
        /// <summary>
        /// Underscores are legal in identifiers, so this name is kept exactly as stored:
        /// "CosmeticsAdultMale_test_Nare".
        /// </summary>
        public static PrefabResource CosmeticsAdultMale_test_Nare
        {
            get { return (PrefabResource)__ts_internal_resources[9]; }
        }
        public static PrefabResource CosmeticsBaby
        {
            // Index 10 is the last of the 11 entries.
            get { return (PrefabResource)__ts_internal_resources[10]; }
        }
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// Starts null and is set once by GetContentsRecursive below.
        /// </summary>
        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Builds the cached copy on first call; later calls return the same instance.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            // The null check keeps the copy to a single build.
            if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
            var full = new List<IResource>();
            full.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = full;
            return __ts_internal_recursiveLookupCache;
        }

        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Runs once before the first access to any static member, so the getters above never see a
        /// null list.
        /// </summary>
        static PawnBodies()
        {
            // Entry order fixes the property indices: Bot_Medium is the third entry, so Bot_Medium
            // reads index 2.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new PrefabResource("EvolutionParticlesPrefab", "PawnBodies/EvolutionParticlesPrefab"),
                    new PrefabResource("CosmeticsAdultMaleCopy-OLD", "PawnBodies/CosmeticsAdultMaleCopy-OLD"),
                    new PrefabResource("Bot_Medium", "PawnBodies/Bot_Medium"),
                    new PrefabResource("Bot_Hard", "PawnBodies/Bot_Hard"),
                    new PrefabResource("CosmeticsAdultFemale", "PawnBodies/CosmeticsAdultFemale"),
                    new PrefabResource("CosmeticsAdultMale", "PawnBodies/CosmeticsAdultMale"),
                    new PrefabResource("Bot_Low", "PawnBodies/Bot_Low"),
                    new PrefabResource("CosmeticsAdultMale-test", "PawnBodies/CosmeticsAdultMale-test"),
                    new PrefabResource("CosmeticsEgg", "PawnBodies/CosmeticsEgg"),
                    new PrefabResource("CosmeticsAdultMale_test_Nare", "PawnBodies/CosmeticsAdultMale_test_Nare"),
                    new PrefabResource("CosmeticsBaby", "PawnBodies/CosmeticsBaby")
                });
        }
    }
    /// <summary>
    /// Holds 13 handles: 10 typed as Shader and 3 as TextAsset, so a caller wanting only shaders
    /// uses GetContents&lt;Shader&gt;() instead of casting every entry.
    /// </summary>
    public sealed class Shaders
    {
        /// <summary>
        /// Assigned only in the static constructor below.
        /// </summary>
        static IList<IResource> __ts_internal_resources;

        /// <summary>
        /// The private constructor stops instances from being made, so the class is used only
        /// through its static members.
        /// </summary>
        private Shaders()
        {
        }

        /// <summary>
        /// Maps to the stored name "TMP_Bitmap-Mobile"; the hyphen is dropped for the identifier.
        /// </summary>
        public static Resource<Shader> TMP_BitmapMobile
        {
            get { return (Resource<Shader>)__ts_internal_resources[0]; }
        }
        /// <summary>
        /// This slot is a Resource&lt;TextAsset&gt;, unlike its neighbours; Resource&lt;Shader&gt;
        /// and Resource&lt;TextAsset&gt; are distinct types, so casting this entry to the shader
        /// handle would throw InvalidCastException.
        /// </summary>
        public static Resource<TextAsset> TMPro_Surface
        {
            get { return (Resource<TextAsset>)__ts_internal_resources[1]; }
        }
        public static Resource<Shader> TMP_SDFSurface
        {
            get { return (Resource<Shader>)__ts_internal_resources[2]; }
        }
        public static Resource<Shader> TMP_SDF
        {
            get { return (Resource<Shader>)__ts_internal_resources[3]; }
        }
        /// <summary>
        /// Stored as "TMP_SDF-Mobile Overlay": the hyphen is dropped and the space becomes an
        /// underscore, giving TMP_SDFMobile_Overlay.
        /// </summary>
        public static Resource<Shader> TMP_SDFMobile_Overlay
        {
            get { return (Resource<Shader>)__ts_internal_resources[4]; }
        }
        public static Resource<TextAsset> TMPro_Properties
        {
            get { return (Resource<TextAsset>)__ts_internal_resources[5]; }
        }
        public static Resource<Shader> TMP_SDFSurfaceMobile
        {
            get { return (Resource<Shader>)__ts_internal_resources[6]; }
        }
        /// <summary>
        /// Stored as "TMP_SDF Overlay"; the space becomes an underscore and no hyphen is involved.
        /// </summary>
        public static Resource<Shader> TMP_SDF_Overlay
        {
            get { return (Resource<Shader>)__ts_internal_resources[7]; }
        }
        /// <summary>
        /// Index 8 is the third TextAsset entry, "TMPro", after TMPro_Surface at 1 and
        /// TMPro_Properties at 5.
        /// </summary>
        public static Resource<TextAsset> TMPro
        {
            get { return (Resource<TextAsset>)__ts_internal_resources[8]; }
        }
        public static Resource<Shader> TMP_SDFMobile_Masking
        {
            get { return (Resource<Shader>)__ts_internal_resources[9]; }
        }
        public static Resource<Shader> TMP_Bitmap
        {
            get { return (Resource<Shader>)__ts_internal_resources[10]; }
        }
        public static Resource<Shader> TMP_Sprite
        {
            get { return (Resource<Shader>)__ts_internal_resources[11]; }
        }
        public static Resource<Shader> TMP_SDFMobile
        {
            // Index 12 is the last of the 13 entries, "TMP_SDF-Mobile".
            get { return (Resource<Shader>)__ts_internal_resources[12]; }
        }
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// Starts null and is set once by GetContentsRecursive below.
        /// </summary>
        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Builds the cached copy on first call; later calls return the same instance.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
            var full = new List<IResource>();
            full.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = full;
            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// With this mixed list, the type argument decides which of the Shader and TextAsset
        /// handles come back; the selection itself is made by TypeSafeUtil.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// Runs once before the first access to any static member, so the getters above see the
        /// filled list.
        /// </summary>
        static Shaders()
        {
            // Paths keep spaces and hyphens exactly as in the names, e.g. "Shaders/TMP_SDF-Mobile
            // Masking", so the identifiers above cannot be used to rebuild a path.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
                {
                    new Resource<Shader>("TMP_Bitmap-Mobile", "Shaders/TMP_Bitmap-Mobile"),
                    new Resource<TextAsset>("TMPro_Surface", "Shaders/TMPro_Surface"),
                    new Resource<Shader>("TMP_SDF-Surface", "Shaders/TMP_SDF-Surface"),
                    new Resource<Shader>("TMP_SDF", "Shaders/TMP_SDF"),
                    new Resource<Shader>("TMP_SDF-Mobile Overlay", "Shaders/TMP_SDF-Mobile Overlay"),
                    new Resource<TextAsset>("TMPro_Properties", "Shaders/TMPro_Properties"),
                    new Resource<Shader>("TMP_SDF-Surface-Mobile", "Shaders/TMP_SDF-Surface-Mobile"),
                    new Resource<Shader>("TMP_SDF Overlay", "Shaders/TMP_SDF Overlay"),
                    new Resource<TextAsset>("TMPro", "Shaders/TMPro"),
                    new Resource<Shader>("TMP_SDF-Mobile Masking", "Shaders/TMP_SDF-Mobile Masking"),
                    new Resource<Shader>("TMP_Bitmap", "Shaders/TMP_Bitmap"),
                    new Resource<Shader>("TMP_Sprite", "Shaders/TMP_Sprite"),
                    new Resource<Shader>("TMP_SDF-Mobile", "Shaders/TMP_SDF-Mobile")
                });
        }
    }
    public sealed partial class SkillIcons
    {
        /// <summary>
        /// Every getter below reads its sprite handle from this list by position.
        /// </summary>
        static IList<IResource> __ts_internal_resources;
        /// <summary>
        /// Cache slot for a recursive lookup, alongside the direct list.
        /// </summary>
        static IList<IResource> __ts_internal_recursiveLookupCache;

        /// <summary>
        /// The private constructor stops instances from being made, so the class is used only
        /// through its static members.
        /// </summary>
        private SkillIcons()
        {
        }

        /// <summary>
        /// Index 0 is the first slot; all 25 getters here cast to Resource&lt;Sprite&gt;, so every
        /// slot from 0 to 24 must hold a sprite handle.
        /// </summary>
        public static Resource<Sprite> sprite_deckmanager_skill_heal_player
        {
            get { return (Resource<Sprite>)__ts_internal_resources[0]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_steal
        {
            get { return (Resource<Sprite>)__ts_internal_resources[1]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_damage
        {
            get { return (Resource<Sprite>)__ts_internal_resources[2]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_up_attack
        {
            get { return (Resource<Sprite>)__ts_internal_resources[3]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_buf
        {
            get { return (Resource<Sprite>)__ts_internal_resources[4]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_power_damage
        {
            get { return (Resource<Sprite>)__ts_internal_resources[5]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_attack
        {
            get { return (Resource<Sprite>)__ts_internal_resources[6]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_up_all
        {
            get { return (Resource<Sprite>)__ts_internal_resources[7]; }
        }
        /// <summary>
        /// Index 8; the indices follow list order, not the alphabetical order of the names.
        /// </summary>
        public static Resource<Sprite> sprite_deckmanager_skill_paralyze
        {
            get { return (Resource<Sprite>)__ts_internal_resources[8]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_debuf
        {
            get { return (Resource<Sprite>)__ts_internal_resources[9]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_down_damage
        {
            get { return (Resource<Sprite>)__ts_internal_resources[10]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_damage_player
        {
            get { return (Resource<Sprite>)__ts_internal_resources[11]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_steal_mana
        {
            get { return (Resource<Sprite>)__ts_internal_resources[12]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_shield
        {
            get { return (Resource<Sprite>)__ts_internal_resources[13]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_down_attack
        {
            get { return (Resource<Sprite>)__ts_internal_resources[14]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_reflect
        {
            get { return (Resource<Sprite>)__ts_internal_resources[15]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_massive_damage
        {
            get { return (Resource<Sprite>)__ts_internal_resources[16]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_massive_heal
        {
            get { return (Resource<Sprite>)__ts_internal_resources[17]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_win_mana
        {
            get { return (Resource<Sprite>)__ts_internal_resources[18]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_tank
        {
            get { return (Resource<Sprite>)__ts_internal_resources[19]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_charge_attack
        {
            get { return (Resource<Sprite>)__ts_internal_resources[20]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_double_attack
        {
            get { return (Resource<Sprite>)__ts_internal_resources[21]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_avoid
        {
            get { return (Resource<Sprite>)__ts_internal_resources[22]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_heal
        {
            get { return (Resource<Sprite>)__ts_internal_resources[23]; }
        }
        public static Resource<Sprite> sprite_deckmanager_skill_counterattack
        {
            // Index 24 is the highest used here, so the list needs at least 25 entries for every
            // getter to succeed.
            get { return (Resource<Sprite>)__ts_internal_resources[24]; }
        }
    }
}
