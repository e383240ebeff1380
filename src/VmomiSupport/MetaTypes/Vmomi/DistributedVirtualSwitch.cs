// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds typed property paths over the Vmomi DistributedVirtualSwitch entity, as Datastore does
   /// for datastores. Every getter concatenates the parent path, _Resolver and a segment into a new
   /// object, so paths nest several levels deep: entity to Capability_ to FeaturesSupported to
   /// NetworkResourceManagementCapability. Nested spec classes mirror the data types the switch
   /// uses.
   /// </summary>
   public class DistributedVirtualSwitch : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      /// <summary>
      /// Read by GetMyType, by the static PropertyPath root, and by the static constructor. Its
      /// initializer runs before the static constructor body, so it is set in time.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch);
      /// <summary>
      /// Twelve method-name handles. They are replaced in the static constructor before any outside
      /// read can see the null initial value.
      /// </summary>
      public static readonly global::QuabeVia.MethodName FetchPortKeys = null;
      public static readonly global::QuabeVia.MethodName FetchPorts = null;
      public static readonly global::QuabeVia.MethodName RefreshPortState = null;
      public static readonly global::QuabeVia.MethodName RectifyHost = null;
      public static readonly global::QuabeVia.MethodName Reconfigure = null;
      public static readonly global::QuabeVia.MethodName PerformProductSpecOperation = null;
      public static readonly global::QuabeVia.MethodName AddPortgroups = null;
      public static readonly global::QuabeVia.MethodName AddNetworkResourcePool = null;
      public static readonly global::QuabeVia.MethodName UpdateNetworkResourcePool = null;
      public static readonly global::QuabeVia.MethodName RemoveNetworkResourcePool = null;
      public static readonly global::QuabeVia.MethodName EnableNetworkResourceManagement = null;
      public static readonly global::QuabeVia.MethodName ReconfigurePort = null;
      /// <summary>
      /// Forwards pt and pp to ManagedEntity. Roots pass MirroredType with an empty string, and
      /// children pass the parent's _Provider with the extended path.
      /// </summary>
      public DistributedVirtualSwitch(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Returns a new empty-path root on every read. Example: PropertyPath.Config.Name gives "" +
      /// R + "config" + R + "name".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch(MirroredType, ""); }
      }
      /// <summary>
      /// Runs twelve lookups in declaration order. If one throws, the ones after it are never
      /// assigned, and the type fails to initialize with a TypeInitializationException on this and
      /// every later use.
      /// </summary>
      static DistributedVirtualSwitch() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         FetchPortKeys = mnp["FetchPortKeys", "FetchPortKeys"];
         FetchPorts = mnp["FetchPorts", "FetchPorts"];
         RefreshPortState = mnp["RefreshPortState", "RefreshPortState"];
         RectifyHost = mnp["RectifyHost", "RectifyHost"];
         Reconfigure = mnp["Reconfigure", "Reconfigure"];
         PerformProductSpecOperation = mnp["PerformProductSpecOperation", "PerformProductSpecOperation"];
         AddPortgroups = mnp["AddPortgroups", "AddPortgroups"];
         AddNetworkResourcePool = mnp["AddNetworkResourcePool", "AddNetworkResourcePool"];
         UpdateNetworkResourcePool = mnp["UpdateNetworkResourcePool", "UpdateNetworkResourcePool"];
         RemoveNetworkResourcePool = mnp["RemoveNetworkResourcePool", "RemoveNetworkResourcePool"];
         EnableNetworkResourceManagement = mnp["EnableNetworkResourceManagement", "EnableNetworkResourceManagement"];
         ReconfigurePort = mnp["ReconfigurePort", "ReconfigurePort"];
      }
      /// <summary>
      /// A string leaf on the entity itself. ConfigInfo has its own Uuid, so R + "uuid" and R +
      /// "config" + R + "uuid" are two separate paths.
      /// </summary>
      public global::QuabeVia.PropertyPath Uuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uuid", typeof(string)); }
      }
      /// <summary>
      /// The underscore keeps the property from colliding with the nested Capability class;
      /// Summary_ below does the same for the nested Summary.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Capability Capability_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Capability(this._Provider, this._Path + this._Resolver + "capability"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Summary Summary_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
      /// <summary>
      /// Named Config but returns the nested ConfigInfo type and appends "config".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigInfo Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigInfo(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Both array types here come from the Dvs namespace. Whether they offer an indexer is up to
      /// those classes; this getter only adds the segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePoolArray NetworkResourcePool {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePoolArray(this._Provider, this._Path + this._Resolver + "networkResourcePool"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupArray Portgroup {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupArray(this._Provider, this._Path + this._Resolver + "portgroup"); }
      }
      /// <summary>
      /// The summary mixes string and int leaves with array and nested meta types. Its Description
      /// member is a string leaf, not the Description meta type used by LogDescriptor.
      /// </summary>
      public class Summary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.Summary);
         public Summary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Summary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Summary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// An int leaf. ConfigInfo declares NumPorts too, and the two differ only in the parent
         /// segment: "summary" against "config".
         /// </summary>
         public global::QuabeVia.PropertyPath NumPorts {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numPorts", typeof(int)); }
         }
         /// <summary>
         /// The same ProductSpec type hangs under Summary, ConfigInfo and CreateSpec. Each gives a
         /// different full path because the parent segment differs.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec ProductInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec(this._Provider, this._Path + this._Resolver + "productInfo"); }
         }
         /// <summary>
         /// Here the host members are a HostSystemArray. ConfigInfo.Host instead returns a
         /// Dvs.HostMemberArray under "host", so the two routes continue into different types.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray HostMember {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "hostMember"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Vm {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "vm"); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
      }
      public class SummaryArray : global::VmomiSupport.PropertyContainer {
         public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Holds one nested capability object and three nullable flags.
      /// </summary>
      public class Capability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.Capability);
         public Capability(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Capability PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Capability(MirroredType, ""); }
         }
         /// <summary>
         /// Leads two more levels down. Example:
         /// Capability_.FeaturesSupported.NetworkResourceManagementCapability.QosSupported yields R
         /// + "capability" + R + "featuresSupported" + R + "networkResourceManagementCapability" +
         /// R + "qosSupported".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FeatureCapability FeaturesSupported {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FeatureCapability(this._Provider, this._Path + this._Resolver + "featuresSupported"); }
         }
         /// <summary>
         /// All three operation flags are bool?, so a missing value reads as null rather than
         /// false.
         /// </summary>
         public global::QuabeVia.PropertyPath DvsOperationSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dvsOperationSupported", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath DvPortGroupOperationSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dvPortGroupOperationSupported", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath DvPortOperationSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dvPortOperationSupported", typeof(bool?)); }
         }
      }
      public class CapabilityArray : global::VmomiSupport.PropertyContainer {
         public CapabilityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mixes a plain bool leaf with a nested capability type.
      /// </summary>
      public class FeatureCapability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.FeatureCapability);
         public FeatureCapability(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FeatureCapability PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FeatureCapability(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VmDirectPathGen2Supported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2Supported", typeof(bool)); }
         }
         /// <summary>
         /// The property shares its name with its type. C# allows this, and the fully qualified
         /// type name keeps it unambiguous.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability NetworkResourceManagementCapability {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability(this._Provider, this._Path + this._Resolver + "networkResourceManagementCapability"); }
         }
      }
      public class FeatureCapabilityArray : global::VmomiSupport.PropertyContainer {
         public FeatureCapabilityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The end of the capability chain. All its members are leaves: three bools and one int.
      /// </summary>
      public class NetworkResourceManagementCapability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability);
         public NetworkResourceManagementCapability(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath NetworkResourceManagementSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "networkResourceManagementSupported", typeof(bool)); }
         }
         /// <summary>
         /// The one int among bool leaves; it is typed int, not int?, so no null is allowed for.
         /// </summary>
         public global::QuabeVia.PropertyPath NetworkResourcePoolHighShareValue {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "networkResourcePoolHighShareValue", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath QosSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "qosSupported", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath UserDefinedNetworkResourcePoolsSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userDefinedNetworkResourcePoolsSupported", typeof(bool)); }
         }
      }
      public class NetworkResourceManagementCapabilityArray : global::VmomiSupport.PropertyContainer {
         public NetworkResourceManagementCapabilityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors the switch's configuration. Several member names match ConfigSpec, but Host
      /// returns a different type in each class.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Uuid {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uuid", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// Returns the base UplinkPortPolicy meta type, which declares no member paths of its own.
         /// To reach UplinkPortName, a path has to start from NameArrayUplinkPortPolicy instead.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UplinkPortPolicy UplinkPortPolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UplinkPortPolicy(this._Provider, this._Path + this._Resolver + "uplinkPortPolicy"); }
         }
         /// <summary>
         /// Same array type as the entity's Portgroup, but under the "uplinkPortgroup" segment
         /// inside "config".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupArray UplinkPortgroup {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupArray(this._Provider, this._Path + this._Resolver + "uplinkPortgroup"); }
         }
         /// <summary>
         /// Continues into Dvs.DistributedVirtualPort.Setting, whose members are defined in that
         /// class.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting DefaultPortConfig {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPort.Setting(this._Provider, this._Path + this._Resolver + "defaultPortConfig"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMemberArray Host {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMemberArray(this._Provider, this._Path + this._Resolver + "host"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec ProductInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec(this._Provider, this._Path + this._Resolver + "productInfo"); }
         }
         public global::QuabeVia.PropertyPath ConfigVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configVersion", typeof(string)); }
         }
         /// <summary>
         /// A nullable flag, so an unset value can be read as null.
         /// </summary>
         public global::QuabeVia.PropertyPath NetworkResourceManagementEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "networkResourceManagementEnabled", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath ExtensionKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "extensionKey", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath NumPorts {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numPorts", typeof(int)); }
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
      /// Shares ConfigVersion, Name, UplinkPortPolicy and Description with ConfigInfo. Host here is
      /// a Dvs.HostMember.ConfigSpecArray rather than a HostMemberArray, so paths through it reach
      /// different types.
      /// </summary>
      public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.ConfigSpec);
         public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ConfigVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configVersion", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UplinkPortPolicy UplinkPortPolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UplinkPortPolicy(this._Provider, this._Path + this._Resolver + "uplinkPortPolicy"); }
         }
         /// <summary>
         /// Returns the HostMember.ConfigSpecArray type under "host". ConfigInfo uses the same
         /// segment name but a different type.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.ConfigSpecArray Host {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.ConfigSpecArray(this._Provider, this._Path + this._Resolver + "host"); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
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
      /// Wraps a ConfigSpec under "configSpec" beside a ProductSpec under "productInfo".
      /// </summary>
      public class CreateSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.CreateSpec);
         public CreateSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.CreateSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.CreateSpec(MirroredType, ""); }
         }
         /// <summary>
         /// A property named like its own type. Example: CreateSpec.PropertyPath.ConfigSpec.Name
         /// gives "" + R + "configSpec" + R + "name".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigSpec ConfigSpec {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ConfigSpec(this._Provider, this._Path + this._Resolver + "configSpec"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec ProductInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec(this._Provider, this._Path + this._Resolver + "productInfo"); }
         }
      }
      public class CreateSpecArray : global::VmomiSupport.PropertyContainer {
         public CreateSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Has only GetMyType and a root getter, so paths typed as this class cannot be extended by
      /// name here.
      /// </summary>
      public class UplinkPortPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy);
         public UplinkPortPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UplinkPortPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UplinkPortPolicy(MirroredType, ""); }
         }
      }
      public class UplinkPortPolicyArray : global::VmomiSupport.PropertyContainer {
         public UplinkPortPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from the UplinkPortPolicy meta type, so an instance can be passed where the base
      /// is expected. Its GetMyType override is the one that runs, and its private MirroredType
      /// hides the base's.
      /// </summary>
      public class NameArrayUplinkPortPolicy : global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UplinkPortPolicy {
         private static System.Type MirroredType = typeof(global::Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy);
         public NameArrayUplinkPortPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// This static property hides the base's PropertyPath. Called through this class it
         /// returns a NameArrayUplinkPortPolicy root, which is the only way the shown code builds
         /// this type.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy(MirroredType, ""); }
         }
         /// <summary>
         /// The names are recorded as the library's StringArray type rather than a single string.
         /// </summary>
         public global::QuabeVia.PropertyPath UplinkPortName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uplinkPortName", typeof(global::QuabeVia.StringArray)); }
         }
      }
      /// <summary>
      /// A Length-only wrapper; its PropertyPath carries no value type.
      /// </summary>
      public class NameArrayUplinkPortPolicyArray : global::VmomiSupport.PropertyContainer {
         public NameArrayUplinkPortPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// A top-level array of switches. Indexing uses the whole live object as the key.
   /// </summary>
   public class DistributedVirtualSwitchArray : global::VmomiSupport.PropertyContainer {
      public DistributedVirtualSwitchArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// QK(key) is appended straight to _Path with no _Resolver. The result is a full
      /// DistributedVirtualSwitch meta object, so the chain can continue into any entity member.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch this[global::Vmomi.DistributedVirtualSwitch key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
