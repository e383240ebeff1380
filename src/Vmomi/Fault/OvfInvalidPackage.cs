// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OvfInvalidPackage : global::Vmomi.Fault.OvfFault {
      protected internal OvfInvalidPackage() {
      }
      public OvfInvalidPackage(string message) : base(message) {
      }
      protected OvfInvalidPackage(string message, System.Exception inner) : base(message, inner) {
      }
      protected OvfInvalidPackage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected int mLineNumber;
      [global::QuabeVia.FilteredAsAttribute("lineNumber")]
      public int LineNumber {
         get { return this.mLineNumber; }
         set { this.mLineNumber = value; }
      }
   }
}
