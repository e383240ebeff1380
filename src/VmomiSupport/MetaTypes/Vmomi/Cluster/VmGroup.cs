// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   public class VmGroup : global::VmomiSupport.MetaTypes.Vmomi.Cluster.GroupInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.VmGroup);
      public VmGroup(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmGroup PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmGroup(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "vm"); }
      }
   }
   public class VmGroupArray : global::VmomiSupport.PropertyContainer {
      public VmGroupArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
