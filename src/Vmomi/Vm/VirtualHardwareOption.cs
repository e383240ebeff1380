// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Counterpart to VirtualHardware with different member types: NumCPU here is an IntArray and
   /// MemoryMB a LongOption, where VirtualHardware uses single ints, so values do not carry across
   /// by plain assignment.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualHardwareOption : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.VirtualHardwareOption NewInstance() {
         return (global::Vmomi.Vm.VirtualHardwareOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.VirtualHardwareOption));
      }
      /// <summary>
      /// DeviceListReadonly and NumCpuReadonly are plain bools with no Optional attribute, so a
      /// fresh instance reports false for both until set.
      /// </summary>
      protected bool mDeviceListReadonly;
      protected global::Vmomi.Option.LongOption mMemoryMB;
      /// <summary>
      /// Null until set; nothing here checks that it is non-empty or ordered.
      /// </summary>
      protected global::QuabeVia.IntArray mNumCPU;
      protected bool mNumCpuReadonly;
      /// <summary>
      /// Unlike VirtualHardware.Device, this member carries no Optional attribute, yet it is still
      /// null on a new instance.
      /// </summary>
      protected global::Vmomi.Vm.Device.VirtualDeviceOptionArray mVirtualDeviceOption;
      [global::QuabeVia.FilteredAsAttribute("deviceListReadonly")]
      public bool DeviceListReadonly {
         get { return this.mDeviceListReadonly; }
         set { this.mDeviceListReadonly = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryMB")]
      public global::Vmomi.Option.LongOption MemoryMB {
         get { return this.mMemoryMB; }
         set { this.mMemoryMB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numCPU")]
      public global::QuabeVia.IntArray NumCPU {
         get { return this.mNumCPU; }
         set { this.mNumCPU = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numCpuReadonly")]
      public bool NumCpuReadonly {
         get { return this.mNumCpuReadonly; }
         set { this.mNumCpuReadonly = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("virtualDeviceOption")]
      public global::Vmomi.Vm.Device.VirtualDeviceOptionArray VirtualDeviceOption {
         get { return this.mVirtualDeviceOption; }
         set { this.mVirtualDeviceOption = value; }
      }
   }
}
