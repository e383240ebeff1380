// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// HardwareInfo collects the host memory size plus three optional parts. MemorySize is the only
   /// member with a value before anything is set, reading 0.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HardwareInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.HardwareInfo NewInstance() {
         return (global::Vmomi.Host.HardwareInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HardwareInfo));
      }
      /// <summary>
      /// A long holds values past int.MaxValue, which is 2147483647. For example, 68719476736 fits
      /// here but would overflow an int.
      /// </summary>
      protected long mMemorySize;
      protected global::Vmomi.Host.BIOSInfo mBiosInfo;
      protected global::Vmomi.Host.CpuPowerManagementInfo mCpuPowerManagementInfo;
      protected global::Vmomi.Host.PciDeviceArray mPciDevice;
      [global::QuabeVia.FilteredAsAttribute("memorySize")]
      public long MemorySize {
         get { return this.mMemorySize; }
         set { this.mMemorySize = value; }
      }
      /// <summary>
      /// BiosInfo, CpuPowerManagementInfo and PciDevice are optional and stay null until set, so
      /// readers must check for null before using them.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("biosInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.BIOSInfo BiosInfo {
         get { return this.mBiosInfo; }
         set { this.mBiosInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuPowerManagementInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.CpuPowerManagementInfo CpuPowerManagementInfo {
         get { return this.mCpuPowerManagementInfo; }
         set { this.mCpuPowerManagementInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pciDevice")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PciDeviceArray PciDevice {
         get { return this.mPciDevice; }
         set { this.mPciDevice = value; }
      }
   }
}
