// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.DrsFaults and nests the per-VM and per-disk fault records inside it.
   /// The nested types sit in the same shape as the server's nested types, for example
   /// DrsFaults.FaultsByVm mirrors Vmomi.Cluster.DrsFaults.FaultsByVm.
   /// </summary>
   public class DrsFaults : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DrsFaults);
      public DrsFaults(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults(MirroredType, ""); }
      }
      /// <summary>
      /// A plain string leaf.
      /// </summary>
      public global::QuabeVia.PropertyPath Reason {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "reason", typeof(string)); }
      }
      /// <summary>
      /// The trailing underscore is needed because C# does not allow a member to share its name
      /// with the nested class FaultsByVm declared below. The getter returns that nested class's
      /// container, not a single record.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults.FaultsByVmArray FaultsByVm_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults.FaultsByVmArray(this._Provider, this._Path + this._Resolver + "faultsByVm"); }
      }
      /// <summary>
      /// A nested mirror. Its paths start from whatever path it was built with, and are not tied to
      /// the enclosing DrsFaults instance.
      /// </summary>
      public class FaultsByVm : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This private static field belongs to the nested class and is separate from the outer
         /// DrsFaults.MirroredType. Each class's GetMyType sees only its own field.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DrsFaults.FaultsByVm);
         public FaultsByVm(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults.FaultsByVm PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults.FaultsByVm(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
            // Vm returns a VirtualMachine node, so the path can continue into the VM's members.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
         }
         public global::QuabeVia.PropertyPath Fault {
            // Typed as MethodFaultArray, so a single path addresses the whole list of faults.
            // NotAttemptedVmInfo.Fault, by contrast, is typed as a single MethodFault.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fault", typeof(global::QuabeVia.MethodFaultArray)); }
         }
      }
      public class FaultsByVmArray : global::VmomiSupport.PropertyContainer {
         public FaultsByVmArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Worked path: starting from DrsFaults.PropertyPath, FaultsByVm_.Length yields an empty
         /// string, then the root's _Resolver, then "faultsByVm", then the container's _Resolver,
         /// then "length".
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from FaultsByVm, so it inherits the Vm and Fault accessors and adds only Disk.
      /// Those inherited getters build their paths from this instance's own _Path.
      /// </summary>
      public class FaultsByVirtualDisk : global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults.FaultsByVm {
         /// <summary>
         /// This field is separate from the one in FaultsByVm. The override of GetMyType below
         /// returns this one, so the subclass reports its own server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DrsFaults.FaultsByVirtualDisk);
         public FaultsByVirtualDisk(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults.FaultsByVirtualDisk PropertyPath {
            // This static property hides FaultsByVm.PropertyPath. Writing
            // FaultsByVirtualDisk.PropertyPath gives a root of this type, with Disk available.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults.FaultsByVirtualDisk(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskId Disk {
            // Disk returns a VirtualDiskId node, so the disk identifier's own members can be
            // chained on.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDiskId(this._Provider, this._Path + this._Resolver + "disk"); }
         }
      }
      public class FaultsByVirtualDiskArray : global::VmomiSupport.PropertyContainer {
         public FaultsByVirtualDiskArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Container for a list of DrsFaults. Length is the only path it offers.
   /// </summary>
   public class DrsFaultsArray : global::VmomiSupport.PropertyContainer {
      public DrsFaultsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
