// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OvfConsumerPowerOnFault : global::Vmomi.Fault.InvalidState {
      protected internal OvfConsumerPowerOnFault() {
      }
      public OvfConsumerPowerOnFault(string message) : base(message) {
      }
      protected OvfConsumerPowerOnFault(string message, System.Exception inner) : base(message, inner) {
      }
      protected OvfConsumerPowerOnFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected string mDescription = "";
      [global::QuabeVia.FilteredAsAttribute("description")]
      public string Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
   }
}
