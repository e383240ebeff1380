// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Option node for serial ports. It exposes one BoolOption and four nested backing-option kinds,
   /// each with its own array container and its own hiding MirroredType.
   /// </summary>
   public class VirtualSerialPortOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// This type is returned by GetMyType and passed into the root built by PropertyPath. Nested
      /// classes use their own field of the same name.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption);
      public VirtualSerialPortOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each get creates a new root with an empty path and MirroredType as the first argument.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption(MirroredType, ""); }
      }
      /// <summary>
      /// Returns a BoolOption subnode rather than the plain bool leaf that the device node exposes
      /// under the same name. The path is _Path + _Resolver + "yieldOnPoll".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption YieldOnPoll {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "yieldOnPoll"); }
      }
      /// <summary>
      /// Backing option derived from VirtualDeviceOption.BackingOption that adds no members.
      /// </summary>
      public class DeviceBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// This field hides the outer MirroredType, so GetMyType here reports this backing-option
         /// type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption.DeviceBackingOption);
         public DeviceBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption.DeviceBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption.DeviceBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Only Length is available; there is no indexer.
      /// </summary>
      public class DeviceBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// File backing option whose base is VirtualDeviceOption.FileBackingOption rather than the
      /// plain BackingOption.
      /// </summary>
      public class FileBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption.FileBackingOption);
         public FileBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption.FileBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption.FileBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array container with a single Length path of P + R + "length".
      /// </summary>
      public class FileBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public FileBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pipe backing option on the plain BackingOption base. It adds one ChoiceOption member.
      /// </summary>
      public class PipeBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// This field hides the outer MirroredType within this nested class.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption.PipeBackingOption);
         public PipeBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption.PipeBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption.PipeBackingOption(MirroredType, ""); }
         }
         /// <summary>
         /// Returns a ChoiceOption subnode, the option-side counterpart of the device's string
         /// Endpoint leaf. The path is _Path + _Resolver + "endpoint".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Option.ChoiceOption Endpoint {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.ChoiceOption(this._Provider, this._Path + this._Resolver + "endpoint"); }
         }
      }
      /// <summary>
      /// Only Length is exposed for pipe backing options.
      /// </summary>
      public class PipeBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public PipeBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from VirtualDeviceOption.URIBackingOption and adds nothing beyond its own type for
      /// GetMyType.
      /// </summary>
      public class URIBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.URIBackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSerialPortOption.URIBackingOption);
         public URIBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption.URIBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSerialPortOption.URIBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array container whose only member is Length.
      /// </summary>
      public class URIBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public URIBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Top-level array for serial-port options. Like the nested ones, it offers Length and no keyed
   /// access.
   /// </summary>
   public class VirtualSerialPortOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualSerialPortOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
