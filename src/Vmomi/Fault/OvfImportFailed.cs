// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OvfImportFailed : global::Vmomi.Fault.VimFault {
      protected internal OvfImportFailed() {
      }
      public OvfImportFailed(string message) : base(message) {
      }
      protected OvfImportFailed(string message, System.Exception inner) : base(message, inner) {
      }
      protected OvfImportFailed(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
