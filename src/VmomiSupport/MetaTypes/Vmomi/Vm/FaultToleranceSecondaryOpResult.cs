// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// This class derives from DynamicData, not from the fault-tolerance config base, so only the
   /// members below and those of DynamicData can be reached.
   /// </summary>
   public class FaultToleranceSecondaryOpResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.FaultToleranceSecondaryOpResult);
      public FaultToleranceSecondaryOpResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceSecondaryOpResult PropertyPath {
         // Root entry point: the mirrored type goes in as pt and the path starts as "".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceSecondaryOpResult(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.PowerOnVmResult PowerOnResult {
         // Steps into PowerOnVmResult from the Cluster namespace, so further steps come from that
         // type's members. The wire name is "powerOnResult".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.PowerOnVmResult(this._Provider, this._Path + this._Resolver + "powerOnResult"); }
      }
   }
   public class FaultToleranceSecondaryOpResultArray : global::VmomiSupport.PropertyContainer {
      public FaultToleranceSecondaryOpResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length passes no value type to PropertyPath, unlike the typed leaves in other mirrors.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
