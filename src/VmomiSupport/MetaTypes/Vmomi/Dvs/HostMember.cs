// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Builds typed property paths over the switch host-member server data, so client code can name
   /// a nested property by chaining getters instead of writing its path string. Each class mirrors
   /// one server type through its static MirroredType field, and its static PropertyPath getter
   /// gives a root object whose path is empty. Every member getter returns a new object that
   /// carries the parent's _Provider and the parent's path, extended by _Resolver and the member's
   /// wire name. Scalar leaves become QuabeVia.PropertyPath objects tagged with a value type, while
   /// the Array classes expose only Length. Nothing is cached, and no state is shared beyond the
   /// static MirroredType fields.
   /// </summary>
   public class HostMember : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Server type this meta class mirrors. The field is private and static, so each class below
      /// that declares its own MirroredType reads only its own copy.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostMember);
      public HostMember(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the mirrored server type rather than the meta class's own type; each nested class
      /// overrides it again with its own field.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of every path into a HostMember: the mirrored type goes in as the first argument and
      /// the path starts empty. A chain such as HostMember.PropertyPath.Config.MaxProxySwitchPorts
      /// yields "" + R + "config" + R + "maxProxySwitchPorts", where R is the _Resolver value. A
      /// new root is built on each read.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember(MirroredType, ""); }
      }
      /// <summary>
      /// The trailing underscore is needed because C# forbids a member with the same name as the
      /// nested RuntimeState class declared in the same type; the wire name stays runtimeState.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.RuntimeState RuntimeState_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.RuntimeState(this._Provider, this._Path + this._Resolver + "runtimeState"); }
      }
      /// <summary>
      /// Returns the ConfigInfo meta type, not ConfigSpec, so paths from here continue into host,
      /// maxProxySwitchPorts and backing.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.ConfigInfo Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.ConfigInfo(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Tagged StringArray because this leaf holds several uplink port keys, whereas
      /// PnicSpec.UplinkPortKey carries a single string under the same wire name.
      /// </summary>
      public global::QuabeVia.PropertyPath UplinkPortKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uplinkPortKey", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Status and StatusDetail are plain string leaves on the member itself, beside the
      /// runtimeState and config branches.
      /// </summary>
      public global::QuabeVia.PropertyPath Status {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "status", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath StatusDetail {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "statusDetail", typeof(string)); }
      }
      /// <summary>
      /// Mirrors the member's runtime state. Like every meta class here, it only builds paths and
      /// holds no property values.
      /// </summary>
      public class RuntimeState : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostMember.RuntimeState);
         public RuntimeState(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.RuntimeState PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.RuntimeState(MirroredType, ""); }
         }
         /// <summary>
         /// Tagged as non-nullable int, unlike the int? tags used for the optional counts in
         /// ConfigSpec and PnicSpec.
         /// </summary>
         public global::QuabeVia.PropertyPath CurrentMaxProxySwitchPorts {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentMaxProxySwitchPorts", typeof(int)); }
         }
      }
      /// <summary>
      /// The array wrappers derive from PropertyContainer, not DynamicData, so they declare no
      /// MirroredType and override no GetMyType; Length is the only path they can extend.
      /// </summary>
      public class RuntimeStateArray : global::VmomiSupport.PropertyContainer {
         public RuntimeStateArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Calls the two-argument constructor, so unlike the scalar leaves, this path carries
            // no value type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors the member's configuration type, which is reached from HostMember.Config.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostMember.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.ConfigInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Returns the HostSystem meta type, so the chain can continue into that type's own
         /// members with the same provider.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
         }
         /// <summary>
         /// Tagged int here but int? in ConfigSpec.MaxProxySwitchPorts, so the same wire name
         /// carries a different value type depending on the parent the path runs through.
         /// </summary>
         public global::QuabeVia.PropertyPath MaxProxySwitchPorts {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxProxySwitchPorts", typeof(int)); }
         }
         /// <summary>
         /// Returns the base Backing meta type, which declares no members of its own, so a path
         /// built through here stops at backing; pnicSpec can only be reached from a PnicBacking
         /// root.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing Backing {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing(this._Provider, this._Path + this._Resolver + "backing"); }
         }
      }
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors the host-member spec type. It repeats host, backing and maxProxySwitchPorts from
      /// ConfigInfo and adds operation.
      /// </summary>
      public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostMember.ConfigSpec);
         public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.ConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.ConfigSpec(MirroredType, ""); }
         }
         /// <summary>
         /// Operation is a free string leaf; this class enforces no set of allowed values.
         /// </summary>
         public global::QuabeVia.PropertyPath Operation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operation", typeof(string)); }
         }
         /// <summary>
         /// Same HostSystem meta type as ConfigInfo.Host, so paths through either parent continue
         /// the same way.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing Backing {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing(this._Provider, this._Path + this._Resolver + "backing"); }
         }
         public global::QuabeVia.PropertyPath MaxProxySwitchPorts {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxProxySwitchPorts", typeof(int?)); }
         }
      }
      public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Base of the backing hierarchy, with no members. Because PnicBacking derives from it, a
      /// PnicBacking path can be used wherever a Backing is expected.
      /// </summary>
      public class Backing : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostMember.Backing);
         public Backing(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing(MirroredType, ""); }
         }
      }
      public class BackingArray : global::VmomiSupport.PropertyContainer {
         public BackingArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Extends Backing with pnicSpec. Its static PropertyPath hides Backing's, so
      /// PnicBacking.PropertyPath returns a PnicBacking root.
      /// </summary>
      public class PnicBacking : global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostMember.PnicBacking);
         public PnicBacking(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Overrides Backing's override again, so an object built as PnicBacking reports
         /// Vmomi.Dvs.HostMember.PnicBacking even when it is held through a Backing reference.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.PnicBacking PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.PnicBacking(MirroredType, ""); }
         }
         /// <summary>
         /// Returns PnicSpecArray, which has no indexer and exposes only Length, so a path cannot
         /// step from here into one PnicSpec's members.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.PnicSpecArray PnicSpec {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.PnicSpecArray(this._Provider, this._Path + this._Resolver + "pnicSpec"); }
         }
      }
      public class PnicBackingArray : global::VmomiSupport.PropertyContainer {
         public PnicBackingArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors one pnicSpec entry. Since PnicSpecArray has no indexer, its members are reached by
      /// starting from PnicSpec.PropertyPath.
      /// </summary>
      public class PnicSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostMember.PnicSpec);
         public PnicSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.PnicSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.PnicSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath PnicDevice {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pnicDevice", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath UplinkPortKey {
            // A single string here, whereas HostMember.UplinkPortKey is a StringArray under the
            // same wire name.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uplinkPortKey", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath UplinkPortgroupKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uplinkPortgroupKey", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ConnectionCookie {
            // Tagged nullable int, so the value type allows the cookie to be null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "connectionCookie", typeof(int?)); }
         }
      }
      public class PnicSpecArray : global::VmomiSupport.PropertyContainer {
         public PnicSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Declared at namespace level beside HostMember rather than inside it; like the nested arrays,
   /// it offers only Length.
   /// </summary>
   public class HostMemberArray : global::VmomiSupport.PropertyContainer {
      public HostMemberArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
