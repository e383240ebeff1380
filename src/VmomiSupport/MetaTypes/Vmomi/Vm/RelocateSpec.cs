// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Mixes steps into other mirrors (Datastore, HostSystem, ResourcePool, DiskLocatorArray) with
   /// one enum-typed leaf.
   /// </summary>
   public class RelocateSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.RelocateSpec);
      public RelocateSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec PropertyPath {
         // Each call returns a new root with an empty path. Disk and the other steps extend it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
         // Returns a Datastore mirror. The wire name "datastore" is reused inside DiskLocator, but
         // there it sits under a "disk" step.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec.DiskLocatorArray Disk {
         // Returns the nested DiskLocatorArray container, so only Length follows. From the root
         // the path is "" + _Resolver + "disk".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec.DiskLocatorArray(this._Provider, this._Path + this._Resolver + "disk"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
         // The property is named Host, but the step leads into the HostSystem mirror.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool Pool {
         // The property is named Pool, and the step leads into the ResourcePool mirror.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + this._Resolver + "pool"); }
      }
      public global::QuabeVia.PropertyPath Transform {
         // The value type is the nullable enum Vmomi.Vm.RelocateSpec.Transformation. This is the
         // only leaf of RelocateSpec.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "transform", typeof(global::Vmomi.Vm.RelocateSpec.Transformation?)); }
      }
      /// <summary>
      /// A nested mirror whose own MirroredType hides the outer field, so GetMyType reports the
      /// server's DiskLocator type.
      /// </summary>
      public class DiskLocator : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.RelocateSpec.DiskLocator);
         public DiskLocator(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec.DiskLocator PropertyPath {
            // A root for DiskLocator alone, with an empty path rather than one under "disk".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec.DiskLocator(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo DiskBackingInfo {
            // Steps into the BackingInfo type nested in the Device.VirtualDevice mirror.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo(this._Provider, this._Path + this._Resolver + "diskBackingInfo"); }
         }
         public global::QuabeVia.PropertyPath DiskId {
            // Typed int, not nullable.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskId", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath DiskMoveType {
            // Typed string, not an enum as Transform is.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskMoveType", typeof(string)); }
         }
      }
      /// <summary>
      /// Reached through Disk. Its Length path ends in _Resolver + "disk" + _Resolver + "length".
      /// </summary>
      public class DiskLocatorArray : global::VmomiSupport.PropertyContainer {
         public DiskLocatorArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// A container for RelocateSpec values, exposing only Length.
   /// </summary>
   public class RelocateSpecArray : global::VmomiSupport.PropertyContainer {
      public RelocateSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
