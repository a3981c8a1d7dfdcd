using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Internal;
using System.Collections.ObjectModel;
using System;

using TypeSafe;

/// <summary>
/// Serves as the main access point for the project's typed resources.
/// </summary>
public sealed partial class TSResources
{
    /// <summary>
    /// This class stores references to all assets in the Sprite Assets folder.
    /// </summary>
    public sealed partial class Sprite_Assets
    {
        static Sprite_Assets()
        {
            // The static constructor fills the list once, before any member of the class is first
            // used.
            __ts_internal_resources = new ReadOnlyCollection<IResource>(new IResource[]
            {
                new Resource<Sprite>("skills", "Sprite Assets/skills"),
            });
        }


        /// <summary>
        /// Returns a list of all resources in this folder. Includes resources in the folder's
        /// subfolders.
        /// </summary>
        /// <returns>The resources of this folder and its subfolders</returns>
        public static IList<IResource> GetContentsRecursive()
        {
            // The recursive list is built on first call and then reused. Later calls return the
            // same list instance.
            if(__ts_internal_recursiveLookupCache != null)
                return __ts_internal_recursiveLookupCache;
            
            List<IResource> tmpCache = new List<IResource>();
            // This folder has no subfolders, so the recursive list holds only this folder's own
            // resources.
            tmpCache.AddRange(GetContents());
            __ts_internal_recursiveLookupCache = tmpCache;
            return __ts_internal_recursiveLookupCache;
        }


        /// <summary>
        /// Returns a list of resources in the Sprite_Assets folder, of the given type.
        /// Contents of subfolders will not be returned.
        /// </summary>
        /// <typeparam name="TResource">The resource object type to return.</typeparam>
        /// <returns>The contents of this folder of the given type</returns>
        public static List<Resource<TResource>> GetContents<TResource>() 
                where TResource : UnityEngine.Object
        {
            // The result holds only the entries whose asset type matches TResource. An empty list
            // is possible.
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }


        /// <summary>
        /// Returns a list of all resources described by this container class and its children.
        /// Includes resources in the folder's subfolders.
        /// </summary>
        /// <typeparam name="TResource">The Type of resource to look for.</typeparam>
        /// <returns>The Resource's described by this class and its children</returns>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() 
            where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }


        /// <summary>
        /// Unloads all resources described by this class. Any currently loaded assets will be unloaded.
        /// </summary>
        public static void UnloadAll()
        {
            // Only this folder's resources are unloaded. The recursive variant is private and is
            // not called here.
            TypeSafeUtil.UnloadAll(GetContents());
        }


        /// <summary>
        /// Unloads all resources described by this class and its children. Any currently loaded assets will be unloaded.
        /// </summary>
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

    }
}
