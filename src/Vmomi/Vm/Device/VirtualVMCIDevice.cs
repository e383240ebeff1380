// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualVMCIDevice : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualVMCIDevice NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualVMCIDevice)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualVMCIDevice));
      }
      protected long? mId;
      protected bool? mAllowUnrestrictedCommunication;
      [global::QuabeVia.FilteredAsAttribute("id")]
      [global::QuabeVia.OptionalAttribute()]
      public long? Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("allowUnrestrictedCommunication")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AllowUnrestrictedCommunication {
         get { return this.mAllowUnrestrictedCommunication; }
         set { this.mAllowUnrestrictedCommunication = value; }
      }
   }
}
