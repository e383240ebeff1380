// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FileInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.FileInfo NewInstance() {
         return (global::Vmomi.Vm.FileInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.FileInfo));
      }
      protected string mSnapshotDirectory;
      protected string mVmPathName;
      [global::QuabeVia.FilteredAsAttribute("snapshotDirectory")]
      [global::QuabeVia.OptionalAttribute()]
      public string SnapshotDirectory {
         get { return this.mSnapshotDirectory; }
         set { this.mSnapshotDirectory = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmPathName")]
      [global::QuabeVia.OptionalAttribute()]
      public string VmPathName {
         get { return this.mVmPathName; }
         set { this.mVmPathName = value; }
      }
   }
}
