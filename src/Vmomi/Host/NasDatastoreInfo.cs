// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NasDatastoreInfo : global::Vmomi.Datastore.Info {
      public static new global::Vmomi.Host.NasDatastoreInfo NewInstance() {
         return (global::Vmomi.Host.NasDatastoreInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NasDatastoreInfo));
      }
      protected global::Vmomi.Host.NasVolume mNas;
      [global::QuabeVia.FilteredAsAttribute("nas")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NasVolume Nas {
         get { return this.mNas; }
         set { this.mNas = value; }
      }
   }
}
