// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Mirrors one Ethernet card model. It adds no members, so everything it exposes comes from
   /// VirtualEthernetCard, and only its reported type differs.
   /// </summary>
   public class VirtualE1000e : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualE1000e);
      public VirtualE1000e(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000e PropertyPath {
         // The root has an empty path and reports the E1000e type through the override above.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000e(MirroredType, ""); }
      }
   }
   public class VirtualE1000eArray : global::VmomiSupport.PropertyContainer {
      public VirtualE1000eArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Picks an element by a client object. The result of QK for key.Key is appended directly to
      /// this path, with no resolver in between, unlike named members. A null key throws
      /// NullReferenceException on the member access.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000e this[global::Vmomi.Vm.Device.VirtualE1000e key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualE1000e(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // The Length getter takes no type argument.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
