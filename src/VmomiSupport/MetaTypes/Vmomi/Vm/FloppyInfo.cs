// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class FloppyInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.TargetInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.FloppyInfo);
      public FloppyInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.FloppyInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FloppyInfo(MirroredType, ""); }
      }
   }
   public class FloppyInfoArray : global::VmomiSupport.PropertyContainer {
      public FloppyInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
