// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualMachineImportSpec : global::Vmomi.ImportSpec {
      public static new global::Vmomi.VirtualMachineImportSpec NewInstance() {
         return (global::Vmomi.VirtualMachineImportSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VirtualMachineImportSpec));
      }
      protected global::Vmomi.Vm.ConfigSpec mConfigSpec;
      protected global::Vmomi.ResourcePool mResPoolEntity;
      [global::QuabeVia.FilteredAsAttribute("configSpec")]
      public global::Vmomi.Vm.ConfigSpec ConfigSpec {
         get { return this.mConfigSpec; }
         set { this.mConfigSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resPoolEntity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourcePool ResPoolEntity {
         get { return this.mResPoolEntity; }
         set { this.mResPoolEntity = value; }
      }
   }
}
