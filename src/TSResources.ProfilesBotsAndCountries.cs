/*
 * Maps asset folders to static accessors that return typed Resource objects, with one nested
 * static-only class per folder. Each class keeps a read-only list of Resource entries: the first
 * string is the asset name and the second is the folder-qualified path. Each property returns the
 * entry at a fixed index, cast to that asset's type, so accessor indices must stay in step with
 * list order. The helper methods do four things: return the whole list, return a cached List copy
 * for the recursive query, pass a list to TypeSafeUtil.GetResourcesOfType for type filtering, or
 * pass it to TypeSafeUtil.UnloadAll. Each class keeps its state in two static fields: the entry
 * list and the recursive cache, which the first GetContentsRecursive call fills.
 */
using TypeSafe;
using System.Collections.Generic;


public sealed partial class TSResources
{
	public sealed partial class SkillIcons
	{
		/// <summary>
		/// Runs once before the first use of any SkillIcons static member, so the accessors and
		/// GetContents always see a filled list. All 27 entries are Sprites, and the order written
		/// here fixes the indices 0 to 26 that the properties read.
		/// </summary>
		static SkillIcons()
		{
			// The array is wrapped in a ReadOnlyCollection, so callers can read and index it. Add,
			// Remove or setting an item through IList throws NotSupportedException.
			__ts_internal_resources = 
				new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_heal_player", "SkillIcons/sprite_deckmanager_skill_heal_player"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_steal", "SkillIcons/sprite_deckmanager_skill_steal"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_damage", "SkillIcons/sprite_deckmanager_skill_damage"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_up_attack", "SkillIcons/sprite_deckmanager_skill_up_attack"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_buf", "SkillIcons/sprite_deckmanager_skill_buf"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_power_damage", "SkillIcons/sprite_deckmanager_skill_power_damage"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_attack", "SkillIcons/sprite_deckmanager_skill_attack"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_up_all", "SkillIcons/sprite_deckmanager_skill_up_all"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_paralyze", "SkillIcons/sprite_deckmanager_skill_paralyze"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_debuf", "SkillIcons/sprite_deckmanager_skill_debuf"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_down_damage", "SkillIcons/sprite_deckmanager_skill_down_damage"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_damage_player", "SkillIcons/sprite_deckmanager_skill_damage_player"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_steal_mana", "SkillIcons/sprite_deckmanager_skill_steal_mana"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_shield", "SkillIcons/sprite_deckmanager_skill_shield"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_down_attack", "SkillIcons/sprite_deckmanager_skill_down_attack"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_reflect", "SkillIcons/sprite_deckmanager_skill_reflect"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_massive_damage", "SkillIcons/sprite_deckmanager_skill_massive_damage"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_massive_heal", "SkillIcons/sprite_deckmanager_skill_massive_heal"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_win_mana", "SkillIcons/sprite_deckmanager_skill_win_mana"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_tank", "SkillIcons/sprite_deckmanager_skill_tank"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_charge_attack", "SkillIcons/sprite_deckmanager_skill_charge_attack"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_double_attack", "SkillIcons/sprite_deckmanager_skill_double_attack"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_avoid", "SkillIcons/sprite_deckmanager_skill_avoid"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_heal", "SkillIcons/sprite_deckmanager_skill_heal"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_counterattack", "SkillIcons/sprite_deckmanager_skill_counterattack"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_heal_1", "SkillIcons/sprite_deckmanager_skill_heal_1"),
					new Resource<UnityEngine.Sprite>("sprite_deckmanager_skill_steal_life", "SkillIcons/sprite_deckmanager_skill_steal_life"),
				});
		}

		/// <summary>
		/// Index 25 is the sprite_deckmanager_skill_heal_1 entry, the 26th line of the array above.
		/// Inserting or removing an earlier entry shifts it, and this property would then return a
		/// different asset, or throw InvalidCastException if that entry's type differed.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_deckmanager_skill_heal_1 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[25]; } }
		/// <summary>
		/// Index 26 is the last of the 27 entries, so removing any entry would make this read run
		/// past the end and throw an out-of-range exception.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_deckmanager_skill_steal_life { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[26]; } }


		/// <summary>
		/// Returns all IResource items immediately within this folder.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
		{
		    // Returns the read-only wrapper held in the field, not a copy, so every caller gets
		    // the same instance.
		    return __ts_internal_resources;
		}
		/// <summary>
		/// Returns a List holding all IResource items directly in this folder and all subfolders, no matter how deep.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
		{
			// A non-null cache means an earlier call already built the list. Returning it skips
			// the rebuild, so every call after the first returns the same List instance.
			if (__ts_internal_recursiveLookupCache != null)
			{
			    return __ts_internal_recursiveLookupCache;
			}
			// Only GetContents feeds this list, so it holds the same entries in the same order, 27
			// for SkillIcons.
			var recursiveResources = new System.Collections.Generic.List<TypeSafe.IResource>();
			recursiveResources.AddRange(GetContents());
			// Stored before returning so the next call takes the early return. Unlike GetContents,
			// the object handed out here is a List rather than the read-only wrapper, and all
			// later callers share it.
			__ts_internal_recursiveLookupCache = recursiveResources;
			return recursiveResources;
		}
		/// <summary>
		/// Returns a List holding all Resource items of type TResource directly in this folder.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{	
			// Hands the direct read-only list to TypeSafeUtil.GetResourcesOfType. Every SkillIcons
			// entry is a Resource<Sprite>, so Sprite is the only entry type present for it to
			// match.
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}
		/// <summary>
		/// Returns a List containing all the resources of Type TResource, contained in this folder, recursively.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			// Goes through GetContentsRecursive, so the first call here also fills the recursive
			// cache.
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}
		/// <summary>
		/// Unloads all resources in this folder from memory.
		/// </summary>
		public static void UnloadAll()
		{
			// Passes the direct read-only list to TypeSafeUtil.UnloadAll. That list cannot have
			// entries removed through it, so the accessors keep returning the same Resource
			// objects afterwards.
			TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
		}
		/// <summary>
		/// Recursive version of UnloadAll()
		/// </summary>
		private void UnloadAllRecursive()
		{
			// Builds the recursive cache on first use, then passes it to TypeSafeUtil.UnloadAll.
			// The cache is a copy of GetContents, so it covers the same entries as UnloadAll().
			TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
	/// <summary>
	/// Static-only folder class for the ten profile tier sprites. Its entry list comes from a field
	/// initializer rather than a static constructor, and it uses the same index-to-accessor scheme
	/// as SkillIcons.
	/// </summary>
	public sealed class Profiles
	{
		/// <summary>
		/// The private constructor stops instances being created outside the class, so Profiles is
		/// used only through its static members.
		/// </summary>
		private Profiles () {}
		/// <summary>
		/// The tier entries are not in numeric order (tier5 first, tier1 last), which works because
		/// each accessor names its own index. Sorting this array would require renumbering all ten
		/// accessors.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = 
			new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
				new Resource<UnityEngine.Sprite>("sprite_profile_tier5", "Profiles/sprite_profile_tier5"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier10", "Profiles/sprite_profile_tier10"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier8", "Profiles/sprite_profile_tier8"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier7", "Profiles/sprite_profile_tier7"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier3", "Profiles/sprite_profile_tier3"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier9", "Profiles/sprite_profile_tier9"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier6", "Profiles/sprite_profile_tier6"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier4", "Profiles/sprite_profile_tier4"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier2", "Profiles/sprite_profile_tier2"),
				new Resource<UnityEngine.Sprite>("sprite_profile_tier1", "Profiles/sprite_profile_tier1"),
			});
		/// <summary>
		/// Null until the first GetContentsRecursive call, which is the only place that assigns it,
		/// and it is never set back to null.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

		/// <summary>
		/// Reads index 0, the first array entry. The cast succeeds because that entry was created
		/// as Resource&lt;Sprite&gt;.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_profile_tier5 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
		public static Resource<UnityEngine.Sprite> sprite_profile_tier10 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
		public static Resource<UnityEngine.Sprite> sprite_profile_tier8 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
		public static Resource<UnityEngine.Sprite> sprite_profile_tier7 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
		public static Resource<UnityEngine.Sprite> sprite_profile_tier3 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }
		public static Resource<UnityEngine.Sprite> sprite_profile_tier9 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; } }
		public static Resource<UnityEngine.Sprite> sprite_profile_tier6 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; } }
		public static Resource<UnityEngine.Sprite> sprite_profile_tier4 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7]; } }
		public static Resource<UnityEngine.Sprite> sprite_profile_tier2 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[8]; } }
		/// <summary>
		/// Example: sprite_profile_tier1 is the tenth line of the array, so it reads index 9, not 0
		/// or 1; the tier number in a name and the index are unrelated.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_profile_tier1 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[9]; } }


		/// <summary>
		/// Returns all IResource items immediately within this folder.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
		{
		    // Returns the ten-entry read-only wrapper itself.
		    return __ts_internal_resources;
		}
		/// <summary>
		/// Returns a List holding all IResource items directly in this folder and all subfolders, no matter how deep.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
		{
			// Same cache-or-build logic as the other folder classes; the ten entries are copied
			// only on the first call.
			if (__ts_internal_recursiveLookupCache != null)
			{
			    return __ts_internal_recursiveLookupCache;
			}
			// AddRange copies the references from the read-only list, so the new List holds the
			// same ten Resource objects, not clones of them.
			var recursiveResources = new System.Collections.Generic.List<TypeSafe.IResource>();
			recursiveResources.AddRange(GetContents());
			__ts_internal_recursiveLookupCache = recursiveResources;
			return recursiveResources;
		}
		/// <summary>
		/// Returns a List holding all Resource items of type TResource directly in this folder.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{	
			// Every Profiles entry is a Sprite resource, so Sprite is the only entry type present
			// for the helper to match.
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}
		/// <summary>
		/// Returns a List containing all the resources of Type TResource, contained in this folder, recursively.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}
		/// <summary>
		/// Unloads all resources in this folder from memory.
		/// </summary>
		public static void UnloadAll()
		{
			// Unloads through the same shared list that the accessors read from.
			TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
		}
		/// <summary>
		/// Recursive version of UnloadAll()
		/// </summary>
		private void UnloadAllRecursive()
		{
			// Fills the cache first if no earlier recursive call has done so.
			TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
	/// <summary>
	/// Folder class for twenty card arrow sprites. Asset names such as middle-left contain hyphens,
	/// which C# identifiers cannot, so the accessor names leave them out while the name and path
	/// strings keep them.
	/// </summary>
	public sealed class Common
	{
		private Common () {}
		/// <summary>
		/// Twenty entries at indices 0 to 19. For example, the fourth line, middle-right_green, is
		/// index 3.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = 
			new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-left_orange", "Common/sprite_card_arrow_middle-left_orange"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_left_blue", "Common/sprite_card_arrow_left_blue"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-center_orange", "Common/sprite_card_arrow_middle-center_orange"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-right_green", "Common/sprite_card_arrow_middle-right_green"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-center_green", "Common/sprite_card_arrow_middle-center_green"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-left_blue", "Common/sprite_card_arrow_middle-left_blue"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-center_blue", "Common/sprite_card_arrow_middle-center_blue"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_left_orange", "Common/sprite_card_arrow_left_orange"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_right_green", "Common/sprite_card_arrow_right_green"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-right_blue", "Common/sprite_card_arrow_middle-right_blue"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_center_orange", "Common/sprite_card_arrow_center_orange"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-right_double_green", "Common/sprite_card_arrow_middle-right_double_green"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_center_green", "Common/sprite_card_arrow_center_green"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_right_blue", "Common/sprite_card_arrow_right_blue"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_right_orange", "Common/sprite_card_arrow_right_orange"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_left_green", "Common/sprite_card_arrow_left_green"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-left_double_green", "Common/sprite_card_arrow_middle-left_double_green"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-right_orange", "Common/sprite_card_arrow_middle-right_orange"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_center_blue", "Common/sprite_card_arrow_center_blue"),
				new Resource<UnityEngine.Sprite>("sprite_card_arrow_middle-left_green", "Common/sprite_card_arrow_middle-left_green"),
			});
		/// <summary>
		/// Same lazy cache as in the other folder classes: null until the first
		/// GetContentsRecursive call.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

		/// <summary>
		/// Returns the entry whose name string is sprite_card_arrow_middle-left_orange. This
		/// accessor links the hyphen-free identifier to the hyphenated asset name.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middleleft_orange { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_left_blue { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middlecenter_orange { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middleright_green { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middlecenter_green { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middleleft_blue { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middlecenter_blue { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_left_orange { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[7]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_right_green { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[8]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middleright_blue { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[9]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_center_orange { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[10]; } }
		/// <summary>
		/// Index 11 is one of the two double_green variants; the other, middleleft_double_green, is
		/// index 16.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middleright_double_green { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[11]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_center_green { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[12]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_right_blue { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[13]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_right_orange { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[14]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_left_green { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[15]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middleleft_double_green { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[16]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middleright_orange { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[17]; } }
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_center_blue { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[18]; } }
		/// <summary>
		/// Index 19 is the last entry, so the list must keep at least twenty items for this read to
		/// succeed.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_card_arrow_middleleft_green { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[19]; } }


		/// <summary>
		/// Returns all IResource items immediately within this folder.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
		{
		    // Returns the twenty-entry read-only wrapper itself, not a copy.
		    return __ts_internal_resources;
		}
		/// <summary>
		/// Returns a List holding all IResource items directly in this folder and all subfolders, no matter how deep.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
		{
			// Later calls return the List built on the first call.
			if (__ts_internal_recursiveLookupCache != null)
			{
			    return __ts_internal_recursiveLookupCache;
			}
			// The new List gets the same twenty entries in the same order as the read-only list.
			var recursiveResources = new System.Collections.Generic.List<TypeSafe.IResource>();
			recursiveResources.AddRange(GetContents());
			__ts_internal_recursiveLookupCache = recursiveResources;
			return recursiveResources;
		}
		/// <summary>
		/// Returns a List holding all Resource items of type TResource directly in this folder.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{	
			// All twenty Common entries are Sprite resources.
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}
		/// <summary>
		/// Returns a List containing all the resources of Type TResource, contained in this folder, recursively.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}
		/// <summary>
		/// Unloads all resources in this folder from memory.
		/// </summary>
		public static void UnloadAll()
		{
			// Hands the twenty arrow entries to TypeSafeUtil.UnloadAll in a single call.
			TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
		}
		/// <summary>
		/// Recursive version of UnloadAll()
		/// </summary>
		private void UnloadAllRecursive()
		{
			TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
	/// <summary>
	/// Folder class whose entries mix types, five Sprites and one AnimationClip, so its accessors
	/// cast to two different Resource types.
	/// </summary>
	public sealed class Bots
	{
		private Bots () {}
		/// <summary>
		/// Entry names include a space (tubo 1) and a trailing underscore (bot_noob_). bot_noob_
		/// and bot_noob are separate entries, at indices 1 and 3.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = 
			new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
				new Resource<UnityEngine.Sprite>("tubo 1", "Bots/tubo 1"),
				new Resource<UnityEngine.Sprite>("bot_noob_", "Bots/bot_noob_"),
				new Resource<UnityEngine.Sprite>("bot_pro", "Bots/bot_pro"),
				new Resource<UnityEngine.Sprite>("bot_noob", "Bots/bot_noob"),
				new Resource<UnityEngine.Sprite>("tubo", "Bots/tubo"),
				new Resource<UnityEngine.AnimationClip>("tubo_anim", "Bots/tubo_anim"),
			});
		/// <summary>
		/// Null until GetContentsRecursive first runs; after that it holds all six entries.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

		/// <summary>
		/// The name string contains a space, so this accessor's identifier uses an underscore while
		/// still returning the tubo 1 entry at index 0.
		/// </summary>
		public static Resource<UnityEngine.Sprite> tubo_1 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
		public static Resource<UnityEngine.Sprite> bot_noob_ { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
		public static Resource<UnityEngine.Sprite> bot_pro { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
		public static Resource<UnityEngine.Sprite> bot_noob { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
		public static Resource<UnityEngine.Sprite> tubo { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }
		/// <summary>
		/// This is the only accessor here that casts to Resource&lt;AnimationClip&gt;. Index 5 was
		/// created with that type, and casting it to Resource&lt;Sprite&gt; instead would throw
		/// InvalidCastException.
		/// </summary>
		public static Resource<UnityEngine.AnimationClip> tubo_anim { get { return (Resource<UnityEngine.AnimationClip>)__ts_internal_resources[5]; } }


		/// <summary>
		/// Returns all IResource items immediately within this folder.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
		{
		    // Returns the six-entry read-only wrapper, holding both sprites and the clip.
		    return __ts_internal_resources;
		}
		/// <summary>
		/// Returns a List holding all IResource items directly in this folder and all subfolders, no matter how deep.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
		{
			if (__ts_internal_recursiveLookupCache != null)
			{
			    return __ts_internal_recursiveLookupCache;
			}
			// Copies all six entries, of both asset types, into the cached List.
			var recursiveResources = new System.Collections.Generic.List<TypeSafe.IResource>();
			recursiveResources.AddRange(GetContents());
			__ts_internal_recursiveLookupCache = recursiveResources;
			return recursiveResources;
		}
		/// <summary>
		/// Returns a List holding all Resource items of type TResource directly in this folder.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{	
			// Bots holds both Sprite and AnimationClip entries, so the type argument decides which
			// of the two kinds the helper can match.
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}
		/// <summary>
		/// Returns a List containing all the resources of Type TResource, contained in this folder, recursively.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}
		/// <summary>
		/// Unloads all resources in this folder from memory.
		/// </summary>
		public static void UnloadAll()
		{
			// Covers the sprite entries and the animation clip entry together.
			TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
		}
		/// <summary>
		/// Recursive version of UnloadAll()
		/// </summary>
		private void UnloadAllRecursive()
		{
			TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
	/// <summary>
	/// Folder class with a single sprite entry, so all its list helpers work on a one-item list.
	/// </summary>
	public sealed class Countries
	{
		private Countries () {}
		/// <summary>
		/// The single entry sits at index 0.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = 
			new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
				new Resource<UnityEngine.Sprite>("country_1", "Countries/country_1"),
			});
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

		/// <summary>
		/// New entries added after this one leave index 0 valid; inserting one before it would
		/// shift it.
		/// </summary>
		public static Resource<UnityEngine.Sprite> country_1 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }


		/// <summary>
		/// Returns all IResource items immediately within this folder.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
		{
		    return __ts_internal_resources;
		}
		/// <summary>
		/// Returns a List holding all IResource items directly in this folder and all subfolders, no matter how deep.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
		{
			// The first call copies the single entry into a List; later calls reuse that List.
			if (__ts_internal_recursiveLookupCache != null)
			{
			    return __ts_internal_recursiveLookupCache;
			}
			var recursiveResources = new System.Collections.Generic.List<TypeSafe.IResource>();
			recursiveResources.AddRange(GetContents());
			__ts_internal_recursiveLookupCache = recursiveResources;
			return recursiveResources;
		}
		/// <summary>
		/// Returns a List holding all Resource items of type TResource directly in this folder.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{	
			// The one entry is a Sprite resource, so Sprite is the only entry type present here.
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}
		/// <summary>
		/// Returns a List containing all the resources of Type TResource, contained in this folder, recursively.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}
		/// <summary>
		/// Unloads all resources in this folder from memory.
		/// </summary>
		public static void UnloadAll()
		{
			// Passes the one-item list to TypeSafeUtil.UnloadAll.
			TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
		}
		/// <summary>
		/// Recursive version of UnloadAll()
		/// </summary>
		private void UnloadAllRecursive()
		{
			TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
	/// <summary>
	/// Folder class for five mood face sprites, listed out of numeric order.
	/// </summary>
	public sealed class MoodFaces
	{
		private MoodFaces () {}
		/// <summary>
		/// The order is 04, 03, 05, 02, 01, so the number in a name does not give its index.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = 
			new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
				new Resource<UnityEngine.Sprite>("sprite_common_face_mood_04", "MoodFaces/sprite_common_face_mood_04"),
				new Resource<UnityEngine.Sprite>("sprite_common_face_mood_03", "MoodFaces/sprite_common_face_mood_03"),
				new Resource<UnityEngine.Sprite>("sprite_common_face_mood_05", "MoodFaces/sprite_common_face_mood_05"),
				new Resource<UnityEngine.Sprite>("sprite_common_face_mood_02", "MoodFaces/sprite_common_face_mood_02"),
				new Resource<UnityEngine.Sprite>("sprite_common_face_mood_01", "MoodFaces/sprite_common_face_mood_01"),
			});
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

		/// <summary>
		/// Example: mood_04 is listed first, so it reads index 0.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_common_face_mood_04 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
		public static Resource<UnityEngine.Sprite> sprite_common_face_mood_03 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
		public static Resource<UnityEngine.Sprite> sprite_common_face_mood_05 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
		public static Resource<UnityEngine.Sprite> sprite_common_face_mood_02 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
		/// <summary>
		/// mood_01 is listed last, so it reads index 4.
		/// </summary>
		public static Resource<UnityEngine.Sprite> sprite_common_face_mood_01 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }


		/// <summary>
		/// Returns all IResource items immediately within this folder.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
		{
		    // Returns the five-entry read-only wrapper in its listed order, 04 first.
		    return __ts_internal_resources;
		}
		/// <summary>
		/// Returns a List holding all IResource items directly in this folder and all subfolders, no matter how deep.
		/// </summary>
		public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
		{
			// Once built, the cached List keeps the same 04, 03, 05, 02, 01 order as the source
			// list.
			if (__ts_internal_recursiveLookupCache != null)
			{
			    return __ts_internal_recursiveLookupCache;
			}
			var recursiveResources = new System.Collections.Generic.List<TypeSafe.IResource>();
			recursiveResources.AddRange(GetContents());
			__ts_internal_recursiveLookupCache = recursiveResources;
			return recursiveResources;
		}
		/// <summary>
		/// Returns a List holding all Resource items of type TResource directly in this folder.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		{	
			// All five entries are Sprite resources.
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		}
		/// <summary>
		/// Returns a List containing all the resources of Type TResource, contained in this folder, recursively.
		/// </summary>
		public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		{
			return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		}
		/// <summary>
		/// Unloads all resources in this folder from memory.
		/// </summary>
		public static void UnloadAll()
		{
			// Unloads all five mood sprites through the shared read-only list.
			TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
		}
		/// <summary>
		/// Recursive version of UnloadAll()
		/// </summary>
		private void UnloadAllRecursive()
		{
			TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
		}
	}
	public sealed partial class Foods
	{
		/// <summary>
		/// The private constructor keeps Foods static-only, like the other folder classes.
		/// </summary>
		private Foods () {}
		/// <summary>
		/// Unlike the other folder classes, this field has no initializer, so it is null until
		/// something assigns it.
		/// </summary>
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources;
		private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

		/// <summary>
		/// Reads index 0 of whatever list the resources field holds. While that field is null this
		/// getter throws NullReferenceException, and the entry must be a Resource&lt;Sprite&gt; for
		/// the cast to succeed.
		/// </summary>
		public static Resource<UnityEngine.Sprite> food24 { get { return (Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }

	}
}
