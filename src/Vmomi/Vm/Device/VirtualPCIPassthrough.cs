// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Adds no members of its own; its data lives on the nested DeviceBackingInfo below.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualPCIPassthrough : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualPCIPassthrough NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualPCIPassthrough)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualPCIPassthrough));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo));
         }
         /// <summary>
         /// The three strings start as empty strings, so a new instance reads "" rather than null.
         /// The setters still accept null and store it as given.
         /// </summary>
         protected string mDeviceId = "";
         protected string mId = "";
         protected string mSystemId = "";
         /// <summary>
         /// A signed 16-bit value, holding only -32768 to 32767. A larger number does not fit: an
         /// unchecked cast of 40000 to short stores -25536.
         /// </summary>
         protected short mVendorId;
         [global::QuabeVia.FilteredAsAttribute("deviceId")]
         public string DeviceId {
            get { return this.mDeviceId; }
            set { this.mDeviceId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("id")]
         public string Id {
            get { return this.mId; }
            set { this.mId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("systemId")]
         public string SystemId {
            get { return this.mSystemId; }
            set { this.mSystemId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vendorId")]
         public short VendorId {
            get { return this.mVendorId; }
            set { this.mVendorId = value; }
         }
      }
   }
}
