// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.VmEventArgument NewInstance() {
         return (global::Vmomi.Event.VmEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.VmEventArgument));
      }
      protected global::Vmomi.VirtualMachine mVm;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
   }
}
