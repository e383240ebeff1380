// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   /// <summary>
   /// Inherits from the Cluster.Action mirror instead of DynamicData, yet still overrides
   /// GetMyType, so the reported type is the migration action's own, not Action's.
   /// </summary>
   public class StorageMigrationAction : global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.StorageMigrationAction);
      public StorageMigrationAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.StorageMigrationAction PropertyPath {
         // Root with an empty path; Vm read from it appends _Resolver + "vm", and each read
         // allocates a new mirror.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.StorageMigrationAction(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         // Returns the VirtualMachine mirror, so any further segments come from that class.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec RelocateSpec {
         // The same RelocateSpec mirror and wire name as StoragePlacementAction.RelocateSpec.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec(this._Provider, this._Path + this._Resolver + "relocateSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore Source {
         // Source and Destination share the Datastore mirror type; only the wire names "source"
         // and "destination" tell them apart. Swapping the strings would swap the paths with no
         // compile error.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "source"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore Destination {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "destination"); }
      }
      public global::QuabeVia.PropertyPath SpaceUtilSrcBefore {
         // Four space utilisation paths cover the source and the destination, each before and
         // after, all tagged float?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spaceUtilSrcBefore", typeof(float?)); }
      }
      public global::QuabeVia.PropertyPath SpaceUtilSrcAfter {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spaceUtilSrcAfter", typeof(float?)); }
      }
      public global::QuabeVia.PropertyPath SpaceUtilDstBefore {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spaceUtilDstBefore", typeof(float?)); }
      }
      public global::QuabeVia.PropertyPath SpaceUtilDstAfter {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spaceUtilDstAfter", typeof(float?)); }
      }
      public global::QuabeVia.PropertyPath IoLatencySrcBefore {
         // The I/O latency paths here cover only the before state of the source and the
         // destination, also tagged float?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ioLatencySrcBefore", typeof(float?)); }
      }
      public global::QuabeVia.PropertyPath IoLatencyDstBefore {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ioLatencyDstBefore", typeof(float?)); }
      }
   }
   public class StorageMigrationActionArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// An Array wrapper with no GetMyType override and only the length path.
      /// </summary>
      public StorageMigrationActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
