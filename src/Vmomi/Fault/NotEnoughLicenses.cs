// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NotEnoughLicenses : global::QuabeVia.RuntimeFault {
      protected internal NotEnoughLicenses() {
      }
      public NotEnoughLicenses(string message) : base(message) {
      }
      protected NotEnoughLicenses(string message, System.Exception inner) : base(message, inner) {
      }
      protected NotEnoughLicenses(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
