// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Profile {
   /// <summary>
   /// Path node for a disk given by a VM reference plus a disk key;
   /// ComplianceResultForVmDisk.VmDisk leads here.
   /// </summary>
   public class VirtualMachineDisk : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Sps.Profile.VirtualMachineDisk);
      public VirtualMachineDisk(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.Profile.VirtualMachineDisk PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.VirtualMachineDisk(MirroredType, ""); }
      }
      /// <summary>
      /// Leaf tagged as Vmomi.VirtualMachine, so the VM itself cannot be navigated further from
      /// this node.
      /// </summary>
      public global::QuabeVia.PropertyPath Vm {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vm", typeof(global::Vmomi.VirtualMachine)); }
      }
      public global::QuabeVia.PropertyPath DiskKey {
         // Tagged as non-nullable int, unlike VirtualDiskMarker.DiskKey, which is int?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskKey", typeof(int)); }
      }
   }
   /// <summary>
   /// Length only; there is no indexer.
   /// </summary>
   public class VirtualMachineDiskArray : global::VmomiSupport.PropertyContainer {
      public VirtualMachineDiskArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
