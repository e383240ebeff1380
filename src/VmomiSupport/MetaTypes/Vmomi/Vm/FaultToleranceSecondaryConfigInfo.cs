// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class FaultToleranceSecondaryConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceConfigInfo {
      /// <summary>
      /// GetMyType hands this type to the base. As in the primary variant, global:: keeps typeof
      /// aimed at the server type and not at this mirror.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.FaultToleranceSecondaryConfigInfo);
      public FaultToleranceSecondaryConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// A fresh root on every call, with an empty path, so callers never share a path object.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceSecondaryConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceSecondaryConfigInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine PrimaryVM {
         // Returns a single VirtualMachine step, not an array, under the wire name "primaryVM".
         // The provider and the path prefix carry over as they are.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "primaryVM"); }
      }
   }
   /// <summary>
   /// Holds only a Length path.
   /// </summary>
   public class FaultToleranceSecondaryConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public FaultToleranceSecondaryConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
