// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InsufficientHostMemoryCapacityFault : global::Vmomi.Fault.InsufficientHostCapacityFault {
      protected internal InsufficientHostMemoryCapacityFault() {
      }
      public InsufficientHostMemoryCapacityFault(string message) : base(message) {
      }
      protected InsufficientHostMemoryCapacityFault(string message, System.Exception inner) : base(message, inner) {
      }
      protected InsufficientHostMemoryCapacityFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
