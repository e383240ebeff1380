// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   public class SysprepText : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IdentitySettings {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.SysprepText);
      public SysprepText(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.SysprepText PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.SysprepText(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Value {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
      }
   }
   public class SysprepTextArray : global::VmomiSupport.PropertyContainer {
      public SysprepTextArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
