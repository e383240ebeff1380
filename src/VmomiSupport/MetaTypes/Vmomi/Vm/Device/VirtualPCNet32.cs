// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualPCNet32 type. It derives from the Ethernet-card wrapper and
   /// adds no members, so all its paths come from VirtualEthernetCard.
   /// </summary>
   public class VirtualPCNet32 : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualEthernetCard {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualPCNet32);
      public VirtualPCNet32(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Every read returns a fresh empty-path instance rooted at this type.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCNet32 PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCNet32(MirroredType, ""); }
      }
   }
   public class VirtualPCNet32Array : global::VmomiSupport.PropertyContainer {
      public VirtualPCNet32Array(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is this path plus QK(key.Key), and the result is a VirtualPCNet32 wrapper
      /// for further chaining.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCNet32 this[global::Vmomi.Vm.Device.VirtualPCNet32 key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualPCNet32(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// The length path inserts _Resolver before "length", unlike the indexer.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
