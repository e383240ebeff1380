// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for a VM's hardware options. It mixes leaves, a typed option builder and an
   /// array of device option builders.
   /// </summary>
   public class VirtualHardwareOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.VirtualHardwareOption);
      public VirtualHardwareOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path, typed as VirtualHardwareOption.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.VirtualHardwareOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.VirtualHardwareOption(MirroredType, ""); }
      }
      /// <summary>
      /// The value type is plain bool.
      /// </summary>
      public global::QuabeVia.PropertyPath DeviceListReadonly {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceListReadonly", typeof(bool)); }
      }
      /// <summary>
      /// It has the same server name "memoryMB" as VirtualHardware.MemoryMB, but here it returns a
      /// LongOption builder rather than an int leaf, so the path continues into the option's
      /// members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption MemoryMB {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption(this._Provider, this._Path + this._Resolver + "memoryMB"); }
      }
      /// <summary>
      /// A leaf whose value type is QuabeVia.IntArray, whereas VirtualHardware.NumCPU is a single
      /// int.
      /// </summary>
      public global::QuabeVia.PropertyPath NumCPU {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCPU", typeof(global::QuabeVia.IntArray)); }
      }
      /// <summary>
      /// The value type is plain bool.
      /// </summary>
      public global::QuabeVia.PropertyPath NumCpuReadonly {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCpuReadonly", typeof(bool)); }
      }
      /// <summary>
      /// The device options as an array builder from the Device namespace.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOptionArray VirtualDeviceOption {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOptionArray(this._Provider, this._Path + this._Resolver + "virtualDeviceOption"); }
      }
   }
   /// <summary>
   /// Array form, with only Length.
   /// </summary>
   public class VirtualHardwareOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualHardwareOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
