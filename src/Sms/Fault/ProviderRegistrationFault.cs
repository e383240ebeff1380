// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms.Fault {
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class ProviderRegistrationFault : global::QuabeVia.MethodFault {
      protected internal ProviderRegistrationFault() {
      }
      public ProviderRegistrationFault(string message) : base(message) {
      }
      protected ProviderRegistrationFault(string message, System.Exception inner) : base(message, inner) {
      }
      protected ProviderRegistrationFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
