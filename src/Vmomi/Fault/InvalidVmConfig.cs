// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InvalidVmConfig : global::Vmomi.Fault.VimFault {
      protected internal InvalidVmConfig() {
      }
      public InvalidVmConfig(string message) : base(message) {
      }
      protected InvalidVmConfig(string message, System.Exception inner) : base(message, inner) {
      }
      protected InvalidVmConfig(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected string mProperty;
      [global::QuabeVia.FilteredAsAttribute("property")]
      [global::QuabeVia.OptionalAttribute()]
      public string Property {
         get { return this.mProperty; }
         set { this.mProperty = value; }
      }
   }
}
