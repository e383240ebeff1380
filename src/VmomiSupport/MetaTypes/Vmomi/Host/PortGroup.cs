// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Same path-builder shape as the other meta types: every getter concatenates _Path, _Resolver
   /// and a member name and returns a new object of that member's meta type.
   /// </summary>
   public class PortGroup : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PortGroup);
      public PortGroup(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root builder: it passes MirroredType and an empty path to the constructor. For example,
      /// PortGroup.PropertyPath.Spec.VlanId yields "" + _Resolver + "spec" + _Resolver + "vlanId",
      /// since each getter prefixes the next.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch Vswitch {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch(this._Provider, this._Path + this._Resolver + "vswitch"); }
      }
      /// <summary>
      /// ComputedPolicy and Specification.Policy both return NetworkPolicy, so the same policy
      /// members are reachable under either prefix.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy ComputedPolicy {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy(this._Provider, this._Path + this._Resolver + "computedPolicy"); }
      }
      /// <summary>
      /// Spec here and Config.Spec both return Specification. The same leaf paths therefore apply
      /// whether they are reached from a port group or from a Config entry.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.Specification Spec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      public class Config : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides the outer PortGroup.MirroredType inside Config, so GetMyType reports Config's own
         /// server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PortGroup.Config);
         public Config(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.Config PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.Config(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ChangeOperation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeOperation", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.Specification Spec {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
         }
      }
      /// <summary>
      /// Exposes Length only. With no indexer, single Config entries cannot be addressed by key
      /// through this array, and the same holds for SpecificationArray and PortGroupArray.
      /// </summary>
      public class ConfigArray : global::VmomiSupport.PropertyContainer {
         public ConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PortGroup.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroup.Specification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// VlanId passes typeof(int), which is non-nullable, unlike the int? number leaves on
         /// PlugStoreTopology.Path.
         /// </summary>
         public global::QuabeVia.PropertyPath VlanId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlanId", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath VswitchName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vswitchName", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy Policy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy(this._Provider, this._Path + this._Resolver + "policy"); }
         }
      }
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class PortGroupArray : global::VmomiSupport.PropertyContainer {
      public PortGroupArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
