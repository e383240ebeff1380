// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSCSIControllerOption : global::Vmomi.Vm.Device.VirtualControllerOption {
      public static new global::Vmomi.Vm.Device.VirtualSCSIControllerOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualSCSIControllerOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSCSIControllerOption));
      }
      protected global::Vmomi.Option.IntOption mNumSCSIPassthrough;
      protected global::Vmomi.Vm.Device.VirtualSCSIController.SharingArray mSharing;
      [global::QuabeVia.FilteredAsAttribute("numSCSIPassthrough")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.IntOption NumSCSIPassthrough {
         get { return this.mNumSCSIPassthrough; }
         set { this.mNumSCSIPassthrough = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("sharing")]
      public global::Vmomi.Vm.Device.VirtualSCSIController.SharingArray Sharing {
         get { return this.mSharing; }
         set { this.mSharing = value; }
      }
   }
}
