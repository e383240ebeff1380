// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CustomizationSpecItem : global::Vmomi.DynamicData {
      public static new global::Vmomi.CustomizationSpecItem NewInstance() {
         return (global::Vmomi.CustomizationSpecItem)global::QuabeVia.DataObject.New(typeof(global::Vmomi.CustomizationSpecItem));
      }
      protected global::Vmomi.CustomizationSpecInfo mInfo;
      protected global::Vmomi.Vm.Customization.Specification mSpec;
      [global::QuabeVia.FilteredAsAttribute("info")]
      public global::Vmomi.CustomizationSpecInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Vm.Customization.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
   }
}
