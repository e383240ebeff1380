// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HealthSystemRuntime : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.HealthSystemRuntime NewInstance() {
         return (global::Vmomi.Host.HealthSystemRuntime)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HealthSystemRuntime));
      }
      protected global::Vmomi.Host.SystemHealthInfo mSystemHealthInfo;
      protected global::Vmomi.Host.HardwareStatusInfo mHardwareStatusInfo;
      [global::QuabeVia.FilteredAsAttribute("systemHealthInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.SystemHealthInfo SystemHealthInfo {
         get { return this.mSystemHealthInfo; }
         set { this.mSystemHealthInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hardwareStatusInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HardwareStatusInfo HardwareStatusInfo {
         get { return this.mHardwareStatusInfo; }
         set { this.mHardwareStatusInfo = value; }
      }
   }
}
