// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FileSystemVolumeInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.FileSystemVolumeInfo NewInstance() {
         return (global::Vmomi.Host.FileSystemVolumeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FileSystemVolumeInfo));
      }
      protected global::QuabeVia.StringArray mVolumeTypeList;
      protected global::Vmomi.Host.FileSystemMountInfoArray mMountInfo;
      [global::QuabeVia.FilteredAsAttribute("volumeTypeList")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray VolumeTypeList {
         get { return this.mVolumeTypeList; }
         set { this.mVolumeTypeList = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("mountInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.FileSystemMountInfoArray MountInfo {
         get { return this.mMountInfo; }
         set { this.mMountInfo = value; }
      }
   }
}
