// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms.Fault {
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class CertificateNotTrusted : global::Sms.Fault.ProviderRegistrationFault {
      protected internal CertificateNotTrusted() {
      }
      public CertificateNotTrusted(string message) : base(message) {
      }
      protected CertificateNotTrusted(string message, System.Exception inner) : base(message, inner) {
      }
      protected CertificateNotTrusted(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected string mCertificate = "";
      [global::QuabeVia.FilteredAsAttribute("certificate")]
      public string Certificate {
         get { return this.mCertificate; }
         set { this.mCertificate = value; }
      }
   }
}
