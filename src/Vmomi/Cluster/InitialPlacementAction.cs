// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InitialPlacementAction : global::Vmomi.Cluster.Action {
      public static new global::Vmomi.Cluster.InitialPlacementAction NewInstance() {
         return (global::Vmomi.Cluster.InitialPlacementAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.InitialPlacementAction));
      }
      protected global::Vmomi.HostSystem mTargetHost;
      [global::QuabeVia.FilteredAsAttribute("targetHost")]
      public global::Vmomi.HostSystem TargetHost {
         get { return this.mTargetHost; }
         set { this.mTargetHost = value; }
      }
   }
}
