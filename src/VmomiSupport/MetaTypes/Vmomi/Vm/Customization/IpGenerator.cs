// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   public class IpGenerator : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.IpGenerator);
      public IpGenerator(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IpGenerator PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IpGenerator(MirroredType, ""); }
      }
   }
   public class IpGeneratorArray : global::VmomiSupport.PropertyContainer {
      public IpGeneratorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
