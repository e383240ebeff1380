// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class MigrationAction : global::Vmomi.Cluster.Action {
      public static new global::Vmomi.Cluster.MigrationAction NewInstance() {
         return (global::Vmomi.Cluster.MigrationAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.MigrationAction));
      }
      protected global::Vmomi.Cluster.DrsMigration mDrsMigration;
      [global::QuabeVia.FilteredAsAttribute("drsMigration")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DrsMigration DrsMigration {
         get { return this.mDrsMigration; }
         set { this.mDrsMigration = value; }
      }
   }
}
