// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Portgroup node. It derives from the Network node instead of DynamicData and adds a method
   /// name for Reconfigure beside its own property paths.
   /// </summary>
   public class DistributedVirtualPortgroup : global::VmomiSupport.MetaTypes.Vmomi.Network {
      /// <summary>
      /// Static field initializers run before the static constructor body, so this field is already
      /// set when the constructor builds its MethodNameProvider.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPortgroup);
      /// <summary>
      /// The null initializer is replaced in the static constructor, which readonly permits, before
      /// any instance or static member of this class can be used.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Reconfigure = null;
      public DistributedVirtualPortgroup(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once, before the first instance is made or any static member is read. It builds a
      /// MethodNameProvider over MirroredType and stores the looked-up Reconfigure name.
      /// </summary>
      static DistributedVirtualPortgroup() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The provider's indexer takes two strings, and both are "Reconfigure" here.
         Reconfigure = mnp["Reconfigure", "Reconfigure"];
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      /// <summary>
      /// Port keys are carried as a QuabeVia.StringArray leaf rather than as an array node, so no
      /// elements are selected below it.
      /// </summary>
      public global::QuabeVia.PropertyPath PortKeys {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKeys", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// ConfigInfo here is the portgroup's nested class, not the port's; it is fully qualified so
      /// the two are never confused.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Node for the portgroup's configuration. It has its own MirroredType and root, like the
      /// other nested nodes.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// Carried as non-nullable int here, while ConfigSpec's NumPorts is int?.
         /// </summary>
         public global::QuabeVia.PropertyPath NumPorts {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numPorts", typeof(int)); }
         }
         /// <summary>
         /// Crosses into the DistributedVirtualSwitch node in the Vmomi namespace, not in Dvs.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch DistributedVirtualSwitch {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch(this._Provider, this._Path + this._Resolver + "distributedVirtualSwitch"); }
         }
         /// <summary>
         /// Reuses the port's Setting node, so DefaultPortConfig.Blocked and the rest resolve
         /// exactly as they do under a port's config.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting DefaultPortConfig {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting(this._Provider, this._Path + this._Resolver + "defaultPortConfig"); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         /// <summary>
         /// Leaf for the wire member "type", carried as string.
         /// </summary>
         public global::QuabeVia.PropertyPath Type {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
         /// <summary>
         /// Returns the portgroup's own PortgroupPolicy node, below p + r + "policy".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy Policy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy(this._Provider, this._Path + this._Resolver + "policy"); }
         }
         public global::QuabeVia.PropertyPath ConfigVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configVersion", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PortNameFormat {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portNameFormat", typeof(string)); }
         }
      }
      /// <summary>
      /// Array of portgroup ConfigInfo nodes with an indexer, unlike the port's ConfigInfoArray.
      /// </summary>
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Selects an element by the ConfigInfo's Key through QK, with no resolver inserted. A
         /// null value throws NullReferenceException on key.Key.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo this[global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Portgroup change request. It has no Key or DistributedVirtualSwitch member, and its
      /// NumPorts is nullable.
      /// </summary>
      public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec);
         public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ConfigVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configVersion", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath NumPorts {
            // Carried as int?, so the value type it declares admits an absent port count, unlike
            // ConfigInfo's int.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numPorts", typeof(int?)); }
         }
         /// <summary>
         /// Reuses the port Setting node, as ConfigInfo.DefaultPortConfig does.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting DefaultPortConfig {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting(this._Provider, this._Path + this._Resolver + "defaultPortConfig"); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Type {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy Policy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy(this._Provider, this._Path + this._Resolver + "policy"); }
         }
         public global::QuabeVia.PropertyPath PortNameFormat {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portNameFormat", typeof(string)); }
         }
      }
      /// <summary>
      /// Length-only array node; ConfigSpec elements can't be selected through it.
      /// </summary>
      public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Node for the portgroup's override and reset flags. Each member is a plain bool leaf, not a
      /// policy node.
      /// </summary>
      public class PortgroupPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy);
         public PortgroupPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy(MirroredType, ""); }
         }
         /// <summary>
         /// The first four flags are carried as non-nullable bool.
         /// </summary>
         public global::QuabeVia.PropertyPath BlockOverrideAllowed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "blockOverrideAllowed", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath ShapingOverrideAllowed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "shapingOverrideAllowed", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath VendorConfigOverrideAllowed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendorConfigOverrideAllowed", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath PortConfigResetAtDisconnect {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portConfigResetAtDisconnect", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath NetworkResourcePoolOverrideAllowed {
            // Carried as bool?, unlike the four flags above.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "networkResourcePoolOverrideAllowed", typeof(bool?)); }
         }
      }
      /// <summary>
      /// Length-only array node for PortgroupPolicy.
      /// </summary>
      public class PortgroupPolicyArray : global::VmomiSupport.PropertyContainer {
         public PortgroupPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of portgroup nodes, declared beside the portgroup class.
   /// </summary>
   public class DistributedVirtualPortgroupArray : global::VmomiSupport.PropertyContainer {
      public DistributedVirtualPortgroupArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Unlike the other indexers, this one hands the whole portgroup value to QK rather than a
      /// Key member. Nothing is dereferenced here, so QK alone decides the segment, which is
      /// appended to the path with no resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup this[global::Vmomi.Dvs.DistributedVirtualPortgroup key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// Untyped Length leaf, built the same way as in every other array node here.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
