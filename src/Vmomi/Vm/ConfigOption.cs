// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// ConfigOption groups capability, default device, guest OS and hardware option data. Only
   /// Capabilities and HardwareOptions lack Optional, yet both still start as null because nothing
   /// here sets them.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigOption : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.ConfigOption NewInstance() {
         return (global::Vmomi.Vm.ConfigOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ConfigOption));
      }
      protected global::Vmomi.Vm.Capability mCapabilities;
      protected global::Vmomi.Vm.Device.VirtualDeviceArray mDefaultDevice;
      /// <summary>
      /// GuestOSDefaultIndex is a plain int, so an unset value reads 0, the same as an explicit 0.
      /// Its setter accepts any int, negatives included, and nothing here checks it against another
      /// member.
      /// </summary>
      protected int mGuestOSDefaultIndex;
      protected global::Vmomi.Vm.GuestOsDescriptorArray mGuestOSDescriptor;
      protected global::Vmomi.Vm.VirtualHardwareOption mHardwareOptions;
      /// <summary>
      /// SupportedMonitorType holds a StringArray of free text, and nothing in this class limits
      /// its entries.
      /// </summary>
      protected global::QuabeVia.StringArray mSupportedMonitorType;
      /// <summary>
      /// Version here is an optional string that starts as null, unlike the non-optional
      /// ConfigInfo.Version, which starts as "".
      /// </summary>
      protected string mVersion;
      [global::QuabeVia.FilteredAsAttribute("capabilities")]
      public global::Vmomi.Vm.Capability Capabilities {
         get { return this.mCapabilities; }
         set { this.mCapabilities = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultDevice")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDeviceArray DefaultDevice {
         get { return this.mDefaultDevice; }
         set { this.mDefaultDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("guestOSDefaultIndex")]
      [global::QuabeVia.OptionalAttribute()]
      public int GuestOSDefaultIndex {
         get { return this.mGuestOSDefaultIndex; }
         set { this.mGuestOSDefaultIndex = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("guestOSDescriptor")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.GuestOsDescriptorArray GuestOSDescriptor {
         get { return this.mGuestOSDescriptor; }
         set { this.mGuestOSDescriptor = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hardwareOptions")]
      public global::Vmomi.Vm.VirtualHardwareOption HardwareOptions {
         get { return this.mHardwareOptions; }
         set { this.mHardwareOptions = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedMonitorType")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray SupportedMonitorType {
         get { return this.mSupportedMonitorType; }
         set { this.mSupportedMonitorType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      [global::QuabeVia.OptionalAttribute()]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
   }
}
