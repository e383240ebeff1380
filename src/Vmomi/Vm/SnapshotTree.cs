// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// One node of a snapshot hierarchy: ChildSnapshotList holds further SnapshotTree nodes, so a
   /// walk recurses into each child's own list. For example, a root with children A and B, where A
   /// has child C, is three nested lists, and a node whose list is null is a leaf.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SnapshotTree : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.SnapshotTree NewInstance() {
         return (global::Vmomi.Vm.SnapshotTree)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.SnapshotTree));
      }
      /// <summary>
      /// Null when absent, so a walk must test it before indexing.
      /// </summary>
      protected global::Vmomi.Vm.SnapshotTreeArray mChildSnapshotList;
      /// <summary>
      /// Name and Description start as empty strings, so they read non-null on a fresh node unless
      /// null is stored.
      /// </summary>
      protected string mName = "";
      protected bool? mReplaySupported;
      protected global::Vmomi.Vm.Snapshot mSnapshot;
      /// <summary>
      /// Defaults to the PowerState zero value even though State is marked Optional, so an unset
      /// state cannot be told from that value.
      /// </summary>
      protected global::Vmomi.VirtualMachine.PowerState mState;
      protected global::Vmomi.VirtualMachine mVm;
      protected string mDescription = "";
      /// <summary>
      /// Non-nullable DateTime: an unset CreateTime reads as default(DateTime), and its Kind is
      /// whatever the setter supplied, with no conversion here.
      /// </summary>
      protected System.DateTime mCreateTime;
      [global::QuabeVia.FilteredAsAttribute("childSnapshotList")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.SnapshotTreeArray ChildSnapshotList {
         get { return this.mChildSnapshotList; }
         set { this.mChildSnapshotList = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("replaySupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ReplaySupported {
         get { return this.mReplaySupported; }
         set { this.mReplaySupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("snapshot")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Snapshot Snapshot {
         get { return this.mSnapshot; }
         set { this.mSnapshot = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("state")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine.PowerState State {
         get { return this.mState; }
         set { this.mState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("description")]
      public string Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("createTime")]
      public System.DateTime CreateTime {
         get { return this.mCreateTime; }
         set { this.mCreateTime = value; }
      }
   }
   /// <summary>
   /// Typed wrapper used for ChildSnapshotList; the indexer casts elements back to SnapshotTree,
   /// and the (object) casts below send calls to the base overloads rather than recursing.
   /// </summary>
   [System.Serializable]
   public class SnapshotTreeArray : global::QuabeVia.ArrayObject {
      public SnapshotTreeArray() {
      }
      public SnapshotTreeArray(int capacity) : base(capacity) {
      }
      public SnapshotTreeArray(global::Vmomi.Vm.SnapshotTree[] c) : base(c) {
      }
      public static implicit operator SnapshotTreeArray(global::Vmomi.Vm.SnapshotTree[] rhs) {
         return new SnapshotTreeArray(rhs);
      }
      public new global::Vmomi.Vm.SnapshotTree this[int index] {
         get { return (global::Vmomi.Vm.SnapshotTree)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.SnapshotTree item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.SnapshotTree val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.SnapshotTree item) {
         Remove((object)item);
      }
   }
}
