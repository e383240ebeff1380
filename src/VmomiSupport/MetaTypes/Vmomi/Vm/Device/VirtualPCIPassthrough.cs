// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualPCIPassthrough type. Its nested DeviceBackingInfo is the one
   /// place in this type that exposes typed leaf members, each built by appending _Resolver and a
   /// literal name to the current path.
   /// </summary>
   public class VirtualPCIPassthrough : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualPCIPassthrough);
      public VirtualPCIPassthrough(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root accessor: a new empty-path wrapper on every read.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthrough PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthrough(MirroredType, ""); }
      }
      /// <summary>
      /// Extends the generic device-backing wrapper with four leaf members. Three are passed
      /// typeof(string) and one is passed typeof(short).
      /// </summary>
      public class DeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo);
         public DeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo(MirroredType, ""); }
         }
         /// <summary>
         /// The path is this path plus _Resolver plus "deviceId". It is passed typeof(string) as
         /// its value type.
         /// </summary>
         public global::QuabeVia.PropertyPath DeviceId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceId", typeof(string)); }
         }
         /// <summary>
         /// Uses the "id" segment with the same string type argument as DeviceId.
         /// </summary>
         public global::QuabeVia.PropertyPath Id {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
         }
         /// <summary>
         /// Uses the "systemId" segment, also passed typeof(string).
         /// </summary>
         public global::QuabeVia.PropertyPath SystemId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "systemId", typeof(string)); }
         }
         /// <summary>
         /// Unlike its siblings, this member passes typeof(short), not typeof(string), for the
         /// "vendorId" segment.
         /// </summary>
         public global::QuabeVia.PropertyPath VendorId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendorId", typeof(short)); }
         }
      }
      /// <summary>
      /// The backing array exposes only Length, with no element access.
      /// </summary>
      public class DeviceBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Collection wrapper for passthrough devices. It offers key-based element access and a count.
   /// </summary>
   public class VirtualPCIPassthroughArray : global::VmomiSupport.PropertyContainer {
      public VirtualPCIPassthroughArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects an element by key.Key through QK. The returned wrapper gives access to the
      /// passthrough members on that element's path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthrough this[global::Vmomi.Vm.Device.VirtualPCIPassthrough key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCIPassthrough(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
