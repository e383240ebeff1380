// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GuiRunOnce : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.GuiRunOnce NewInstance() {
         return (global::Vmomi.Vm.Customization.GuiRunOnce)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.GuiRunOnce));
      }
      protected global::QuabeVia.StringArray mCommandList;
      [global::QuabeVia.FilteredAsAttribute("commandList")]
      public global::QuabeVia.StringArray CommandList {
         get { return this.mCommandList; }
         set { this.mCommandList = value; }
      }
   }
}
