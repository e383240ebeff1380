// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetworkResourcePool : global::Vmomi.DynamicData {
      /// <summary>
      /// Returns a typed instance made by DataObject.New. The cast throws if the created object is
      /// of another type.
      /// </summary>
      public static new global::Vmomi.Dvs.NetworkResourcePool NewInstance() {
         return (global::Vmomi.Dvs.NetworkResourcePool)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.NetworkResourcePool));
      }
      /// <summary>
      /// Key and ConfigVersion lack OptionalAttribute and are given initializers, so a fresh pool
      /// has both set to a non-null string. Name and Description are optional and start null.
      /// </summary>
      protected string mKey = "";
      protected string mName;
      protected string mDescription;
      protected string mConfigVersion = "";
      /// <summary>
      /// The trailing underscore is needed because a class cannot have a member and a nested type
      /// with the same name, and AllocationInfo is already the nested type below. The field has no
      /// initializer, so it stays null until assigned, even though the property is not marked
      /// optional.
      /// </summary>
      protected global::Vmomi.Dvs.NetworkResourcePool.AllocationInfo mAllocationInfo_;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("description")]
      [global::QuabeVia.OptionalAttribute()]
      public string Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("configVersion")]
      public string ConfigVersion {
         get { return this.mConfigVersion; }
         set { this.mConfigVersion = value; }
      }
      /// <summary>
      /// The wire name stays "allocationInfo" even though the C# property ends in an underscore.
      /// Filtering goes by the attribute string, not by the property name.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("allocationInfo")]
      public global::Vmomi.Dvs.NetworkResourcePool.AllocationInfo AllocationInfo_ {
         get { return this.mAllocationInfo_; }
         set { this.mAllocationInfo_ = value; }
      }
      /// <summary>
      /// Nested so that its full name is NetworkResourcePool.AllocationInfo. Both the pool and
      /// ConfigSpec hold a reference to it.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AllocationInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.NetworkResourcePool.AllocationInfo NewInstance() {
            return (global::Vmomi.Dvs.NetworkResourcePool.AllocationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.NetworkResourcePool.AllocationInfo));
         }
         /// <summary>
         /// Limit and PriorityTag are nullable, so an unset value (null) stays distinct from an
         /// explicit zero. For example, Limit = 0 and Limit = null are different states. Shares is
         /// a reference and is null until set, and all three are optional.
         /// </summary>
         protected long? mLimit;
         protected global::Vmomi.SharesInfo mShares;
         protected int? mPriorityTag;
         [global::QuabeVia.FilteredAsAttribute("limit")]
         [global::QuabeVia.OptionalAttribute()]
         public long? Limit {
            get { return this.mLimit; }
            set { this.mLimit = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("shares")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.SharesInfo Shares {
            get { return this.mShares; }
            set { this.mShares = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("priorityTag")]
         [global::QuabeVia.OptionalAttribute()]
         public int? PriorityTag {
            get { return this.mPriorityTag; }
            set { this.mPriorityTag = value; }
         }
      }
      /// <summary>
      /// Carries the pool's identifying and descriptive fields plus an AllocationInfo, but only Key
      /// is required. ConfigVersion here is optional and starts null, whereas the pool's own
      /// ConfigVersion starts non-null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec NewInstance() {
            return (global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec));
         }
         protected string mKey = "";
         protected string mConfigVersion;
         /// <summary>
         /// This property can be named plainly AllocationInfo because ConfigSpec declares no nested
         /// type of that name. It refers to the sibling nested type
         /// NetworkResourcePool.AllocationInfo.
         /// </summary>
         protected global::Vmomi.Dvs.NetworkResourcePool.AllocationInfo mAllocationInfo;
         protected string mName;
         protected string mDescription;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("configVersion")]
         [global::QuabeVia.OptionalAttribute()]
         public string ConfigVersion {
            get { return this.mConfigVersion; }
            set { this.mConfigVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("allocationInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.NetworkResourcePool.AllocationInfo AllocationInfo {
            get { return this.mAllocationInfo; }
            set { this.mAllocationInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         [global::QuabeVia.OptionalAttribute()]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
      }
      /// <summary>
      /// Typed ArrayObject wrapper for ConfigSpec elements. Because it is nested, its full name is
      /// NetworkResourcePool.ConfigSpecArray, distinct from the top-level NetworkResourcePoolArray.
      /// </summary>
      [System.Serializable]
      public class ConfigSpecArray : global::QuabeVia.ArrayObject {
         public ConfigSpecArray() {
         }
         public ConfigSpecArray(int capacity) : base(capacity) {
         }
         public ConfigSpecArray(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec[] c) : base(c) {
         }
         /// <summary>
         /// Converts a plain ConfigSpec[] implicitly through the array constructor. This means an
         /// array literal can be assigned where the wrapper type is declared.
         /// </summary>
         public static implicit operator ConfigSpecArray(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec[] rhs) {
            return new ConfigSpecArray(rhs);
         }
         /// <summary>
         /// Being get-only and hiding the base indexer, it lets elements be changed through this
         /// type only with Append, Insert and Remove.
         /// </summary>
         public new global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec this[int index] {
            get { return (global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec item) {
            // Casting to object binds the base ArrayObject method. Without the cast, the call
            // would resolve to this overload and recurse until the stack overflows.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Holds whole NetworkResourcePool objects, as opposed to ConfigSpecArray, which holds their
   /// change specs.
   /// </summary>
   [System.Serializable]
   public class NetworkResourcePoolArray : global::QuabeVia.ArrayObject {
      public NetworkResourcePoolArray() {
      }
      public NetworkResourcePoolArray(int capacity) : base(capacity) {
      }
      public NetworkResourcePoolArray(global::Vmomi.Dvs.NetworkResourcePool[] c) : base(c) {
      }
      public static implicit operator NetworkResourcePoolArray(global::Vmomi.Dvs.NetworkResourcePool[] rhs) {
         return new NetworkResourcePoolArray(rhs);
      }
      public new global::Vmomi.Dvs.NetworkResourcePool this[int index] {
         // The typed read casts whatever GetElement returns. A null element passes through, while
         // an element of another type throws InvalidCastException.
         get { return (global::Vmomi.Dvs.NetworkResourcePool)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.NetworkResourcePool item) {
         // Same object cast as in the other wrappers: it forces the base overload instead of
         // recursing into this one.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.NetworkResourcePool val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.NetworkResourcePool item) {
         Remove((object)item);
      }
   }
}
