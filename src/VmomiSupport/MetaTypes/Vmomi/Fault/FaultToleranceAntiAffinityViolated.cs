// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class FaultToleranceAntiAffinityViolated : global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.FaultToleranceAntiAffinityViolated);
      public FaultToleranceAntiAffinityViolated(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.FaultToleranceAntiAffinityViolated PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.FaultToleranceAntiAffinityViolated(MirroredType, ""); }
      }
   }
   public class FaultToleranceAntiAffinityViolatedArray : global::VmomiSupport.PropertyContainer {
      public FaultToleranceAntiAffinityViolatedArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
