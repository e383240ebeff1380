// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for SCSI passthrough info. It derives from the TargetInfo builder, so
   /// TargetInfo's Name member can be reached from it along with the three added here.
   /// </summary>
   public class ScsiPassthroughInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.TargetInfo {
      /// <summary>
      /// GetMyType returns this type, not the TargetInfo one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.ScsiPassthroughInfo);
      public ScsiPassthroughInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ScsiPassthroughInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ScsiPassthroughInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The value type is plain int, unlike the nullable ints on other builders, so this leaf
      /// reports a value that is always present.
      /// </summary>
      public global::QuabeVia.PropertyPath PhysicalUnitNumber {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "physicalUnitNumber", typeof(int)); }
      }
      /// <summary>
      /// The member name has a trailing underscore, but the path uses the server name "scsiClass"
      /// without it.
      /// </summary>
      public global::QuabeVia.PropertyPath ScsiClass_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "scsiClass", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Vendor {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendor", typeof(string)); }
      }
   }
   /// <summary>
   /// Array form, with only Length.
   /// </summary>
   public class ScsiPassthroughInfoArray : global::VmomiSupport.PropertyContainer {
      public ScsiPassthroughInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
