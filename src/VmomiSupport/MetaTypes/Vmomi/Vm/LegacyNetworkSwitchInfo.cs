// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class LegacyNetworkSwitchInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.LegacyNetworkSwitchInfo);
      public LegacyNetworkSwitchInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.LegacyNetworkSwitchInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.LegacyNetworkSwitchInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
   }
   public class LegacyNetworkSwitchInfoArray : global::VmomiSupport.PropertyContainer {
      public LegacyNetworkSwitchInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
