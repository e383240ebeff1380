// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualNicManagerInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.VirtualNicManagerInfo NewInstance() {
         return (global::Vmomi.Host.VirtualNicManagerInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualNicManagerInfo));
      }
      protected global::Vmomi.Host.VirtualNicManager.NetConfigArray mNetConfig;
      [global::QuabeVia.FilteredAsAttribute("netConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualNicManager.NetConfigArray NetConfig {
         get { return this.mNetConfig; }
         set { this.mNetConfig = value; }
      }
   }
}
