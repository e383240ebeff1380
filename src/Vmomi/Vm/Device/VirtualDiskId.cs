// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDiskId : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Device.VirtualDiskId NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualDiskId)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDiskId));
      }
      protected int mDiskId;
      protected global::Vmomi.VirtualMachine mVm;
      [global::QuabeVia.FilteredAsAttribute("diskId")]
      public int DiskId {
         get { return this.mDiskId; }
         set { this.mDiskId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
   }
}
