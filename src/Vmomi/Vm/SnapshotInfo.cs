// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SnapshotInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.SnapshotInfo NewInstance() {
         return (global::Vmomi.Vm.SnapshotInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.SnapshotInfo));
      }
      protected global::Vmomi.Vm.Snapshot mCurrentSnapshot;
      protected global::Vmomi.Vm.SnapshotTreeArray mRootSnapshotList;
      [global::QuabeVia.FilteredAsAttribute("currentSnapshot")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Snapshot CurrentSnapshot {
         get { return this.mCurrentSnapshot; }
         set { this.mCurrentSnapshot = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rootSnapshotList")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.SnapshotTreeArray RootSnapshotList {
         get { return this.mRootSnapshotList; }
         set { this.mRootSnapshotList = value; }
      }
   }
}
