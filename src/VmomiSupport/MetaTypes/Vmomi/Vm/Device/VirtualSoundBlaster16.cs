// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Concrete sound-card node on the VirtualSoundCard base. It declares no paths of its own, so
   /// everything reachable comes from that base.
   /// </summary>
   public class VirtualSoundBlaster16 : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard {
      /// <summary>
      /// GetMyType returns this type, so the node reports this card type rather than the general
      /// sound-card type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSoundBlaster16);
      public VirtualSoundBlaster16(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a new root with an empty path on each get.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundBlaster16 PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundBlaster16(MirroredType, ""); }
      }
   }
   /// <summary>
   /// Device array with keyed access and Length.
   /// </summary>
   public class VirtualSoundBlaster16Array : global::VmomiSupport.PropertyContainer {
      public VirtualSoundBlaster16Array(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends QK(key.Key) to _Path with no _Resolver between them. A null key throws when
      /// key.Key is read, and the child receives this node's _Provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundBlaster16 this[global::Vmomi.Vm.Device.VirtualSoundBlaster16 key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundBlaster16(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
