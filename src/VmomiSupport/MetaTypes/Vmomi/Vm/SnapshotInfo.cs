// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for a VM's snapshot info. Both members lead on to further builders rather than
   /// leaves.
   /// </summary>
   public class SnapshotInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.SnapshotInfo);
      public SnapshotInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path; members append _Resolver and their server name to it.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotInfo(MirroredType, ""); }
      }
      /// <summary>
      /// CurrentSnapshot returns a Snapshot builder, so its path can continue into that object.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot CurrentSnapshot {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot(this._Provider, this._Path + this._Resolver + "currentSnapshot"); }
      }
      /// <summary>
      /// The roots of the snapshot tree, as an array of SnapshotTree builders; deeper levels are
      /// reached through SnapshotTree.ChildSnapshotList.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotTreeArray RootSnapshotList {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotTreeArray(this._Provider, this._Path + this._Resolver + "rootSnapshotList"); }
      }
   }
   /// <summary>
   /// Array form, with only Length.
   /// </summary>
   public class SnapshotInfoArray : global::VmomiSupport.PropertyContainer {
      public SnapshotInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
