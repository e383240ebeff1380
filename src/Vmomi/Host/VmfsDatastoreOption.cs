// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmfsDatastoreOption : global::Vmomi.DynamicData {
      /// <summary>
      /// This is the same factory pattern as the other data types. DataObject.New gets the type,
      /// and the object it returns is cast; an object of any other type would surface here as
      /// InvalidCastException.
      /// </summary>
      public static new global::Vmomi.Host.VmfsDatastoreOption NewInstance() {
         return (global::Vmomi.Host.VmfsDatastoreOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsDatastoreOption));
      }
      /// <summary>
      /// The field and property end in an underscore because this class also nests a type named
      /// Info, and C# rejects a member sharing that name. FilteredAs still records the plain name
      /// "info".
      /// </summary>
      protected global::Vmomi.Host.VmfsDatastoreOption.Info mInfo_;
      /// <summary>
      /// Spec is typed as the base VmfsDatastoreSpec, so it can hold a VmfsDatastoreCreateSpec or
      /// any other subclass. Readers must test the runtime type before using subclass members such
      /// as Partition or Vmfs.
      /// </summary>
      protected global::Vmomi.Host.VmfsDatastoreSpec mSpec;
      [global::QuabeVia.FilteredAsAttribute("info")]
      public global::Vmomi.Host.VmfsDatastoreOption.Info Info_ {
         get { return this.mInfo_; }
         set { this.mInfo_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.VmfsDatastoreSpec Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Info : global::Vmomi.DynamicData {
         /// <summary>
         /// The nested Info has its own factory that hides the outer NewInstance.
         /// Info.NewInstance() therefore builds an Info, not a VmfsDatastoreOption.
         /// </summary>
         public static new global::Vmomi.Host.VmfsDatastoreOption.Info NewInstance() {
            return (global::Vmomi.Host.VmfsDatastoreOption.Info)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsDatastoreOption.Info));
         }
         /// <summary>
         /// Layout is required and starts as null, so an Info made through NewInstance is
         /// incomplete until a caller sets it.
         /// </summary>
         protected global::Vmomi.Host.DiskPartitionInfo.Layout mLayout;
         /// <summary>
         /// This is nullable so that null can mean "not set", in line with the Optional attribute
         /// on PartitionFormatChange; false is a real answer, distinct from null.
         /// </summary>
         protected bool? mPartitionFormatChange;
         [global::QuabeVia.FilteredAsAttribute("layout")]
         public global::Vmomi.Host.DiskPartitionInfo.Layout Layout {
            get { return this.mLayout; }
            set { this.mLayout = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("partitionFormatChange")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? PartitionFormatChange {
            get { return this.mPartitionFormatChange; }
            set { this.mPartitionFormatChange = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SingleExtentInfo : global::Vmomi.Host.VmfsDatastoreOption.Info {
         public static new global::Vmomi.Host.VmfsDatastoreOption.SingleExtentInfo NewInstance() {
            return (global::Vmomi.Host.VmfsDatastoreOption.SingleExtentInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsDatastoreOption.SingleExtentInfo));
         }
         protected global::Vmomi.Host.DiskPartitionInfo.BlockRange mVmfsExtent;
         [global::QuabeVia.FilteredAsAttribute("vmfsExtent")]
         public global::Vmomi.Host.DiskPartitionInfo.BlockRange VmfsExtent {
            get { return this.mVmfsExtent; }
            set { this.mVmfsExtent = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class MultipleExtentInfo : global::Vmomi.Host.VmfsDatastoreOption.Info {
         public static new global::Vmomi.Host.VmfsDatastoreOption.MultipleExtentInfo NewInstance() {
            return (global::Vmomi.Host.VmfsDatastoreOption.MultipleExtentInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsDatastoreOption.MultipleExtentInfo));
         }
         /// <summary>
         /// Here the same FilteredAs name maps to a BlockRangeArray rather than one BlockRange;
         /// only the declared type tells the two shapes apart.
         /// </summary>
         protected global::Vmomi.Host.DiskPartitionInfo.BlockRangeArray mVmfsExtent;
         [global::QuabeVia.FilteredAsAttribute("vmfsExtent")]
         public global::Vmomi.Host.DiskPartitionInfo.BlockRangeArray VmfsExtent {
            get { return this.mVmfsExtent; }
            set { this.mVmfsExtent = value; }
         }
      }
   }
   /// <summary>
   /// This is a typed wrapper over ArrayObject. The implicit operator lets a plain
   /// VmfsDatastoreOption[] be passed or assigned wherever this array type is expected.
   /// </summary>
   [System.Serializable]
   public class VmfsDatastoreOptionArray : global::QuabeVia.ArrayObject {
      public VmfsDatastoreOptionArray() {
      }
      public VmfsDatastoreOptionArray(int capacity) : base(capacity) {
      }
      public VmfsDatastoreOptionArray(global::Vmomi.Host.VmfsDatastoreOption[] c) : base(c) {
      }
      public static implicit operator VmfsDatastoreOptionArray(global::Vmomi.Host.VmfsDatastoreOption[] rhs) {
         return new VmfsDatastoreOptionArray(rhs);
      }
      /// <summary>
      /// This hides the base indexer and casts each element returned by GetElement. It has no
      /// setter, so through this type elements change only via Append, Insert and Remove.
      /// </summary>
      public new global::Vmomi.Host.VmfsDatastoreOption this[int index] {
         get { return (global::Vmomi.Host.VmfsDatastoreOption)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.VmfsDatastoreOption item) {
         // The cast to object is what routes the call to the ArrayObject overload. Without it, C#
         // overload resolution prefers this same typed method, which would call itself until the
         // stack overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.VmfsDatastoreOption val) {
         // This uses the same object cast as Append, for the same reason: it keeps the call from
         // binding back to this overload.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.VmfsDatastoreOption item) {
         Remove((object)item);
      }
   }
}
