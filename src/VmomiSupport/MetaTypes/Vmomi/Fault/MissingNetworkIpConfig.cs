// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class MissingNetworkIpConfig : global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.MissingNetworkIpConfig);
      public MissingNetworkIpConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.MissingNetworkIpConfig PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.MissingNetworkIpConfig(MirroredType, ""); }
      }
   }
   public class MissingNetworkIpConfigArray : global::VmomiSupport.PropertyContainer {
      public MissingNetworkIpConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
