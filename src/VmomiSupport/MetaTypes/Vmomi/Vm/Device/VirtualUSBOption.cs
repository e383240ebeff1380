// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualUSBOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// Mirrored server type for the outer option class; the nested backing classes below each
      /// declare their own.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSBOption);
      public VirtualUSBOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read starts a new root from MirroredType and an empty pp.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBOption(MirroredType, ""); }
      }
      /// <summary>
      /// Nested meta class that inherits from VirtualDeviceOption.BackingOption, not from
      /// VirtualUSBOption, so only the nesting ties it to the outer class.
      /// </summary>
      public class RemoteClientBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// This field hides the outer VirtualUSBOption.MirroredType within the nested class.
         /// Without it, GetMyType and PropertyPath here would bind to the outer field and report
         /// VirtualUSBOption instead of the nested server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption);
         public RemoteClientBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Roots a path at the nested type alone: it starts from the nested MirroredType and an
         /// empty pp, not from any VirtualUSBOption path.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBOption.RemoteClientBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Container for the nested option; its Length path is _Path, _Resolver and length, with no
      /// type argument.
      /// </summary>
      public class RemoteClientBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public RemoteClientBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Same shape as RemoteClientBackingOption, differing only in the mirrored server type.
      /// </summary>
      public class RemoteHostBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// Hides the outer MirroredType just as RemoteClientBackingOption does, so this class
         /// reports its own nested server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSBOption.RemoteHostBackingOption);
         public RemoteHostBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBOption.RemoteHostBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBOption.RemoteHostBackingOption(MirroredType, ""); }
         }
      }
      public class RemoteHostBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public RemoteHostBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Same shape again, mirroring VirtualUSBOption.USBBackingOption.
      /// </summary>
      public class USBBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// Has its own field for the same reason as above; removing it makes GetMyType and
         /// PropertyPath fall back to the outer class's type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualUSBOption.USBBackingOption);
         public USBBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBOption.USBBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualUSBOption.USBBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Like the other backing option containers, it exposes only Length.
      /// </summary>
      public class USBBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public USBBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Container for the outer option type, declared at namespace level beside VirtualUSBOption
   /// rather than nested in it.
   /// </summary>
   public class VirtualUSBOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualUSBOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
