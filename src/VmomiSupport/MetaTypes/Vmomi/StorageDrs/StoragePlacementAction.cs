// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   /// <summary>
   /// Also derives from the Cluster.Action mirror and overrides GetMyType with its own static
   /// MirroredType.
   /// </summary>
   public class StoragePlacementAction : global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.StoragePlacementAction);
      public StoragePlacementAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.StoragePlacementAction PropertyPath {
         // Root with an empty path; Destination read from it appends _Resolver + "destination".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.StoragePlacementAction(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         // Vm and RelocateSpec use the same mirrors and wire names as in StorageMigrationAction.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec RelocateSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec(this._Provider, this._Path + this._Resolver + "relocateSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore Destination {
         // Unlike StorageMigrationAction, it has a Destination but no Source path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "destination"); }
      }
      public global::QuabeVia.PropertyPath SpaceUtilBefore {
         // Single before and after utilisation values, without the Src and Dst split the migration
         // action uses; all are tagged float?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spaceUtilBefore", typeof(float?)); }
      }
      public global::QuabeVia.PropertyPath SpaceUtilAfter {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spaceUtilAfter", typeof(float?)); }
      }
      public global::QuabeVia.PropertyPath IoLatencyBefore {
         // IoLatencyBefore is the only latency path, just as the migration action has only before
         // values for latency.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ioLatencyBefore", typeof(float?)); }
      }
   }
   public class StoragePlacementActionArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Forwards to PropertyContainer unchanged; Length is its only member and carries no value
      /// type.
      /// </summary>
      public StoragePlacementActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
