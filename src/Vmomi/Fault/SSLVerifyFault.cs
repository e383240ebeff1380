// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SSLVerifyFault : global::Vmomi.Fault.VimFault {
      protected internal SSLVerifyFault() {
      }
      public SSLVerifyFault(string message) : base(message) {
      }
      protected SSLVerifyFault(string message, System.Exception inner) : base(message, inner) {
      }
      protected SSLVerifyFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected string mThumbprint = "";
      [global::QuabeVia.FilteredAsAttribute("thumbprint")]
      public string Thumbprint {
         get { return this.mThumbprint; }
         set { this.mThumbprint = value; }
      }
   }
}
