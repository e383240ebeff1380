// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualPCIControllerOption : global::Vmomi.Vm.Device.VirtualControllerOption {
      public static new global::Vmomi.Vm.Device.VirtualPCIControllerOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualPCIControllerOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualPCIControllerOption));
      }
      protected global::Vmomi.Option.IntOption mNumPCIPassthroughDevices;
      protected global::Vmomi.Option.IntOption mNumSCSIControllers;
      [global::QuabeVia.FilteredAsAttribute("numPCIPassthroughDevices")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.IntOption NumPCIPassthroughDevices {
         get { return this.mNumPCIPassthroughDevices; }
         set { this.mNumPCIPassthroughDevices = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numSCSIControllers")]
      public global::Vmomi.Option.IntOption NumSCSIControllers {
         get { return this.mNumSCSIControllers; }
         set { this.mNumSCSIControllers = value; }
      }
   }
}
