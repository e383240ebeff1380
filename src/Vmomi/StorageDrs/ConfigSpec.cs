// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.ConfigSpec NewInstance() {
         return (global::Vmomi.StorageDrs.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.ConfigSpec));
      }
      protected global::Vmomi.StorageDrs.PodConfigSpec mPodConfigSpec;
      protected global::Vmomi.StorageDrs.VmConfigSpecArray mVmConfigSpec;
      [global::QuabeVia.FilteredAsAttribute("podConfigSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.PodConfigSpec PodConfigSpec {
         get { return this.mPodConfigSpec; }
         set { this.mPodConfigSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmConfigSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.VmConfigSpecArray VmConfigSpec {
         get { return this.mVmConfigSpec; }
         set { this.mVmConfigSpec = value; }
      }
   }
}
