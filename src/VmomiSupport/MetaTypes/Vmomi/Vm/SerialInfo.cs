// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class SerialInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.TargetInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.SerialInfo);
      public SerialInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.SerialInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SerialInfo(MirroredType, ""); }
      }
   }
   public class SerialInfoArray : global::VmomiSupport.PropertyContainer {
      public SerialInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
