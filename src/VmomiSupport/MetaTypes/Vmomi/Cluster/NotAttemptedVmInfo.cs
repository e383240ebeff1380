// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.NotAttemptedVmInfo, pairing a VM reference with the fault recorded for
   /// it. PowerOnVmResult.NotAttempted returns lists of this type.
   /// </summary>
   public class NotAttemptedVmInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.NotAttemptedVmInfo);
      public NotAttemptedVmInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.NotAttemptedVmInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.NotAttemptedVmInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         // Vm returns a VirtualMachine node, so the path can continue into the VM.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public global::QuabeVia.PropertyPath Fault {
         // Typed as a single MethodFault, unlike DrsFaults.FaultsByVm.Fault, which addresses a
         // MethodFaultArray.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fault", typeof(global::QuabeVia.MethodFault)); }
      }
   }
   /// <summary>
   /// The container that PowerOnVmResult.NotAttempted returns. It offers only Length.
   /// </summary>
   public class NotAttemptedVmInfoArray : global::VmomiSupport.PropertyContainer {
      public NotAttemptedVmInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
