// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Mirrors one VMFS datastore option, pairing an info node that describes the resulting layout
   /// with the spec that would apply it.
   /// </summary>
   public class VmfsDatastoreOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VmfsDatastoreOption);
      public VmfsDatastoreOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption(MirroredType, ""); }
      }
      /// <summary>
      /// Named Info_ because C# forbids a member with the same name as a type nested in the same
      /// class, and the Info class below takes that name. The path segment is still "info".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.Info Info_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.Info(this._Provider, this._Path + this._Resolver + "info"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreSpec Spec {
         // Returns the base VmfsDatastoreSpec wrapper. A caller needing create, extend or expand
         // members must build that subclass wrapper over this path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreSpec(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      /// <summary>
      /// Base info type; SingleExtentInfo and MultipleExtentInfo derive from it and so inherit
      /// Layout and PartitionFormatChange.
      /// </summary>
      public class Info : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VmfsDatastoreOption.Info);
         public Info(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.Info PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.Info(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Layout Layout {
            // Descends into DiskPartitionInfo.Layout under the segment "layout", continuing the
            // chain rather than ending in a leaf.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Layout(this._Provider, this._Path + this._Resolver + "layout"); }
         }
         public global::QuabeVia.PropertyPath PartitionFormatChange {
            // Typed bool?, so the flag's path is declared as possibly absent rather than always
            // set.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "partitionFormatChange", typeof(bool?)); }
         }
      }
      public class InfoArray : global::VmomiSupport.PropertyContainer {
         public InfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Single-extent variant: its VmfsExtent is one BlockRange wrapper. MultipleExtentInfo
      /// declares the same "vmfsExtent" segment as a BlockRangeArray.
      /// </summary>
      public class SingleExtentInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.Info {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VmfsDatastoreOption.SingleExtentInfo);
         public SingleExtentInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.SingleExtentInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.SingleExtentInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRange VmfsExtent {
            // Returns one block range, so its members are reached directly, with no Length or
            // element step.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRange(this._Provider, this._Path + this._Resolver + "vmfsExtent"); }
         }
      }
      public class SingleExtentInfoArray : global::VmomiSupport.PropertyContainer {
         public SingleExtentInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Multi-extent variant of Info; it adds only the array form of vmfsExtent.
      /// </summary>
      public class MultipleExtentInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.Info {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VmfsDatastoreOption.MultipleExtentInfo);
         public MultipleExtentInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.MultipleExtentInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreOption.MultipleExtentInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRangeArray VmfsExtent {
            // The same segment SingleExtentInfo exposes as one range, here as an array wrapper.
            // Which shape applies is chosen only by the wrapper the caller constructs.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.BlockRangeArray(this._Provider, this._Path + this._Resolver + "vmfsExtent"); }
         }
      }
      public class MultipleExtentInfoArray : global::VmomiSupport.PropertyContainer {
         public MultipleExtentInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array wrapper for datastore options; it offers only the length path.
   /// </summary>
   public class VmfsDatastoreOptionArray : global::VmomiSupport.PropertyContainer {
      public VmfsDatastoreOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
