// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Profile {
   /// <summary>
   /// Typed path builder over a server data object. Nothing here holds values: each getter returns
   /// a new node whose path extends this one.
   /// </summary>
   public class ComplianceResultForVmDisk : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Sps.Profile.ComplianceResultForVmDisk);
      /// <summary>
      /// pt becomes the node's provider type and pp its path. The static PropertyPath root passes
      /// MirroredType here, and member getters pass the current this._Provider and a longer path.
      /// </summary>
      public ComplianceResultForVmDisk(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports this class's own mirrored type, which can differ from the provider. For example,
      /// the VmDisk node reached from ComplianceResultForVmDisk.PropertyPath carries the
      /// ComplianceResultForVmDisk type as provider, but its GetMyType returns the
      /// VirtualMachineDisk type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceResultForVmDisk PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceResultForVmDisk(MirroredType, ""); }
      }
      /// <summary>
      /// Returns a navigable VirtualMachineDisk node rather than a leaf, so a caller can chain on
      /// to Vm or DiskKey. With path P and resolver R, the new path is P + R + "vmDisk".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Profile.VirtualMachineDisk VmDisk {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.VirtualMachineDisk(this._Provider, this._Path + this._Resolver + "vmDisk"); }
      }
   }
   /// <summary>
   /// Only Length is exposed; without an indexer, single elements cannot be addressed through this
   /// type.
   /// </summary>
   public class ComplianceResultForVmDiskArray : global::VmomiSupport.PropertyContainer {
      public ComplianceResultForVmDiskArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
