// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class HostConfigFailed : global::VmomiSupport.MetaTypes.Vmomi.Fault.HostConfigFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.HostConfigFailed);
      public HostConfigFailed(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.HostConfigFailed PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.HostConfigFailed(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Failure {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "failure", typeof(global::QuabeVia.MethodFaultArray)); }
      }
   }
   public class HostConfigFailedArray : global::VmomiSupport.PropertyContainer {
      public HostConfigFailedArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
