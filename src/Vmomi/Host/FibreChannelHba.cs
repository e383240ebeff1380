// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FibreChannelHba : global::Vmomi.Host.HostBusAdapter {
      public static new global::Vmomi.Host.FibreChannelHba NewInstance() {
         return (global::Vmomi.Host.FibreChannelHba)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FibreChannelHba));
      }
      protected long mPortWorldWideName;
      protected long mNodeWorldWideName;
      [global::QuabeVia.FilteredAsAttribute("portWorldWideName")]
      public long PortWorldWideName {
         get { return this.mPortWorldWideName; }
         set { this.mPortWorldWideName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("nodeWorldWideName")]
      public long NodeWorldWideName {
         get { return this.mNodeWorldWideName; }
         set { this.mNodeWorldWideName = value; }
      }
   }
}
