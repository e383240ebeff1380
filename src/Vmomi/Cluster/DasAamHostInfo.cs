// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasAamHostInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DasAamHostInfo NewInstance() {
         return (global::Vmomi.Cluster.DasAamHostInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasAamHostInfo));
      }
      protected global::Vmomi.Cluster.DasAamNodeStateArray mHostDasState;
      protected global::QuabeVia.StringArray mPrimaryHosts;
      [global::QuabeVia.FilteredAsAttribute("hostDasState")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasAamNodeStateArray HostDasState {
         get { return this.mHostDasState; }
         set { this.mHostDasState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("primaryHosts")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray PrimaryHosts {
         get { return this.mPrimaryHosts; }
         set { this.mPrimaryHosts = value; }
      }
   }
}
