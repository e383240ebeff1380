// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Mirror on the VirtualSCSIController mirror that adds no members; it differs from its base
   /// only in the type it reports.
   /// </summary>
   public class ParaVirtualSCSIController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSCSIController {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.ParaVirtualSCSIController);
      public ParaVirtualSCSIController(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Because no members are added, this override is the only thing that tells this mirror apart
      /// from the VirtualSCSIController mirror.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root path typed as ParaVirtualSCSIController, with an empty path.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.ParaVirtualSCSIController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.ParaVirtualSCSIController(MirroredType, ""); }
      }
   }
   /// <summary>
   /// Unlike the customization arrays, this array mirror can select a single element by key.
   /// </summary>
   public class ParaVirtualSCSIControllerArray : global::VmomiSupport.PropertyContainer {
      public ParaVirtualSCSIControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.ParaVirtualSCSIController this[global::Vmomi.Vm.Device.ParaVirtualSCSIController key] {
         // Appends QK(key.Key) directly to _Path with no _Resolver in between, unlike the named
         // members. A null key throws NullReferenceException when key.Key is read.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.ParaVirtualSCSIController(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
