// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   public class FixedIp : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IpGenerator {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.FixedIp);
      public FixedIp(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.FixedIp PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.FixedIp(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath IpAddress {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAddress", typeof(string)); }
      }
   }
   public class FixedIpArray : global::VmomiSupport.PropertyContainer {
      public FixedIpArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
