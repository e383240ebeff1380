// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Node for a device change spec. Device leads into the full device node; the other members end
   /// in typed leaves.
   /// </summary>
   public class VirtualDeviceSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualDeviceSpec);
      public VirtualDeviceSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ClientTag {
         // A leaf typed object, so it does not narrow the value type at all.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "clientTag", typeof(object)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice Device {
         // The node is created as the base VirtualDevice type. A spec path therefore reaches the
         // device members, but not the disk-only ones such as CapacityInKB.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice(this._Provider, this._Path + this._Resolver + "device"); }
      }
      public global::QuabeVia.PropertyPath FileOperation_ {
         // The segment is "fileOperation" without the underscore. The leaf is typed as the
         // server's nullable FileOperation, so the value may be absent.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fileOperation", typeof(global::Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation?)); }
      }
      public global::QuabeVia.PropertyPath Operation_ {
         // The segment is "operation". As with FileOperation_, the leaf type is the server's
         // nullable enum.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operation", typeof(global::Vmomi.Vm.Device.VirtualDeviceSpec.Operation?)); }
      }
   }
   public class VirtualDeviceSpecArray : global::VmomiSupport.PropertyContainer {
      public VirtualDeviceSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
