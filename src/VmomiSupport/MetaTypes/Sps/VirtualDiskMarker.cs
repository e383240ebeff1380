// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps {
   /// <summary>
   /// Path node over a disk marker. The key, controller type, bus number and unit number are leaf
   /// paths, and Profile leads on to a StorageProfile node.
   /// </summary>
   public class VirtualDiskMarker : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Sps.VirtualDiskMarker);
      public VirtualDiskMarker(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.VirtualDiskMarker PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.VirtualDiskMarker(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DiskKey {
         // DiskKey, BusNumber and UnitNumber are all tagged int?, so their value type admits
         // absence, whereas VirtualMachineDisk.DiskKey is plain int.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskKey", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath ControllerType {
         // Tagged with System.Type, so the expected value is a CLR type object, not a name string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "controllerType", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath BusNumber {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "busNumber", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath UnitNumber {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "unitNumber", typeof(int?)); }
      }
      /// <summary>
      /// Returns a navigable StorageProfile node. From a marker at path P with resolver R this
      /// gives P + R + "profile", and StorageProfile's members extend that further.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile Profile {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile(this._Provider, this._Path + this._Resolver + "profile"); }
      }
   }
   /// <summary>
   /// Length only, with no indexer.
   /// </summary>
   public class VirtualDiskMarkerArray : global::VmomiSupport.PropertyContainer {
      public VirtualDiskMarkerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
