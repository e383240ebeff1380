// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Sound-card node. Its only addition is a nested device-backing type with one bool? leaf, plus
   /// the arrays.
   /// </summary>
   public class VirtualSoundCard : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// This type is used by GetMyType and by the static PropertyPath root; the nested class hides
      /// it with its own field.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSoundCard);
      public VirtualSoundCard(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard(MirroredType, ""); }
      }
      /// <summary>
      /// Backing derived from VirtualDevice.DeviceBackingInfo, extended with an auto-detect leaf.
      /// </summary>
      public class DeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         /// <summary>
         /// This field hides the outer MirroredType, so GetMyType here reports the sound card's
         /// backing type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSoundCard.DeviceBackingInfo);
         public DeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard.DeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard.DeviceBackingInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Typed as bool?, so a read may find no value. The path is _Path + _Resolver +
         /// "useAutoDetect".
         /// </summary>
         public global::QuabeVia.PropertyPath UseAutoDetect {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "useAutoDetect", typeof(bool?)); }
         }
      }
      /// <summary>
      /// Only Length is exposed; backing entries can't be picked out one by one.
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
   /// Device array with keyed access and a Length path.
   /// </summary>
   public class VirtualSoundCardArray : global::VmomiSupport.PropertyContainer {
      public VirtualSoundCardArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// QK(key.Key) is joined straight onto _Path with no _Resolver. A null key throws when
      /// key.Key is read.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard this[global::Vmomi.Vm.Device.VirtualSoundCard key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
