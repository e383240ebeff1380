// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FibreChannelOverEthernetTargetTransport : global::Vmomi.Host.FibreChannelTargetTransport {
      public static new global::Vmomi.Host.FibreChannelOverEthernetTargetTransport NewInstance() {
         return (global::Vmomi.Host.FibreChannelOverEthernetTargetTransport)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FibreChannelOverEthernetTargetTransport));
      }
   }
}
