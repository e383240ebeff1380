// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualE1000 : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualE1000);
      public VirtualE1000(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the mirrored server type, so code in the base classes gets VirtualE1000 from this
      /// instance.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read builds a new root instance with an empty path, from which member paths are
      /// built.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000 PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000(MirroredType, ""); }
      }
   }
   public class VirtualE1000Array : global::VmomiSupport.PropertyContainer {
      public VirtualE1000Array(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000 this[global::Vmomi.Vm.Device.VirtualE1000 key] {
         // Picks one element by the key's Key value; unlike Length, no _Resolver goes before the
         // appended segment, and a null key throws on key.Key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Adds _Resolver and "length" to this container's path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
