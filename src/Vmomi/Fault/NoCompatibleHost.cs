// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NoCompatibleHost : global::Vmomi.Fault.VimFault {
      protected internal NoCompatibleHost() {
      }
      public NoCompatibleHost(string message) : base(message) {
      }
      protected NoCompatibleHost(string message, System.Exception inner) : base(message, inner) {
      }
      protected NoCompatibleHost(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected global::Vmomi.HostSystemArray mHost;
      protected global::QuabeVia.MethodFaultArray mError;
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystemArray Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("error")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.MethodFaultArray Error {
         get { return this.mError; }
         set { this.mError = value; }
      }
   }
}
