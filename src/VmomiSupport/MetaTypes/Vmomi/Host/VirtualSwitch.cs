// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Mirrors a host virtual switch together with its bridge, config and specification types. As
   /// elsewhere, each getter builds a new node by appending _Resolver and the server's property
   /// name to _Path.
   /// </summary>
   public class VirtualSwitch : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualSwitch);
      public VirtualSwitch(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// NumPorts is plain int while Mtu below is int?, so only the MTU path is declared as
      /// possibly absent.
      /// </summary>
      public global::QuabeVia.PropertyPath NumPorts {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numPorts", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Mtu {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mtu", typeof(int?)); }
      }
      /// <summary>
      /// Portgroup and Pnic open collection wrappers rather than leaves, so any further steps come
      /// from PortGroupArray and PhysicalNicArray.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroupArray Portgroup {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PortGroupArray(this._Provider, this._Path + this._Resolver + "portgroup"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNicArray Pnic {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNicArray(this._Provider, this._Path + this._Resolver + "pnic"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Specification Spec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      /// <summary>
      /// Base of the three bridge kinds below. It has no members beyond its root PropertyPath, so
      /// fields such as nicDevice can only be reached through a subclass wrapper.
      /// </summary>
      public class Bridge : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualSwitch.Bridge);
         public Bridge(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Bridge PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Bridge(MirroredType, ""); }
         }
      }
      public class BridgeArray : global::VmomiSupport.PropertyContainer {
         public BridgeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from Bridge, so an AutoBridge node can stand where a Bridge is expected, yet its
      /// own GetMyType reports AutoBridge's server type. It adds no member paths.
      /// </summary>
      public class AutoBridge : global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Bridge {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualSwitch.AutoBridge);
         public AutoBridge(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.AutoBridge PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.AutoBridge(MirroredType, ""); }
         }
      }
      public class AutoBridgeArray : global::VmomiSupport.PropertyContainer {
         public AutoBridgeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Bond bridge: a Bridge subclass whose only extra path is nicDevice.
      /// </summary>
      public class BondBridge : global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Bridge {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualSwitch.BondBridge);
         public BondBridge(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.BondBridge PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.BondBridge(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath NicDevice {
            // Same "nicDevice" segment as SimpleBridge.NicDevice, but the declared value type is
            // QuabeVia.StringArray rather than string. Code that works from the declared type
            // therefore treats the two differently.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nicDevice", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class BondBridgeArray : global::VmomiSupport.PropertyContainer {
         public BondBridgeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Simple bridge: like BondBridge, it adds only nicDevice, declared here as a single string.
      /// </summary>
      public class SimpleBridge : global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Bridge {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualSwitch.SimpleBridge);
         public SimpleBridge(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.SimpleBridge PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.SimpleBridge(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath NicDevice {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nicDevice", typeof(string)); }
         }
      }
      public class SimpleBridgeArray : global::VmomiSupport.PropertyContainer {
         public SimpleBridgeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Change record for a switch. ChangeOperation and Name are string leaves, and Spec continues
      /// into the Specification wrapper shared with VirtualSwitch.Spec.
      /// </summary>
      public class Config : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualSwitch.Config);
         public Config(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Config PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Config(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ChangeOperation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeOperation", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Specification Spec {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
         }
      }
      public class ConfigArray : global::VmomiSupport.PropertyContainer {
         public ConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Desired settings of a switch, reached from both VirtualSwitch.Spec and Config.Spec under
      /// the "spec" segment.
      /// </summary>
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualSwitch.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Specification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath NumPorts {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numPorts", typeof(int)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Bridge Bridge {
            // Always returns the base Bridge wrapper, whatever bridge kind the server holds. To
            // reach NicDevice, a caller must build a BondBridge or SimpleBridge wrapper over this
            // path. The property can share the name Bridge because that type is nested in
            // VirtualSwitch, not in Specification, and is written fully qualified.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualSwitch.Bridge(this._Provider, this._Path + this._Resolver + "bridge"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy Policy {
            // Opens the NetworkPolicy wrapper under the segment "policy", so policy fields
            // continue the same path chain.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy(this._Provider, this._Path + this._Resolver + "policy"); }
         }
         public global::QuabeVia.PropertyPath Mtu {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mtu", typeof(int?)); }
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
   /// <summary>
   /// Offers only the Length path; with no indexer, single switches cannot be addressed through
   /// this wrapper.
   /// </summary>
   public class VirtualSwitchArray : global::VmomiSupport.PropertyContainer {
      public VirtualSwitchArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
