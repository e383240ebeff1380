// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class DiskDeviceInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.TargetInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.DiskDeviceInfo);
      public DiskDeviceInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.DiskDeviceInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DiskDeviceInfo(MirroredType, ""); }
      }
   }
   public class DiskDeviceInfoArray : global::VmomiSupport.PropertyContainer {
      public DiskDeviceInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
