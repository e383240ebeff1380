// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CpuPowerManagementInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.CpuPowerManagementInfo NewInstance() {
         return (global::Vmomi.Host.CpuPowerManagementInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.CpuPowerManagementInfo));
      }
      protected string mCurrentPolicy;
      protected string mHardwareSupport;
      [global::QuabeVia.FilteredAsAttribute("currentPolicy")]
      [global::QuabeVia.OptionalAttribute()]
      public string CurrentPolicy {
         get { return this.mCurrentPolicy; }
         set { this.mCurrentPolicy = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hardwareSupport")]
      [global::QuabeVia.OptionalAttribute()]
      public string HardwareSupport {
         get { return this.mHardwareSupport; }
         set { this.mHardwareSupport = value; }
      }
   }
}
