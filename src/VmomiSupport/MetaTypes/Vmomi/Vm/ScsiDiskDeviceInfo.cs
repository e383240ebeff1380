// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for SCSI disk device info. It derives from the DiskDeviceInfo builder, so the
   /// members declared there can be reached from it along with the four added here.
   /// </summary>
   public class ScsiDiskDeviceInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.DiskDeviceInfo {
      /// <summary>
      /// Its own Vmomi type, returned by GetMyType in place of the one on the DiskDeviceInfo
      /// builder.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.ScsiDiskDeviceInfo);
      public ScsiDiskDeviceInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ScsiDiskDeviceInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ScsiDiskDeviceInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The value type is long?, so the reported capacity admits null.
      /// </summary>
      public global::QuabeVia.PropertyPath Capacity {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "capacity", typeof(long?)); }
      }
      /// <summary>
      /// Disk continues into the host-side ScsiDisk builder, so a path can go on into that object's
      /// members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk Disk {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk(this._Provider, this._Path + this._Resolver + "disk"); }
      }
      public global::QuabeVia.PropertyPath LunNumber {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lunNumber", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath TransportHint {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "transportHint", typeof(string)); }
      }
   }
   /// <summary>
   /// Array form; like the other array builders, it offers only Length.
   /// </summary>
   public class ScsiDiskDeviceInfoArray : global::VmomiSupport.PropertyContainer {
      public ScsiDiskDeviceInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
