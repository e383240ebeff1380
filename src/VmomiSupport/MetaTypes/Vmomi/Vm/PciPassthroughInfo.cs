// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Derives from TargetInfo, not DynamicData, so TargetInfo's members are reachable alongside the
   /// two below.
   /// </summary>
   public class PciPassthroughInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.TargetInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.PciPassthroughInfo);
      public PciPassthroughInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.PciPassthroughInfo PropertyPath {
         // Root entry point with an empty path and the mirrored type as pt.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.PciPassthroughInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PciDevice PciDevice {
         // The type is written with global:: and a full namespace because the property shares the
         // name PciDevice. It continues the path into the Host namespace mirror.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciDevice(this._Provider, this._Path + this._Resolver + "pciDevice"); }
      }
      public global::QuabeVia.PropertyPath SystemId {
         // A string leaf with the wire name "systemId".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "systemId", typeof(string)); }
      }
   }
   /// <summary>
   /// Only Length is exposed.
   /// </summary>
   public class PciPassthroughInfoArray : global::VmomiSupport.PropertyContainer {
      public PciPassthroughInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
