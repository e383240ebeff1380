// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Mirrors the server's disk identifier type. Each member getter builds a new path object from
   /// this instance's provider and path, so nothing is cached and every read returns a fresh
   /// object.
   /// </summary>
   public class VirtualDiskId : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDiskId);
      /// <summary>
      /// Hands both arguments to the DynamicData base, which holds the provider and path that the
      /// getters below read through _Provider and _Path.
      /// </summary>
      public VirtualDiskId(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskId PropertyPath {
         // Root entry point. It is built from the mirrored type and an empty path, so DiskId read
         // from it gives the resolver followed only by "diskId".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskId(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DiskId {
         // A typed leaf tagged int. Vm below is not a leaf: it returns a meta-type whose own
         // members extend the "vm" path further.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskId", typeof(int)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
   }
   /// <summary>
   /// Only Length is exposed. This container has no indexer, so single elements cannot be addressed
   /// through it.
   /// </summary>
   public class VirtualDiskIdArray : global::VmomiSupport.PropertyContainer {
      public VirtualDiskIdArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
