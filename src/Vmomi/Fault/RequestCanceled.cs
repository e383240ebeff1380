// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class RequestCanceled : global::QuabeVia.RuntimeFault {
      protected internal RequestCanceled() {
      }
      public RequestCanceled(string message) : base(message) {
      }
      protected RequestCanceled(string message, System.Exception inner) : base(message, inner) {
      }
      protected RequestCanceled(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
