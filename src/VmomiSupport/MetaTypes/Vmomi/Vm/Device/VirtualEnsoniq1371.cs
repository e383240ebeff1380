// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Mirrors one sound card model. It adds no members, so what it exposes comes from
   /// VirtualSoundCard, and only its reported type differs.
   /// </summary>
   public class VirtualEnsoniq1371 : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSoundCard {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualEnsoniq1371);
      public VirtualEnsoniq1371(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEnsoniq1371 PropertyPath {
         // The root has an empty path. Member reads from it start with the resolver and then the
         // member name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEnsoniq1371(MirroredType, ""); }
      }
   }
   public class VirtualEnsoniq1371Array : global::VmomiSupport.PropertyContainer {
      public VirtualEnsoniq1371Array(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Addresses one element by the Key of a client sound card object. QK's result is
      /// concatenated straight onto this path, and the element gets the same provider as the
      /// container.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEnsoniq1371 this[global::Vmomi.Vm.Device.VirtualEnsoniq1371 key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEnsoniq1371(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Gives the container's "length" path, with no type tag.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
