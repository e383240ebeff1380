// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InvalidHostState : global::Vmomi.Fault.InvalidState {
      protected internal InvalidHostState() {
      }
      public InvalidHostState(string message) : base(message) {
      }
      protected InvalidHostState(string message, System.Exception inner) : base(message, inner) {
      }
      protected InvalidHostState(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
