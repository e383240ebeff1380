// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   public class VirtualMachineNameGenerator : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.NameGenerator {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.VirtualMachineNameGenerator);
      public VirtualMachineNameGenerator(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.VirtualMachineNameGenerator PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.VirtualMachineNameGenerator(MirroredType, ""); }
      }
   }
   public class VirtualMachineNameGeneratorArray : global::VmomiSupport.PropertyContainer {
      public VirtualMachineNameGeneratorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
