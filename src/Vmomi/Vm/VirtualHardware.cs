// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Hardware counts and devices: MemoryMB and NumCPU are plain ints with no Optional attribute
   /// and read 0 until set, while NumCoresPerSocket is nullable.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualHardware : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.VirtualHardware NewInstance() {
         return (global::Vmomi.Vm.VirtualHardware)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.VirtualHardware));
      }
      /// <summary>
      /// The device list is null until set; it uses the Device namespace's array wrapper, not a
      /// plain array.
      /// </summary>
      protected global::Vmomi.Vm.Device.VirtualDeviceArray mDevice;
      /// <summary>
      /// No range check: any int, zero or negative included, is kept as given.
      /// </summary>
      protected int mMemoryMB;
      /// <summary>
      /// Null means unset; an explicit value is stored without checking it against NumCPU.
      /// </summary>
      protected int? mNumCoresPerSocket;
      protected int mNumCPU;
      [global::QuabeVia.FilteredAsAttribute("device")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDeviceArray Device {
         get { return this.mDevice; }
         set { this.mDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryMB")]
      public int MemoryMB {
         get { return this.mMemoryMB; }
         set { this.mMemoryMB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numCoresPerSocket")]
      [global::QuabeVia.OptionalAttribute()]
      public int? NumCoresPerSocket {
         get { return this.mNumCoresPerSocket; }
         set { this.mNumCoresPerSocket = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numCPU")]
      public int NumCPU {
         get { return this.mNumCPU; }
         set { this.mNumCPU = value; }
      }
   }
}
