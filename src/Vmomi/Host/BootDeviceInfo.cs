// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class BootDeviceInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.BootDeviceInfo NewInstance() {
         return (global::Vmomi.Host.BootDeviceInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.BootDeviceInfo));
      }
      protected global::Vmomi.Host.BootDeviceSystem.BootDeviceArray mBootDevices;
      protected string mCurrentBootDeviceKey;
      [global::QuabeVia.FilteredAsAttribute("bootDevices")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.BootDeviceSystem.BootDeviceArray BootDevices {
         get { return this.mBootDevices; }
         set { this.mBootDevices = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("currentBootDeviceKey")]
      [global::QuabeVia.OptionalAttribute()]
      public string CurrentBootDeviceKey {
         get { return this.mCurrentBootDeviceKey; }
         set { this.mCurrentBootDeviceKey = value; }
      }
   }
}
