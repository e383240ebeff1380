// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class VmFaultToleranceIssue : global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.VmFaultToleranceIssue);
      public VmFaultToleranceIssue(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.VmFaultToleranceIssue PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.VmFaultToleranceIssue(MirroredType, ""); }
      }
   }
   public class VmFaultToleranceIssueArray : global::VmomiSupport.PropertyContainer {
      public VmFaultToleranceIssueArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
