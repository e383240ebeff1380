// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OvfUnsupportedPackage : global::Vmomi.Fault.OvfFault {
      protected internal OvfUnsupportedPackage() {
      }
      public OvfUnsupportedPackage(string message) : base(message) {
      }
      protected OvfUnsupportedPackage(string message, System.Exception inner) : base(message, inner) {
      }
      protected OvfUnsupportedPackage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected int? mLineNumber;
      [global::QuabeVia.FilteredAsAttribute("lineNumber")]
      [global::QuabeVia.OptionalAttribute()]
      public int? LineNumber {
         get { return this.mLineNumber; }
         set { this.mLineNumber = value; }
      }
   }
}
