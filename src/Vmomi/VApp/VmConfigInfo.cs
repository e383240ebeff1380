// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.VApp.VmConfigInfo NewInstance() {
         return (global::Vmomi.VApp.VmConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.VmConfigInfo));
      }
      protected global::Vmomi.VApp.PropertyInfoArray mProperty;
      protected global::Vmomi.VApp.OvfSectionInfoArray mOvfSection;
      [global::QuabeVia.FilteredAsAttribute("property")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.PropertyInfoArray Property {
         get { return this.mProperty; }
         set { this.mProperty = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ovfSection")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.OvfSectionInfoArray OvfSection {
         get { return this.mOvfSection; }
         set { this.mOvfSection = value; }
      }
   }
}
