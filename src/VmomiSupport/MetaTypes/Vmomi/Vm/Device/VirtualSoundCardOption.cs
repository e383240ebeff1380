// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Option node for sound cards. It adds one nested backing option that carries a BoolOption.
   /// </summary>
   public class VirtualSoundCardOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// This type is returned by GetMyType; the nested class hides it with its own field.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSoundCardOption);
      public VirtualSoundCardOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each get returns a new root with an empty path.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCardOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCardOption(MirroredType, ""); }
      }
      /// <summary>
      /// Backing option on VirtualDeviceOption.BackingOption. It is the option-side partner of the
      /// device's DeviceBackingInfo with its UseAutoDetect leaf.
      /// </summary>
      public class DeviceBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// This field hides the outer MirroredType within this class.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSoundCardOption.DeviceBackingOption);
         public DeviceBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCardOption.DeviceBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCardOption.DeviceBackingOption(MirroredType, ""); }
         }
         /// <summary>
         /// Returns a BoolOption subnode, not a typed leaf, at _Path + _Resolver +
         /// "autoDetectAvailable". It shares this node's _Provider.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption AutoDetectAvailable {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "autoDetectAvailable"); }
         }
      }
      /// <summary>
      /// Only Length is available for backing options.
      /// </summary>
      public class DeviceBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array container for sound-card options with a single Length path and no indexer.
   /// </summary>
   public class VirtualSoundCardOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualSoundCardOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
