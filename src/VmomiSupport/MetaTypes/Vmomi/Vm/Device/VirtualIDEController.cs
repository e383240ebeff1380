// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualIDEController type. It derives from the generic controller
   /// wrapper and adds no members, so only the reported mirrored type differs from
   /// VirtualController.
   /// </summary>
   public class VirtualIDEController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualController {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualIDEController);
      public VirtualIDEController(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starts a new empty path at this type on every read, so no instance is reused.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualIDEController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualIDEController(MirroredType, ""); }
      }
   }
   public class VirtualIDEControllerArray : global::VmomiSupport.PropertyContainer {
      public VirtualIDEControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Element selection uses only the Key of the passed object. Two objects with the same Key
      /// therefore give the same element path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualIDEController this[global::Vmomi.Vm.Device.VirtualIDEController key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualIDEController(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// The length path is this path plus _Resolver plus "length". Only the indexer yields a full
      /// controller wrapper.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
