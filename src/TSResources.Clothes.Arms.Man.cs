public sealed partial class TSResources
{
  public sealed partial class Clothes
  {
    public sealed partial class Arms
    {
      public sealed partial class Man
      {

        /// <summary>
        /// Builds the flat list for Man and everything below it on the first call, then returns
        /// that same stored list on every later call. The order is depth-first: Man's own entries
        /// come first, followed by Adult's recursive list, which holds Strong's entries and then
        /// Slim's. Because later calls hand back the very same List object, a caller that adds or
        /// removes items changes what every later caller of this method receives.
        /// </summary>
        public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
        {
          // A null cache means the flat list has not been built yet. These methods only ever
          // assign a newly built list to the cache and never clear it, so the contents are fixed
          // after the first call for as long as the class stays loaded.
          if (__ts_internal_recursiveLookupCache != null)
          {
            return __ts_internal_recursiveLookupCache;
          }
          
          // A new mutable List is needed because the pieces come from read-only collections.
          // AddRange copies their element references into this list and leaves the source lists
          // unchanged.
          System.Collections.Generic.List<TypeSafe.IResource> returned = new System.Collections.Generic.List<TypeSafe.IResource>();
          
          returned.AddRange(GetContents());
          // Calling Adult's recursive method also fills Adult's own cache as a side effect.
          // Example: Adult adds 0 direct entries, then 20 from Strong and 20 from Slim, so this
          // step appends 40 entries after Man's own.
          returned.AddRange(TSResources.Clothes.Arms.Man.Adult.GetContentsRecursive());
          
          // The cache is stored only after both AddRange calls have finished. If a child's method
          // throws, nothing is cached and the next call starts the build again.
          __ts_internal_recursiveLookupCache = returned;
          return __ts_internal_recursiveLookupCache;
        }


        /// <summary>
        /// Hands only this level's direct list to TypeSafeUtil.GetResourcesOfType, which returns a
        /// typed List of Resource&lt;TResource&gt;. Entries in Adult, Strong and Slim are not
        /// included; use the recursive overload to reach them.
        /// </summary>
        public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        
        /// <summary>
        /// Works like the direct overload, but over the flattened list. It therefore builds and
        /// caches the recursive list first if no earlier call has done so.
        /// </summary>
        public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        
        /// <summary>
        /// Passes only this level's direct entries to TypeSafeUtil.UnloadAll. Sprites held by
        /// Adult, Strong and Slim are not part of that list, so this call leaves them as they are.
        /// </summary>
        public static void UnloadAll()
        {
          TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
        }
        
        private void UnloadAllRecursive()
        {
          TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }


        /// <summary>
        /// Man holds no direct entries: the backing array is empty and wrapped read-only. Reading
        /// any index throws ArgumentOutOfRangeException, and Add or Remove through the IList
        /// interface throws NotSupportedException.
        /// </summary>
        private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {});
        /// <summary>
        /// Groups the Strong and Slim sprite sets under one node. Its own direct list is empty, so
        /// only its recursive methods reach any sprites.
        /// </summary>
        public sealed class Adult
        {

          /// <summary>
          /// Each nested class declares its own static cache; the classes do not share one. Adult's
          /// cache holds copies of the references taken from Strong's and Slim's lists, not those
          /// lists themselves.
          /// </summary>
          private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

          /// <summary>
          /// The private constructor blocks instances from outside the class, so every public
          /// member is used through the class name.
          /// </summary>
          private Adult() {}


          /// <summary>
          /// Returns the read-only field itself, not a copy. For Adult that is the empty list
          /// declared below, so a caller gets zero items back.
          /// </summary>
          public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
          {
            return __ts_internal_resources;
          }
          
          /// <summary>
          /// First-call trace: the empty direct list adds 0 entries, Strong adds its slots 0 to 19,
          /// and Slim adds its slots 0 to 19, which gives 40 entries. Position 20 of the result is
          /// Slim's slot 0, the entry whose path ends in Slim/dress_torso_08.
          /// </summary>
          public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
          {
            if (__ts_internal_recursiveLookupCache != null)
            {
              return __ts_internal_recursiveLookupCache;
            }
            
            System.Collections.Generic.List<TypeSafe.IResource> returned = new System.Collections.Generic.List<TypeSafe.IResource>();
            
            returned.AddRange(GetContents());
            // Strong must be appended before Slim because callers see positions in this order.
            // Swapping the two lines would move every entry; for example, Slim's slot 0 would
            // shift from position 20 to position 0.
            returned.AddRange(TSResources.Clothes.Arms.Man.Adult.Strong.GetContentsRecursive());
            returned.AddRange(TSResources.Clothes.Arms.Man.Adult.Slim.GetContentsRecursive());
            
            __ts_internal_recursiveLookupCache = returned;
            return __ts_internal_recursiveLookupCache;
          }


          public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
          {
            // Filters only the empty direct list, so what it returns depends solely on how
            // GetResourcesOfType treats zero input.
            return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
          }
          
          public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
          {
            // Reaches all 40 sprites from Strong and Slim through the cached flat list.
            return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
          }
          
          public static void UnloadAll()
          {
            // Unloads only Adult's direct list, which is empty. Use the child classes to unload
            // actual sprites.
            TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
          }
          
          private void UnloadAllRecursive()
          {
            TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
          }


          /// <summary>
          /// A static field initializer runs before any static member of the class first reads the
          /// field, so GetContents never sees this field unset.
          /// </summary>
          private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {});
          /// <summary>
          /// Each property here is a typed view over one fixed slot of the array declared at the
          /// end of the class. The array's order alone ties a name to its entry.
          /// </summary>
          public sealed class Strong
          {

            /// <summary>
            /// Stays null until GetContentsRecursive first runs. After that it holds a separate
            /// 20-entry List with the same order as the array.
            /// </summary>
            private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// The private constructor stops instances being made from outside; everything here is
            /// static.
            /// </summary>
            private Strong() {}


            /// <summary>
            /// Returns slot 0 cast to Resource&lt;Sprite&gt;. The cast succeeds because every entry
            /// in this array was constructed as a Resource&lt;Sprite&gt;. If the array is reordered
            /// without renumbering, this name returns a different sprite; if the array shrinks, a
            /// high index throws ArgumentOutOfRangeException.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_07
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0];
              }
            }

            /// <summary>
            /// Slot 1 here, but the same name sits at slot 14 in Slim. Indexes therefore cannot be
            /// copied from one class to the other.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_11
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1];
              }
            }

            /// <summary>
            /// Slot 2 here and slot 13 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_byviruzz_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2];
              }
            }

            /// <summary>
            /// Slot 3 here; the property with the same name in Slim reads slot 10.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_03
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3];
              }
            }

            /// <summary>
            /// Slot 4 here and slot 3 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_fernanfloo_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4];
              }
            }

            /// <summary>
            /// Slot 5 here and slot 15 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_09
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[5];
              }
            }

            /// <summary>
            /// Slot 6 here and slot 9 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_ratoborrachudo_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[6];
              }
            }

            /// <summary>
            /// Slot 7 here and slot 11 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_paula_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[7];
              }
            }

            /// <summary>
            /// Slot 8 here and slot 4 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_brksedu_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[8];
              }
            }

            /// <summary>
            /// Slot 9 here and slot 19, the last slot, in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_12
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[9];
              }
            }

            /// <summary>
            /// Slot 10 here and slot 1 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_02
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[10];
              }
            }

            /// <summary>
            /// Slot 11 here and slot 5 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_05
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[11];
              }
            }

            /// <summary>
            /// Slot 12 in both this class and Slim; it is one of only two names whose slot matches
            /// across the two classes.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_06
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[12];
              }
            }

            /// <summary>
            /// Slot 13 here and slot 18 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_10
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[13];
              }
            }

            /// <summary>
            /// Slot 14 here and slot 2 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[14];
              }
            }

            /// <summary>
            /// Slot 15 here and slot 6 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_damiani_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[15];
              }
            }

            /// <summary>
            /// Slot 16 here and slot 8 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_04
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[16];
              }
            }

            /// <summary>
            /// Slot 17 in both classes, the second of the two matching slots.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_malena_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[17];
              }
            }

            /// <summary>
            /// Slot 18 here and slot 7 in Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_rubius_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[18];
              }
            }

            /// <summary>
            /// Slot 19 is the last valid index of this 20-entry array. The same name is slot 0 in
            /// Slim.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_08
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[19];
              }
            }


            /// <summary>
            /// Returns the read-only 20-entry collection itself. Because it cannot be resized at
            /// run time, the fixed property indexes above stay valid.
            /// </summary>
            public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
            {
              return __ts_internal_resources;
            }
            
            /// <summary>
            /// Strong has no child classes, so the recursive list holds the same 20 entries in the
            /// same order as GetContents. The difference is that it is a separate mutable List,
            /// built on the first call and reused afterwards.
            /// </summary>
            public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
            {
              if (__ts_internal_recursiveLookupCache != null)
              {
                return __ts_internal_recursiveLookupCache;
              }
              
              System.Collections.Generic.List<TypeSafe.IResource> returned = new System.Collections.Generic.List<TypeSafe.IResource>();
              
              returned.AddRange(GetContents());
              
              __ts_internal_recursiveLookupCache = returned;
              return __ts_internal_recursiveLookupCache;
            }


            public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
              // Filters this class's 20 entries through GetResourcesOfType. All of them are
              // Resource<Sprite>.
              return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            
            public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
              // Produces the same input set as the direct overload, because the recursive list of
              // a class with no children matches its own list.
              return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
            
            public static void UnloadAll()
            {
              // Here the direct and recursive sets are equal, so this call unloads every sprite
              // the class lists.
              TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
              TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }


            /// <summary>
            /// Each entry pairs a name, identical to the name of the property that reads it, with a
            /// slash path built from the class nesting plus that name. Entry n is read by the
            /// property that uses index n. Inserting, removing or moving an entry means renumbering
            /// the properties to match.
            /// </summary>
            private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
              new TypeSafe.IResource[]
              {
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_07", "Clothes/Arms/Man/Adult/Strong/dress_torso_07"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_11", "Clothes/Arms/Man/Adult/Strong/dress_torso_11"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_byviruzz_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_byviruzz_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_03", "Clothes/Arms/Man/Adult/Strong/dress_torso_03"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_fernanfloo_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_fernanfloo_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_09", "Clothes/Arms/Man/Adult/Strong/dress_torso_09"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_ratoborrachudo_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_paula_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_paula_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_brksedu_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_brksedu_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_12", "Clothes/Arms/Man/Adult/Strong/dress_torso_12"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_02", "Clothes/Arms/Man/Adult/Strong/dress_torso_02"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_05", "Clothes/Arms/Man/Adult/Strong/dress_torso_05"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_06", "Clothes/Arms/Man/Adult/Strong/dress_torso_06"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_10", "Clothes/Arms/Man/Adult/Strong/dress_torso_10"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_damiani_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_damiani_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_04", "Clothes/Arms/Man/Adult/Strong/dress_torso_04"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_malena_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_malena_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_rubius_01", "Clothes/Arms/Man/Adult/Strong/dress_torso_rubius_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_08", "Clothes/Arms/Man/Adult/Strong/dress_torso_08"),
              });
          }


          /// <summary>
          /// Lists the same twenty sprite names as Strong, but in a different order, and with paths
          /// under the Slim folder. A name therefore resolves to a different resource and, at most
          /// slots, a different index than in Strong.
          /// </summary>
          public sealed class Slim
          {

            /// <summary>
            /// This is Slim's own cache, separate from Strong's. It is null until this class's
            /// GetContentsRecursive first runs.
            /// </summary>
            private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// The private constructor stops instances being made from outside; all access goes
            /// through the static members.
            /// </summary>
            private Slim() {}


            /// <summary>
            /// Returns slot 0 cast to Resource&lt;Sprite&gt;. The cast succeeds because every entry
            /// in this array was constructed as a Resource&lt;Sprite&gt;. The same name is slot 19
            /// in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_08
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0];
              }
            }

            /// <summary>
            /// Slot 1 here and slot 10 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_02
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1];
              }
            }

            /// <summary>
            /// Slot 2 here and slot 14 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_fernanfloo_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3];
              }
            }

            /// <summary>
            /// Slot 4 here and slot 8 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_brksedu_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4];
              }
            }

            /// <summary>
            /// Slot 5 here and slot 11 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_05
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[5];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_damiani_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[6];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_rubius_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[7];
              }
            }

            /// <summary>
            /// Slot 8 here and slot 16 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_04
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[8];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_ratoborrachudo_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[9];
              }
            }

            /// <summary>
            /// Slot 10 here and slot 3 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_03
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[10];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_paula_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[11];
              }
            }

            /// <summary>
            /// Slot 12 matches Strong's slot for this name.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_06
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[12];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_byviruzz_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[13];
              }
            }

            /// <summary>
            /// Slot 14 here and slot 1 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_11
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[14];
              }
            }

            /// <summary>
            /// Slot 15 here and slot 5 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_09
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[15];
              }
            }

            /// <summary>
            /// Slot 16 here and slot 0 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_07
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[16];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_malena_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[17];
              }
            }

            /// <summary>
            /// Slot 18 here and slot 13 in Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_10
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[18];
              }
            }

            /// <summary>
            /// Slot 19 is the last valid index and matches the array's twentieth entry.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_12
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[19];
              }
            }


            /// <summary>
            /// Returns the read-only 20-entry collection itself, not a copy.
            /// </summary>
            public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
            {
              return __ts_internal_resources;
            }
            
            /// <summary>
            /// With no child classes, the result is a mutable copy of the 20 direct entries, built
            /// once and then reused.
            /// </summary>
            public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
            {
              if (__ts_internal_recursiveLookupCache != null)
              {
                return __ts_internal_recursiveLookupCache;
              }
              
              System.Collections.Generic.List<TypeSafe.IResource> returned = new System.Collections.Generic.List<TypeSafe.IResource>();
              
              // Copies Slim's 20 entries in array order. Adult's recursive list later places them
              // at positions 20 to 39.
              returned.AddRange(GetContents());
              
              __ts_internal_recursiveLookupCache = returned;
              return __ts_internal_recursiveLookupCache;
            }


            public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
              return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }
            
            public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
              return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }
            
            public static void UnloadAll()
            {
              // Unloads all 20 Slim sprites. Strong's sprites with the same names are separate
              // entries with their own paths and are not touched.
              TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
              TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }


            /// <summary>
            /// The paths use the Slim folder segment, so this array's entries stay separate from
            /// Strong's even where the sprite names match. The order here fixes every property
            /// index above.
            /// </summary>
            private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(
              new TypeSafe.IResource[]
              {
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_08", "Clothes/Arms/Man/Adult/Slim/dress_torso_08"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_02", "Clothes/Arms/Man/Adult/Slim/dress_torso_02"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_fernanfloo_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_fernanfloo_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_brksedu_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_brksedu_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_05", "Clothes/Arms/Man/Adult/Slim/dress_torso_05"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_damiani_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_damiani_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_rubius_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_rubius_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_04", "Clothes/Arms/Man/Adult/Slim/dress_torso_04"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_ratoborrachudo_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_ratoborrachudo_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_03", "Clothes/Arms/Man/Adult/Slim/dress_torso_03"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_paula_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_paula_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_06", "Clothes/Arms/Man/Adult/Slim/dress_torso_06"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_byviruzz_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_byviruzz_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_11", "Clothes/Arms/Man/Adult/Slim/dress_torso_11"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_09", "Clothes/Arms/Man/Adult/Slim/dress_torso_09"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_07", "Clothes/Arms/Man/Adult/Slim/dress_torso_07"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_malena_01", "Clothes/Arms/Man/Adult/Slim/dress_torso_malena_01"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_10", "Clothes/Arms/Man/Adult/Slim/dress_torso_10"),
              new TypeSafe.Resource<UnityEngine.Sprite>("dress_torso_12", "Clothes/Arms/Man/Adult/Slim/dress_torso_12"),
              });
          }
        }
      }
      public sealed partial class Woman
      {

        /// <summary>
        /// Woman's own recursive cache. It is separate from Man's cache and null until Woman's
        /// GetContentsRecursive first runs.
        /// </summary>
        private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

        /// <summary>
        /// The private constructor stops instances being made from outside; all access goes through
        /// the static members.
        /// </summary>
        private Woman() {}


        /// <summary>
        /// Returns Woman's direct list, the empty read-only collection declared further down.
        /// </summary>
        public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
        {
          return __ts_internal_resources;
        }
        
        /// <summary>
        /// Follows the same pattern as Man: the empty direct list comes first, then Woman.Adult's
        /// recursive list, which itself holds Strong's entries followed by Slim's.
        /// </summary>
        public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
        {
          if (__ts_internal_recursiveLookupCache != null)
          {
            return __ts_internal_recursiveLookupCache;
          }
          
          System.Collections.Generic.List<TypeSafe.IResource> returned = new System.Collections.Generic.List<TypeSafe.IResource>();
          
          returned.AddRange(GetContents());
          // Calling Adult's recursive method also fills Woman.Adult's own cache as a side effect.
          returned.AddRange(TSResources.Clothes.Arms.Woman.Adult.GetContentsRecursive());
          
          __ts_internal_recursiveLookupCache = returned;
          return __ts_internal_recursiveLookupCache;
        }


        public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
          // Filters only the empty direct list; sprites under Adult are reached through the
          // recursive overload.
          return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        
        public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
          return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        
        public static void UnloadAll()
        {
          // Unloads only Woman's direct entries, so nothing under Adult is affected.
          TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
        }
        
        private void UnloadAllRecursive()
        {
          TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }


        /// <summary>
        /// An empty read-only list: Woman holds no sprites directly.
        /// </summary>
        private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {});
        public sealed partial class Adult
        {

          /// <summary>
          /// Cache for the Woman.Adult subtree. It is kept separate from Man.Adult's cache.
          /// </summary>
          private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

          private Adult() {}


          public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
          {
            // Returns the empty read-only list declared below, so Adult adds no direct entries.
            return __ts_internal_resources;
          }
          
          /// <summary>
          /// Builds the flat list on the first call: the empty direct entries, then Strong's
          /// recursive list, then Slim's. Like every level above, it stores the list and returns
          /// the same object from then on.
          /// </summary>
          public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
          {
            if (__ts_internal_recursiveLookupCache != null)
            {
              return __ts_internal_recursiveLookupCache;
            }
            
            System.Collections.Generic.List<TypeSafe.IResource> returned = new System.Collections.Generic.List<TypeSafe.IResource>();
            
            returned.AddRange(GetContents());
            // Strong must come before Slim, because callers depend on positions in the combined
            // list. Swapping these calls would reorder every entry.
            returned.AddRange(TSResources.Clothes.Arms.Woman.Adult.Strong.GetContentsRecursive());
            returned.AddRange(TSResources.Clothes.Arms.Woman.Adult.Slim.GetContentsRecursive());
            
            __ts_internal_recursiveLookupCache = returned;
            return __ts_internal_recursiveLookupCache;
          }


          public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
          {
            return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
          }
          
          public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
          {
            return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
          }
          
          public static void UnloadAll()
          {
            // Unloads Adult's direct list, which is empty, so no sprite is unloaded here.
            TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
          }
          
          private void UnloadAllRecursive()
          {
            TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
          }


          /// <summary>
          /// An empty read-only list: Woman.Adult holds no sprites directly.
          /// </summary>
          private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {});
          public sealed partial class Strong
          {

            private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources;
            /// <summary>
            /// Strong's own recursive cache, separate from every other level's cache.
            /// </summary>
            private static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

            /// <summary>
            /// The private constructor stops instances being made from outside; all access goes
            /// through the static members.
            /// </summary>
            private Strong() {}


            /// <summary>
            /// Reads slot 0 of this class's resource list. The cast assumes that slot holds a
            /// Resource&lt;Sprite&gt;. This class exposes 14 slots, 0 to 13. Six of the names also
            /// appear in Man's Strong, but at other indexes; the name read here is slot 2 in Man's
            /// Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_byviruzz_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[0];
              }
            }

            /// <summary>
            /// One of the eight female_ names, none of which exist in Man's lists. It reads slot 1.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_04
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[1];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_paula_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[2];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_brksedu_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[3];
              }
            }

            /// <summary>
            /// Slot 4 here; the same name is slot 18 in Man's Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_rubius_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[4];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_damiani_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[5];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_11
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[6];
              }
            }

            /// <summary>
            /// Slot 7 here; the same name is slot 4 in Man's Strong.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_fernanfloo_01
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[7];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_05
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[8];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_07
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[9];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_10
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[10];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_09
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[11];
              }
            }

            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_12
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[12];
              }
            }

            /// <summary>
            /// Slot 13 is the highest index any property in this class reads, so the list must hold
            /// at least 14 entries in this order.
            /// </summary>
            public static TypeSafe.Resource<UnityEngine.Sprite> dress_torso_female_03
            {
              get
              {
                return (TypeSafe.Resource<UnityEngine.Sprite>) __ts_internal_resources[13];
              }
            }
          }
        }
      }
    }
  }
}
