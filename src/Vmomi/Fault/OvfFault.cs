// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OvfFault : global::Vmomi.Fault.VimFault {
      protected internal OvfFault() {
      }
      public OvfFault(string message) : base(message) {
      }
      protected OvfFault(string message, System.Exception inner) : base(message, inner) {
      }
      protected OvfFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
