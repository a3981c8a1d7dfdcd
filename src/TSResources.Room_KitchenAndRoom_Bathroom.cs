public sealed partial class TSResources
{
    public sealed partial class Room_Kitchen
    {
        /// <summary>
        /// Reads element 19 of the class's shared resource list and casts it from IResource to
        /// Resource&lt;Sprite&gt;. Element 19 is the twentieth entry of the array built in the
        /// static constructor, kitchen_wall_04_prev, which matches this property's name. Each
        /// getter's number must stay in step with that array order, or the property will return a
        /// different sprite with no error.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_04_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[19]; } }
        /// <summary>
        /// Every getter is evaluated on each read and caches nothing itself. Repeated reads return
        /// the same Resource object, because the list's elements are created only once, in the
        /// static constructor.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture6_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[20]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture3_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[21]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_microwave_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[22]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture4_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[23]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture1_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[24]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_table_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[25]; } }
        /// <summary>
        /// Indices follow array position, not name order. kitchen_wall_03_prev is element 26 while
        /// kitchen_wall_03 is element 31, so the index of a similarly named sprite can't be
        /// inferred from its name.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_03_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[26]; } }
        /// <summary>
        /// kitchen_wall_01 at 27 and kitchen_wall_01_prev at 45 are separate entries with separate
        /// paths. Reading one never yields the other.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[27]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture7_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[28]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture3_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[29]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture7_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[30]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[31]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_table_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[32]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_table_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[33]; } }
        /// <summary>
        /// The explicit cast throws InvalidCastException if the element at that position was built
        /// with a different type argument. Every kitchen entry is constructed as
        /// Resource&lt;Sprite&gt;, so these casts succeed as long as the indices line up.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_beertap_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[34]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture2_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[35]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_microwave_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[36]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture2_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[37]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_09 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[38]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_microwave_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[39]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_05 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[40]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture5_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[41]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_beertap_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[42]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture5_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[43]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture6_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[44]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_01_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[45]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_beertap_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[46]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture7_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[47]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture5_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[48]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_microwave_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[49]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_05_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[50]; } }
        /// <summary>
        /// kitchen_beertap_06 is element 51 and kitchen_beertap_07 is element 42. Numbered variants
        /// of one item are scattered through the list rather than grouped.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_beertap_06 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[51]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_microwave_08 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[52]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_table_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[53]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture6_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[54]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_08_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[55]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture2_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[56]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_table_05 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[57]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[58]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_06 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[59]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture2_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[60]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_microwave_06 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[61]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture1_05 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[62]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_06_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[63]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture1_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[64]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[65]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_beertap_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[66]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture7_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[67]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_furniture4_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[68]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_08 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[69]; } }
        /// <summary>
        /// Element 70 is the last one. The array holds 71 entries, 0 through 70, so an index of 71
        /// or above would make the ReadOnlyCollection indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> kitchen_wall_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[70]; } }
        /// <summary>
        /// Returns the shared list itself, not a copy, so every caller sees the same 71 Resource
        /// objects the getters return. The static constructor wraps the list in ReadOnlyCollection,
        /// so IList mutators such as Add, Remove or the index setter throw NotSupportedException.
        /// </summary>
        public static System.Collections.Generic.IList<TypeSafe.IResource> GetContents()
        {
            return __ts_internal_resources;
        }
        /// <summary>
        /// On the first call, builds a List&lt;IResource&gt; holding the same elements in the same
        /// order as GetContents and stores it in the recursive cache field. Every later call
        /// returns that stored list. For the kitchen it holds the same 71 entries as the flat list.
        /// </summary>
        public static System.Collections.Generic.IList<TypeSafe.IResource> GetContentsRecursive()
        {
            // A non-null cache means an earlier call already built the list, so the method returns
            // it without copying again.
            if (__ts_internal_recursiveLookupCache != null) return __ts_internal_recursiveLookupCache;
            // A fresh List is filled and only then published to the cache field. The field
            // therefore goes straight from null to a fully populated list.
            System.Collections.Generic.List<TypeSafe.IResource> __ts_internal_newLookupList = new System.Collections.Generic.List<TypeSafe.IResource>();
            // AddRange copies the element references in order, so position i here holds the same
            // Resource object as position i of GetContents. For example, position 19 is
            // kitchen_wall_04_prev in both.
            __ts_internal_newLookupList.AddRange(GetContents());
            // Storing the list before returning is what lets later calls take the early return at
            // the null check. Unlike GetContents, the stored value is a plain List rather than a
            // read-only wrapper, and later calls hand out this same instance.
            __ts_internal_recursiveLookupCache = __ts_internal_newLookupList;
            return __ts_internal_recursiveLookupCache;
        }
        /// <summary>
        /// Passes the whole flat list to TypeSafeUtil.GetResourcesOfType with TResource as its type
        /// argument and returns the List it produces. The where clause admits only
        /// UnityEngine.Object-derived types, such as UnityEngine.Sprite.
        /// </summary>
        public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }
        /// <summary>
        /// Same as the flat generic overload, but it feeds in the recursive list. That means the
        /// first call through this path also builds and stores the recursive cache.
        /// </summary>
        public static System.Collections.Generic.List<TypeSafe.Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafe.TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }
        /// <summary>
        /// Hands the flat list to TypeSafeUtil.UnloadAll. The list is read-only, so its entries are
        /// still there afterward and every getter keeps returning the same Resource objects.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafe.TypeSafeUtil.UnloadAll(GetContents());
        }
        /// <summary>
        /// Declared with neither static nor an access modifier, so it is a private instance method,
        /// callable only from inside the class on an instance. It goes through
        /// GetContentsRecursive, which builds the cache on first use.
        /// </summary>
        void UnloadAllRecursive()
        {
            // Whichever of GetContentsRecursive or this method runs first builds the cache. Any
            // later call reuses that stored list.
            TypeSafe.TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        /// <summary>
        /// The runtime runs a static constructor once, before the first access to any static member
        /// of the class. The getters, GetContents and the unload methods therefore always see the
        /// list already populated.
        /// </summary>
        static Room_Kitchen()
        {
            // Array order defines every getter's index. Position 0 is kitchen_beertap_05, 9 is
            // kitchen_floor_01, 19 is kitchen_wall_04_prev and 70 is kitchen_wall_07. Inserting or
            // removing an entry shifts every later position, and the getter numbers must be
            // changed to match. Each Resource is given its asset name plus a path formed as
            // "Room_Kitchen/" followed by that same name, for example
            // "Room_Kitchen/kitchen_floor_01".
            __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.IResource>(new TypeSafe.IResource[] {
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_beertap_05", "Room_Kitchen/kitchen_beertap_05"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_microwave_01", "Room_Kitchen/kitchen_microwave_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture1_01", "Room_Kitchen/kitchen_furniture1_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_beertap_08", "Room_Kitchen/kitchen_beertap_08"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture5_04", "Room_Kitchen/kitchen_furniture5_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture3_04", "Room_Kitchen/kitchen_furniture3_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture4_02", "Room_Kitchen/kitchen_furniture4_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture3_03", "Room_Kitchen/kitchen_furniture3_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_07_prev", "Room_Kitchen/kitchen_wall_07_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_floor_01", "Room_Kitchen/kitchen_floor_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture6_04", "Room_Kitchen/kitchen_furniture6_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_microwave_05", "Room_Kitchen/kitchen_microwave_05"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_beertap_02", "Room_Kitchen/kitchen_beertap_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_02_prev", "Room_Kitchen/kitchen_wall_02_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_table_06", "Room_Kitchen/kitchen_table_06"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture1_03", "Room_Kitchen/kitchen_furniture1_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_09_prev", "Room_Kitchen/kitchen_wall_09_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture4_01", "Room_Kitchen/kitchen_furniture4_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_table_01", "Room_Kitchen/kitchen_table_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_04_prev", "Room_Kitchen/kitchen_wall_04_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture6_03", "Room_Kitchen/kitchen_furniture6_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture3_01", "Room_Kitchen/kitchen_furniture3_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_microwave_04", "Room_Kitchen/kitchen_microwave_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture4_03", "Room_Kitchen/kitchen_furniture4_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture1_04", "Room_Kitchen/kitchen_furniture1_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_table_07", "Room_Kitchen/kitchen_table_07"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_03_prev", "Room_Kitchen/kitchen_wall_03_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_01", "Room_Kitchen/kitchen_wall_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture7_03", "Room_Kitchen/kitchen_furniture7_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture3_02", "Room_Kitchen/kitchen_furniture3_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture7_02", "Room_Kitchen/kitchen_furniture7_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_03", "Room_Kitchen/kitchen_wall_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_table_04", "Room_Kitchen/kitchen_table_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_table_02", "Room_Kitchen/kitchen_table_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_beertap_04", "Room_Kitchen/kitchen_beertap_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture2_01", "Room_Kitchen/kitchen_furniture2_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_microwave_02", "Room_Kitchen/kitchen_microwave_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture2_02", "Room_Kitchen/kitchen_furniture2_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_09", "Room_Kitchen/kitchen_wall_09"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_microwave_03", "Room_Kitchen/kitchen_microwave_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_05", "Room_Kitchen/kitchen_wall_05"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture5_02", "Room_Kitchen/kitchen_furniture5_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_beertap_07", "Room_Kitchen/kitchen_beertap_07"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture5_03", "Room_Kitchen/kitchen_furniture5_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture6_02", "Room_Kitchen/kitchen_furniture6_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_01_prev", "Room_Kitchen/kitchen_wall_01_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_beertap_01", "Room_Kitchen/kitchen_beertap_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture7_01", "Room_Kitchen/kitchen_furniture7_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture5_01", "Room_Kitchen/kitchen_furniture5_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_microwave_07", "Room_Kitchen/kitchen_microwave_07"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_05_prev", "Room_Kitchen/kitchen_wall_05_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_beertap_06", "Room_Kitchen/kitchen_beertap_06"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_microwave_08", "Room_Kitchen/kitchen_microwave_08"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_table_03", "Room_Kitchen/kitchen_table_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture6_01", "Room_Kitchen/kitchen_furniture6_01"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_08_prev", "Room_Kitchen/kitchen_wall_08_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture2_03", "Room_Kitchen/kitchen_furniture2_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_table_05", "Room_Kitchen/kitchen_table_05"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_04", "Room_Kitchen/kitchen_wall_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_06", "Room_Kitchen/kitchen_wall_06"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture2_04", "Room_Kitchen/kitchen_furniture2_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_microwave_06", "Room_Kitchen/kitchen_microwave_06"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture1_05", "Room_Kitchen/kitchen_furniture1_05"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_06_prev", "Room_Kitchen/kitchen_wall_06_prev"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture1_02", "Room_Kitchen/kitchen_furniture1_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_02", "Room_Kitchen/kitchen_wall_02"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_beertap_03", "Room_Kitchen/kitchen_beertap_03"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture7_04", "Room_Kitchen/kitchen_furniture7_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_furniture4_04", "Room_Kitchen/kitchen_furniture4_04"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_08", "Room_Kitchen/kitchen_wall_08"),
                new TypeSafe.Resource<UnityEngine.Sprite>("kitchen_wall_07", "Room_Kitchen/kitchen_wall_07"),
              });
        }
    }

    public sealed partial class Room_Bathroom
    {
        /// <summary>
        /// Backing list for all bathroom getters, which read it by fixed position. It has to be
        /// assigned before any getter runs, because indexing a null list throws
        /// NullReferenceException.
        /// </summary>
        static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_resources;
        /// <summary>
        /// Holds the recursive lookup list once it has been built. Null means it hasn't been built
        /// yet, and the next recursive request will create it.
        /// </summary>
        static System.Collections.Generic.IList<TypeSafe.IResource> __ts_internal_recursiveLookupCache;

        /// <summary>
        /// Declaring this private constructor removes the implicit public one, so code outside the
        /// class can't create instances. The class is used through its static members.
        /// </summary>
        Room_Bathroom() {}
        /// <summary>
        /// Element 0 of the bathroom list, cast to Resource&lt;Sprite&gt; in the same way as the
        /// kitchen getters. Each bathroom property's number is its position in that list.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_rug_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[0]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_floor_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[1]; } }
        /// <summary>
        /// Shower_07 keeps its capitalized name as given and reads element 2. Property names here
        /// don't all share the bathroom_ prefix, so searching by prefix will miss these entries.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> Shower_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[2]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[3]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_rug_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[4]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_08_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[5]; } }
        /// <summary>
        /// Shower_02 at element 6 and bathroom_shower_head_02 at element 31 are different
        /// properties reading different positions.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> Shower_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[6]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_02_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[7]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_toilet_05 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[8]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[9]; } }
        /// <summary>
        /// bathroom_shower_head_07 reads element 10, while bathroom_shower_head_07_01 reads element
        /// 24. The _01 suffix marks a separate entry, not a second frame of the same one.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[10]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[11]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[12]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> Shower_08 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[13]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_rug_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[14]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_08 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[15]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_05_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[16]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_06_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[17]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_09_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[18]; } }
        /// <summary>
        /// bathroom_shower_head_05_01 reads element 19. Its position is independent of any other
        /// shower head entry and depends only on list order.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_05_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[19]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_toilet_03 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[20]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[21]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_toilet_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[22]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_toilet_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[23]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_07_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[24]; } }
        /// <summary>
        /// The _prev bathroom walls, such as element 25 here, are read exactly like the plain
        /// walls. Only the position distinguishes bathroom_wall_01_prev from bathroom_wall_01 at
        /// element 11.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_01_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[25]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_08 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[26]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_03_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[27]; } }
        /// <summary>
        /// bathroom_shower_head_03_01 is element 28 and bathroom_shower_head_03 is element 9.
        /// Reading the base name never yields the _01 variant.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_03_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[28]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_wall_07_prev { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[29]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_06_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[30]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_02 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[31]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_rug_07 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[32]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_toilet_06 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[33]; } }
        /// <summary>
        /// bathroom_shower_head_02_01 reads element 34, three positions after
        /// bathroom_shower_head_02 at 31. Any reordering of the list has to be carried into both
        /// getters.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_02_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[34]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_01 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[35]; } }
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_rug_06 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[36]; } }
        /// <summary>
        /// Element 37 is the highest position read by these bathroom getters. The list must
        /// therefore hold at least 38 elements for every property to resolve without
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static TypeSafe.Resource<UnityEngine.Sprite> bathroom_shower_head_04 { get { return (TypeSafe.Resource<UnityEngine.Sprite>)__ts_internal_resources[37]; } }
    }
}
