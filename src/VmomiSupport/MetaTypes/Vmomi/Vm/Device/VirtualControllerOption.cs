// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Node for controller option paths. It inherits AutoAssignController, ControllerType and the
   /// other VirtualDeviceOption members, and adds Devices.
   /// </summary>
   public class VirtualControllerOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualControllerOption);
      public VirtualControllerOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualControllerOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualControllerOption(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption Devices {
         // Returns an IntOption node rather than a typed leaf, so the caller can keep chaining
         // into that node's members below "devices".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "devices"); }
      }
   }
   public class VirtualControllerOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualControllerOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The "length" leaf is built without a type argument, unlike the typed leaves of the option
      /// class. This array offers no indexer, so single elements are not addressed.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
