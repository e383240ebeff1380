// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostConfigFailed : global::Vmomi.Fault.HostConfigFault {
      protected internal HostConfigFailed() {
      }
      public HostConfigFailed(string message) : base(message) {
      }
      protected HostConfigFailed(string message, System.Exception inner) : base(message, inner) {
      }
      protected HostConfigFailed(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected global::QuabeVia.MethodFaultArray mFailure;
      [global::QuabeVia.FilteredAsAttribute("failure")]
      public global::QuabeVia.MethodFaultArray Failure {
         get { return this.mFailure; }
         set { this.mFailure = value; }
      }
   }
}
