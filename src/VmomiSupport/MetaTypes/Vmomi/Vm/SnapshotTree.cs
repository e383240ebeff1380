// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for one node of a snapshot tree. ChildSnapshotList returns the same array type
   /// that holds this node, so paths can descend to any depth.
   /// </summary>
   public class SnapshotTree : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// GetMyType returns this mirrored type for the node.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.SnapshotTree);
      public SnapshotTree(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path for building paths that start at a tree node.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotTree PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotTree(MirroredType, ""); }
      }
      /// <summary>
      /// Each level down adds _Resolver + "childSnapshotList". For example, two levels below a node
      /// give _Resolver + "childSnapshotList" + _Resolver + "childSnapshotList".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotTreeArray ChildSnapshotList {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotTreeArray(this._Provider, this._Path + this._Resolver + "childSnapshotList"); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ReplaySupported {
         // The value type is bool?, so this leaf admits null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "replaySupported", typeof(bool?)); }
      }
      /// <summary>
      /// The snapshot object of this node, as a Snapshot builder.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot Snapshot {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot(this._Provider, this._Path + this._Resolver + "snapshot"); }
      }
      /// <summary>
      /// Uses the same VirtualMachine PowerState enum type as RuntimeInfo.PowerState.
      /// </summary>
      public global::QuabeVia.PropertyPath State {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(global::Vmomi.VirtualMachine.PowerState)); }
      }
      /// <summary>
      /// Vm leads back to the VirtualMachine builder, so a path can pass from a snapshot node to
      /// its VM's members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public global::QuabeVia.PropertyPath Description {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
      }
      /// <summary>
      /// The value type is non-nullable DateTime.
      /// </summary>
      public global::QuabeVia.PropertyPath CreateTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "createTime", typeof(System.DateTime)); }
      }
   }
   /// <summary>
   /// Array type used both for RootSnapshotList and ChildSnapshotList; it offers only Length.
   /// </summary>
   public class SnapshotTreeArray : global::VmomiSupport.PropertyContainer {
      public SnapshotTreeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
