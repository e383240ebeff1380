// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NoPermission : global::QuabeVia.RuntimeFault {
      protected internal NoPermission() {
      }
      public NoPermission(string message) : base(message) {
      }
      protected NoPermission(string message, System.Exception inner) : base(message, inner) {
      }
      protected NoPermission(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
