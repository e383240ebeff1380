// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.ConfigInfo NewInstance() {
         return (global::Vmomi.Cluster.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.ConfigInfo));
      }
      protected global::Vmomi.Cluster.DasConfigInfo mDasConfig;
      [global::QuabeVia.FilteredAsAttribute("dasConfig")]
      public global::Vmomi.Cluster.DasConfigInfo DasConfig {
         get { return this.mDasConfig; }
         set { this.mDasConfig = value; }
      }
   }
}
