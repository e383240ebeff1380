// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InvalidArgument : global::QuabeVia.RuntimeFault {
      protected internal InvalidArgument() {
      }
      public InvalidArgument(string message) : base(message) {
      }
      protected InvalidArgument(string message, System.Exception inner) : base(message, inner) {
      }
      protected InvalidArgument(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected string mInvalidProperty;
      [global::QuabeVia.FilteredAsAttribute("invalidProperty")]
      [global::QuabeVia.OptionalAttribute()]
      public string InvalidProperty {
         get { return this.mInvalidProperty; }
         set { this.mInvalidProperty = value; }
      }
   }
}
