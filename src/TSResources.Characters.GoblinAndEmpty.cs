using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using TypeSafe;
using UnityEngine;

/**
 * Type safety class for unity resources
 */
public sealed partial class TSResources
{
	public sealed partial class Characters
	{
		public sealed partial class Character_Goblin
		{
			public sealed partial class Portraits
			{
				/// <summary>
				/// Egg and kid read fixed slots 3 and 4 of this class's resource list, so
				/// reordering or shortening that list silently changes which sprite they return or
				/// makes them throw.
				/// </summary>
				public static Resource<Sprite> Egg { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
				public static Resource<Sprite> kid { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					// The recursive list is built once on the first call and cached; every later
					// call returns the same List instance, so callers must not add to or remove
					// from it.
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					// This class has no nested resource classes, so the recursive list holds
					// exactly the entries of GetContents, copied into a new mutable List.
					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					// Filtering works on this class's own entries only; nested classes are not
					// searched.
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
			public sealed class Young
			{
				/// <summary>
				/// Array order is the contract for the accessors below: ear must stay at 0, nose at
				/// 1 and head at 2. An entry added in the middle shifts the later indices.
				/// </summary>
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
				{
					new Resource<Sprite>(@"ear",@"Characters/Character_Goblin/Young/ear"),
					new Resource<Sprite>(@"nose",@"Characters/Character_Goblin/Young/nose"),
					new Resource<Sprite>(@"head",@"Characters/Character_Goblin/Young/head"),
				});
				/// <summary>
				/// Stays null until GetContentsRecursive first runs, and is never reset afterwards.
				/// </summary>
				static IList<IResource> __ts_internal_recursiveLookupCache = null;
				/// <summary>
				/// The private constructor keeps the class from being instantiated; it is used only
				/// through its static members.
				/// </summary>
				Young() { }
				/// <summary>
				/// Each accessor casts its slot to Resource&lt;Sprite&gt;, so a slot holding
				/// another resource type would throw InvalidCastException on access.
				/// </summary>
				public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
				public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
				public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					// Returns the ReadOnlyCollection itself; any attempt to add, remove or set an
					// item through it throws NotSupportedException.
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
			public sealed class Baby
			{
				/// <summary>
				/// Five face parts for this stage, in the order the accessors below index them:
				/// eyes 0, ear 1, head 2, mouth 3, nose 4.
				/// </summary>
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
				{
					new Resource<Sprite>(@"eyes",@"Characters/Character_Goblin/Baby/eyes"),
					new Resource<Sprite>(@"ear",@"Characters/Character_Goblin/Baby/ear"),
					new Resource<Sprite>(@"head",@"Characters/Character_Goblin/Baby/head"),
					new Resource<Sprite>(@"mouth",@"Characters/Character_Goblin/Baby/mouth"),
					new Resource<Sprite>(@"nose",@"Characters/Character_Goblin/Baby/nose"),
				});
				static IList<IResource> __ts_internal_recursiveLookupCache = null;
				Baby() { }
				/// <summary>
				/// The indices must match the array above: eyes is slot 0, and swapping two array
				/// entries would make eyes and ear return each other's sprite.
				/// </summary>
				public static Resource<Sprite> eyes { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
				public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
				public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
				public static Resource<Sprite> mouth { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
				public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
			public sealed class Kid
			{
				/// <summary>
				/// Same three parts as Young, and in the same order, so the ear, nose and head
				/// accessors use the same indices in both classes.
				/// </summary>
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
				{
					new Resource<Sprite>(@"ear",@"Characters/Character_Goblin/Kid/ear"),
					new Resource<Sprite>(@"nose",@"Characters/Character_Goblin/Kid/nose"),
					new Resource<Sprite>(@"head",@"Characters/Character_Goblin/Kid/head"),
				});
				static IList<IResource> __ts_internal_recursiveLookupCache = null;
				Kid() { }
				public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
				public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
				public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
		}
		public sealed class Character_Empty
		{
			public sealed class Adult
			{
				/// <summary>
				/// Adult orders its parts differently from Baby (nose 0, eyes 1, mouth 2, head 3,
				/// ear 4), so an index from one class cannot be reused in the other.
				/// </summary>
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
				{
					new Resource<Sprite>(@"nose",@"Characters/Character_Empty/Adult/nose"),
					new Resource<Sprite>(@"eyes",@"Characters/Character_Empty/Adult/eyes"),
					new Resource<Sprite>(@"mouth",@"Characters/Character_Empty/Adult/mouth"),
					new Resource<Sprite>(@"head",@"Characters/Character_Empty/Adult/head"),
					new Resource<Sprite>(@"ear",@"Characters/Character_Empty/Adult/ear"),
				});
				static IList<IResource> __ts_internal_recursiveLookupCache = null;
				Adult() { }
				public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
				public static Resource<Sprite> eyes { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
				public static Resource<Sprite> mouth { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
				public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
				public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
			public sealed class Baby
			{
				/// <summary>
				/// Baby keeps ear first and eyes last, unlike Adult; each class's accessors are
				/// tied only to its own array.
				/// </summary>
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
				{
					new Resource<Sprite>(@"ear",@"Characters/Character_Empty/Baby/ear"),
					new Resource<Sprite>(@"nose",@"Characters/Character_Empty/Baby/nose"),
					new Resource<Sprite>(@"head",@"Characters/Character_Empty/Baby/head"),
					new Resource<Sprite>(@"mouth",@"Characters/Character_Empty/Baby/mouth"),
					new Resource<Sprite>(@"eyes",@"Characters/Character_Empty/Baby/eyes"),
				});
				static IList<IResource> __ts_internal_recursiveLookupCache = null;
				Baby() { }
				public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
				public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
				public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
				public static Resource<Sprite> mouth { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
				public static Resource<Sprite> eyes { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
			public sealed class Kid
			{
				/// <summary>
				/// Kid starts with head, so Kid.head is slot 0 here while it is slot 2 in Young.
				/// </summary>
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
				{
					new Resource<Sprite>(@"head",@"Characters/Character_Empty/Kid/head"),
					new Resource<Sprite>(@"ear",@"Characters/Character_Empty/Kid/ear"),
					new Resource<Sprite>(@"nose",@"Characters/Character_Empty/Kid/nose"),
				});
				static IList<IResource> __ts_internal_recursiveLookupCache = null;
				Kid() { }
				public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
				public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
				public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
			public sealed class Portraits
			{
				/// <summary>
				/// Portraits are ordered by life stage, Egg through Adult, and the accessors below
				/// index them as 0 to 4 in that order.
				/// </summary>
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
				{
					new Resource<Sprite>(@"Egg",@"Characters/Character_Empty/Portraits/Egg"),
					new Resource<Sprite>(@"Young",@"Characters/Character_Empty/Portraits/Young"),
					new Resource<Sprite>(@"Baby",@"Characters/Character_Empty/Portraits/Baby"),
					new Resource<Sprite>(@"Kid",@"Characters/Character_Empty/Portraits/Kid"),
					new Resource<Sprite>(@"Adult",@"Characters/Character_Empty/Portraits/Adult"),
				});
				static IList<IResource> __ts_internal_recursiveLookupCache = null;
				Portraits() { }
				/// <summary>
				/// The property names Young, Baby and Kid match the nested class names but return
				/// single portrait sprites, not those classes.
				/// </summary>
				public static Resource<Sprite> Egg { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
				public static Resource<Sprite> Young { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
				public static Resource<Sprite> Baby { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
				public static Resource<Sprite> Kid { get { return (Resource<Sprite>)__ts_internal_resources[3]; } }
				public static Resource<Sprite> Adult { get { return (Resource<Sprite>)__ts_internal_resources[4]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
			public sealed class Young
			{
				static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
				{
					new Resource<Sprite>(@"ear",@"Characters/Character_Empty/Young/ear"),
					new Resource<Sprite>(@"nose",@"Characters/Character_Empty/Young/nose"),
					new Resource<Sprite>(@"head",@"Characters/Character_Empty/Young/head"),
				});
				static IList<IResource> __ts_internal_recursiveLookupCache = null;
				Young() { }
				public static Resource<Sprite> ear { get { return (Resource<Sprite>)__ts_internal_resources[0]; } }
				public static Resource<Sprite> nose { get { return (Resource<Sprite>)__ts_internal_resources[1]; } }
				public static Resource<Sprite> head { get { return (Resource<Sprite>)__ts_internal_resources[2]; } }
				/**
				 * Returns a list of all resources contained in this class.
				 */
				public static IList<IResource> GetContents()
				{
					return __ts_internal_resources;
				}
				/**
				 * Returns a list of all resources contained in this class and descendant classes.
				 */
				public static IList<IResource> GetContentsRecursive()
				{
					if (__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> lst = new List<IResource>();
					lst.AddRange(GetContents());
					__ts_internal_recursiveLookupCache = lst;
					return __ts_internal_recursiveLookupCache;
				}
				/**
				 * Find all resources contained in this class that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContents<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				}
				/**
				 * Find all resources contained in this class and descendant classes that are of the selected type.
				 */
				public static List<Resource<TResource>> GetContentsRecursive<TResource>()
					where TResource : UnityEngine.Object
				{
					return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				}
				/**
				 * Unload all assets from memory.
				 */
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				/**
				 * Unload all assets from memory in this class and descendants.
				 */
				void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
			}
			/// <summary>
			/// Character_Empty holds no sprites of its own; its own list is empty and all its
			/// sprites live in the nested classes.
			/// </summary>
			private static IList<IResource> __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]{});
			private static IList<IResource> __ts_internal_recursiveLookupCache = null;
			Character_Empty() { }
			/**
			 * Returns a list of all resources contained in this class.
			 */
			public static IList<IResource> GetContents()
			{
				// Always returns an empty collection, so GetContents<T>() and UnloadAll on this
				// class act on nothing; use the recursive forms to reach the nested sprites.
				return __ts_internal_resources;
			}
			/**
			 * Returns a list of all resources contained in this class and descendant classes.
			 */
			public static IList<IResource> GetContentsRecursive()
			{
				if (__ts_internal_recursiveLookupCache != null)
				{
					return __ts_internal_recursiveLookupCache;
				}

				// The list is assembled in a fixed order: own entries (none), then Adult, Baby,
				// Kid, Portraits and Young. That gives 0 + 5 + 5 + 3 + 5 + 3 = 21 entries.
				List<IResource> lst = new List<IResource>();
				lst.AddRange(GetContents());
				// Each child returns its own cached list, and AddRange copies its items, so later
				// changes to this combined list do not reach the children's caches.
				lst.AddRange(Adult.GetContentsRecursive());
				lst.AddRange(Baby.GetContentsRecursive());
				lst.AddRange(Kid.GetContentsRecursive());
				lst.AddRange(Portraits.GetContentsRecursive());
				lst.AddRange(Young.GetContentsRecursive());
				// The cache is stored only after all children have been added, so it never holds a
				// partly built list.
				__ts_internal_recursiveLookupCache = lst;
				return __ts_internal_recursiveLookupCache;
			}
			/**
			 * Find all resources contained in this class that are of the selected type.
			 */
			public static List<Resource<TResource>> GetContents<TResource>()
				where TResource : UnityEngine.Object
			{
				return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
			}
			/**
			 * Find all resources contained in this class and descendant classes that are of the selected type.
			 */
			public static List<Resource<TResource>> GetContentsRecursive<TResource>()
				where TResource : UnityEngine.Object
			{
				// Searches all 21 nested sprites. By contrast, GetContents<T>() on this class
				// searches only its empty own list.
				return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
			}
			/**
			 * Unload all assets from memory.
			 */
			public static void UnloadAll()
			{
				// This unloads nothing, because the class's own list is empty; the nested sprites
				// stay loaded.
				TypeSafeUtil.UnloadAll(GetContents());
			}
			/**
			 * Unload all assets from memory in this class and descendants.
			 */
			void UnloadAllRecursive()
			{
				TypeSafeUtil.UnloadAll(GetContentsRecursive());
			}
		}
		public sealed partial class Character_Gatete
		{
			/// <summary>
			/// Null until the first recursive lookup, in the same way as the sibling classes.
			/// </summary>
			static IList<IResource> __ts_internal_recursiveLookupCache = null;
			/// <summary>
			/// The private constructor keeps the class static-only, like its siblings.
			/// </summary>
			Character_Gatete() { }
			/**
			 * Returns a list of all resources contained in this class.
			 */
			public static IList<IResource> GetContents()
			{
				return __ts_internal_resources;
			}
		}
	}
}
