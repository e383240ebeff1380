// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Node for controller paths. It derives from the VirtualDevice node, so a path built from it
   /// also reaches Key, Backing, ControllerKey, UnitNumber and the other device members; BusNumber
   /// is the only member added here.
   /// </summary>
   public class VirtualController : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// The server type this node stands for. The root node built by PropertyPath is given it, and
      /// GetMyType returns it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualController);
      public VirtualController(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualController PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualController(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath BusNumber {
         // Ends the chain in a leaf typed int. For example,
         // VirtualController.PropertyPath.BusNumber joins the empty root path, the node's
         // _Resolver text and "busNumber".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "busNumber", typeof(int)); }
      }
   }
   public class VirtualControllerArray : global::VmomiSupport.PropertyContainer {
      public VirtualControllerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualController this[global::Vmomi.Vm.Device.VirtualController key] {
         // The element node's path is this path followed directly by QK of the object's Key, with
         // no _Resolver text between them. A null key fails when Key is read, before any node is
         // created.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualController(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
