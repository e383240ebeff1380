// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NoConnectedDatastore : global::Vmomi.Fault.VimFault {
      protected internal NoConnectedDatastore() {
      }
      public NoConnectedDatastore(string message) : base(message) {
      }
      protected NoConnectedDatastore(string message, System.Exception inner) : base(message, inner) {
      }
      protected NoConnectedDatastore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
