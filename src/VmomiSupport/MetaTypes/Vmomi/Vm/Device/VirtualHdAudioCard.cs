// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualHdAudioCard type. It derives from the sound-card wrapper and
   /// adds no members, so everything it exposes comes from VirtualSoundCard with this type reported
   /// by GetMyType.
   /// </summary>
   public class VirtualHdAudioCard : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualHdAudioCard);
      public VirtualHdAudioCard(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read returns a fresh root wrapper with an empty path.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualHdAudioCard PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualHdAudioCard(MirroredType, ""); }
      }
   }
   public class VirtualHdAudioCardArray : global::VmomiSupport.PropertyContainer {
      public VirtualHdAudioCardArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Picks an element by key.Key. QK(key.Key) is appended directly to the path, so the element
      /// path has no _Resolver before it.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualHdAudioCard this[global::Vmomi.Vm.Device.VirtualHdAudioCard key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualHdAudioCard(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// The count path appends _Resolver and "length" to this array's path.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
