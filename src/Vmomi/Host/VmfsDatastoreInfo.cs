// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmfsDatastoreInfo : global::Vmomi.Datastore.Info {
      public static new global::Vmomi.Host.VmfsDatastoreInfo NewInstance() {
         return (global::Vmomi.Host.VmfsDatastoreInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VmfsDatastoreInfo));
      }
      protected global::Vmomi.Host.VmfsVolume mVmfs;
      [global::QuabeVia.FilteredAsAttribute("vmfs")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VmfsVolume Vmfs {
         get { return this.mVmfs; }
         set { this.mVmfs = value; }
      }
   }
}
