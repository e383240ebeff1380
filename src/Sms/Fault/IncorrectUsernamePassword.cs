// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms.Fault {
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class IncorrectUsernamePassword : global::Sms.Fault.ProviderRegistrationFault {
      protected internal IncorrectUsernamePassword() {
      }
      public IncorrectUsernamePassword(string message) : base(message) {
      }
      protected IncorrectUsernamePassword(string message, System.Exception inner) : base(message, inner) {
      }
      protected IncorrectUsernamePassword(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
   }
}
