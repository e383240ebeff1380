// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetworkEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.NetworkEventArgument NewInstance() {
         return (global::Vmomi.Event.NetworkEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.NetworkEventArgument));
      }
      protected global::Vmomi.Network mNetwork;
      [global::QuabeVia.FilteredAsAttribute("network")]
      public global::Vmomi.Network Network {
         get { return this.mNetwork; }
         set { this.mNetwork = value; }
      }
   }
}
