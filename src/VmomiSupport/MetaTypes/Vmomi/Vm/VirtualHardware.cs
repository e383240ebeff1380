// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for a VM's virtual hardware. It has one array member leading to device builders
   /// and three numeric leaves.
   /// </summary>
   public class VirtualHardware : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.VirtualHardware);
      public VirtualHardware(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path, typed as VirtualHardware.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.VirtualHardware PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.VirtualHardware(MirroredType, ""); }
      }
      /// <summary>
      /// It has the same server name "device" as RuntimeInfo.Device, but here the builder is the
      /// VirtualDeviceArray from the Device namespace, not DeviceRuntimeInfoArray.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceArray Device {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceArray(this._Provider, this._Path + this._Resolver + "device"); }
      }
      /// <summary>
      /// The value type is plain int, so it is always present.
      /// </summary>
      public global::QuabeVia.PropertyPath MemoryMB {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryMB", typeof(int)); }
      }
      /// <summary>
      /// The value type is int?, so unlike MemoryMB and NumCPU this leaf admits null.
      /// </summary>
      public global::QuabeVia.PropertyPath NumCoresPerSocket {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCoresPerSocket", typeof(int?)); }
      }
      /// <summary>
      /// The value type is plain int.
      /// </summary>
      public global::QuabeVia.PropertyPath NumCPU {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCPU", typeof(int)); }
      }
   }
   /// <summary>
   /// Array form, with only Length.
   /// </summary>
   public class VirtualHardwareArray : global::VmomiSupport.PropertyContainer {
      public VirtualHardwareArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
