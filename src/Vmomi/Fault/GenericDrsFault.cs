// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GenericDrsFault : global::Vmomi.Fault.VimFault {
      protected internal GenericDrsFault() {
      }
      public GenericDrsFault(string message) : base(message) {
      }
      protected GenericDrsFault(string message, System.Exception inner) : base(message, inner) {
      }
      protected GenericDrsFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected global::QuabeVia.MethodFaultArray mHostFaults;
      [global::QuabeVia.FilteredAsAttribute("hostFaults")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.MethodFaultArray HostFaults {
         get { return this.mHostFaults; }
         set { this.mHostFaults = value; }
      }
   }
}
