// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   public class DhcpIpGenerator : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IpGenerator {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.DhcpIpGenerator);
      public DhcpIpGenerator(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.DhcpIpGenerator PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.DhcpIpGenerator(MirroredType, ""); }
      }
   }
   public class DhcpIpGeneratorArray : global::VmomiSupport.PropertyContainer {
      public DhcpIpGeneratorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
