// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DrsMigration : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DrsMigration NewInstance() {
         return (global::Vmomi.Cluster.DrsMigration)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DrsMigration));
      }
      protected global::Vmomi.HostSystem mSource;
      protected global::Vmomi.HostSystem mDestination;
      [global::QuabeVia.FilteredAsAttribute("source")]
      public global::Vmomi.HostSystem Source {
         get { return this.mSource; }
         set { this.mSource = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("destination")]
      public global::Vmomi.HostSystem Destination {
         get { return this.mDestination; }
         set { this.mDestination = value; }
      }
   }
}
