// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.ConfigInfo NewInstance() {
         return (global::Vmomi.StorageDrs.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.ConfigInfo));
      }
      protected global::Vmomi.StorageDrs.PodConfigInfo mPodConfig;
      protected global::Vmomi.StorageDrs.VmConfigInfoArray mVmConfig;
      [global::QuabeVia.FilteredAsAttribute("podConfig")]
      public global::Vmomi.StorageDrs.PodConfigInfo PodConfig {
         get { return this.mPodConfig; }
         set { this.mPodConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.VmConfigInfoArray VmConfig {
         get { return this.mVmConfig; }
         set { this.mVmConfig = value; }
      }
   }
}
