// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InvalidType : global::Vmomi.Fault.InvalidArgument {
      protected internal InvalidType() {
      }
      public InvalidType(string message) : base(message) {
      }
      protected InvalidType(string message, System.Exception inner) : base(message, inner) {
      }
      protected InvalidType(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected global::Vmomi.KeyValue mArgument;
      [global::QuabeVia.FilteredAsAttribute("argument")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.KeyValue Argument {
         get { return this.mArgument; }
         set { this.mArgument = value; }
      }
   }
}
