// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualParallelPort type. It has two nested backing wrappers, one
   /// device-based and one file-based, and each has an array wrapper that exposes only a length
   /// path.
   /// </summary>
   public class VirtualParallelPort : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualParallelPort);
      public VirtualParallelPort(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root accessor that creates a new empty-path instance on each read.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPort PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPort(MirroredType, ""); }
      }
      /// <summary>
      /// Device backing for the port. It derives from VirtualDevice.DeviceBackingInfo and overrides
      /// only the reported type.
      /// </summary>
      public class DeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo);
         public DeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPort.DeviceBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// This array exposes only Length, so device backings cannot be picked one at a time through
      /// it.
      /// </summary>
      public class DeviceBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The file backing derives from the shared VirtualDevice.FileBackingInfo wrapper. Its
      /// GetMyType reports the port-specific nested type.
      /// </summary>
      public class FileBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo);
         public FileBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Starts an empty path rooted at the nested file-backing type, not at
         /// VirtualParallelPort.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPort.FileBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Like the device-backing array, this one offers only a count path.
      /// </summary>
      public class FileBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public FileBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Collection wrapper for parallel ports. It offers element access by Key and a count.
   /// </summary>
   public class VirtualParallelPortArray : global::VmomiSupport.PropertyContainer {
      public VirtualParallelPortArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Uses only key.Key to form the element path through QK. The returned wrapper gives port
      /// members on that element.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPort this[global::Vmomi.Vm.Device.VirtualParallelPort key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPort(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// The count path is this path, then _Resolver, then "length".
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
