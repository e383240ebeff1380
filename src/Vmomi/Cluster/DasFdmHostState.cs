// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasFdmHostState : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DasFdmHostState NewInstance() {
         return (global::Vmomi.Cluster.DasFdmHostState)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasFdmHostState));
      }
      protected string mState = "";
      [global::QuabeVia.FilteredAsAttribute("state")]
      public string State {
         get { return this.mState; }
         set { this.mState = value; }
      }
   }
}
