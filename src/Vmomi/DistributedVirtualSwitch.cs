// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Client handle for a distributed virtual switch, with six property getters and twelve
   /// operations. Each one passes a key from VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch
   /// to InvokePropertyGet or InvokeMethod. Each is paired with a handler overload that returns the
   /// invocation instead of a value. The nested classes are the data records these calls return or
   /// accept, and they hold only fields set by their callers.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DistributedVirtualSwitch : global::Vmomi.ManagedEntity {
      /// <summary>
      /// Returns the shared path object for this type, so callers can name properties such as Uuid
      /// or Config without importing VmomiSupport.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath; }
      }
      /// <summary>
      /// Protected internal, so no code outside this assembly can construct a switch handle
      /// directly.
      /// </summary>
      protected internal DistributedVirtualSwitch() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("uuid")]
      public string GetUuid() {
         // The uuid arrives as an untyped object and is cast to string. Null stays null, and a
         // non-string result throws InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Uuid);
         return (string)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("uuid")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetUuid(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // Handler form: passes h with the same key and returns the PropertyInvocation uncast, so
         // this overload produces no string.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Uuid);
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      public global::Vmomi.DistributedVirtualSwitch.Capability GetCapability() {
         // Returns the nested DistributedVirtualSwitch.Capability record, not
         // Datastore.Capability, which has the same simple name; the fully qualified cast keeps
         // the two apart.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Capability_);
         return (global::Vmomi.DistributedVirtualSwitch.Capability)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCapability(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Capability_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      public global::Vmomi.DistributedVirtualSwitch.Summary GetSummary() {
         // Cast to the nested Summary record. The handler overload below uses the same property
         // key.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_);
         return (global::Vmomi.DistributedVirtualSwitch.Summary)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSummary(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      public global::Vmomi.DistributedVirtualSwitch.ConfigInfo GetConfig() {
         // The configuration comes back as ConfigInfo. Changes go through Reconfigure with a
         // ConfigSpec, a separate type with fewer fields.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config);
         return (global::Vmomi.DistributedVirtualSwitch.ConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // The handler overload for config returns a PropertyInvocation; no ConfigInfo cast
         // happens on this path.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config);
      }
      [global::QuabeVia.PropertyAccessorAttribute("networkResourcePool")]
      public global::Vmomi.Dvs.NetworkResourcePoolArray GetNetworkResourcePool() {
         // Pools come back as Dvs.NetworkResourcePoolArray, a wrapper from the Dvs namespace, so
         // each element is read through that wrapper's typed indexer.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.NetworkResourcePool);
         return (global::Vmomi.Dvs.NetworkResourcePoolArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("networkResourcePool")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetworkResourcePool(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.NetworkResourcePool);
      }
      [global::QuabeVia.PropertyAccessorAttribute("portgroup")]
      public global::Vmomi.Dvs.DistributedVirtualPortgroupArray GetPortgroup() {
         // Port groups come back as a Dvs.DistributedVirtualPortgroupArray, the same wrapper type
         // that ConfigInfo.UplinkPortgroup uses.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Portgroup);
         return (global::Vmomi.Dvs.DistributedVirtualPortgroupArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("portgroup")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetPortgroup(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Portgroup);
      }
      public global::QuabeVia.StringArray FetchPortKeys([global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.PortCriteria criteria) {
         // criteria is optional; a null criteria still goes into the one-slot array and is sent as
         // null. The reply is cast to StringArray, so a null reply yields null rather than an
         // empty list.
         object[] args = new object[] {criteria};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FetchPortKeys, args);
         return (global::QuabeVia.StringArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation FetchPortKeys([global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.PortCriteria criteria, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {criteria};
         // Handler form of FetchPorts: the criteria slot is built the same way, and the
         // MethodInvocation is returned without a cast to the port array.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FetchPortKeys, args);
      }
      public global::Vmomi.Dvs.DistributedVirtualPortArray FetchPorts([global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.PortCriteria criteria) {
         object[] args = new object[] {criteria};
         // Same request shape as FetchPortKeys, with the same criteria slot, but the reply is cast
         // to Dvs.DistributedVirtualPortArray, giving port records instead of key strings.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FetchPorts, args);
         return (global::Vmomi.Dvs.DistributedVirtualPortArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation FetchPorts([global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.PortCriteria criteria, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {criteria};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.FetchPorts, args);
      }
      public void RefreshPortState([global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray portKeys) {
         // portKeys is optional and may be null. This void wrapper discards the value InvokeMethod
         // returns.
         object[] args = new object[] {portKeys};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RefreshPortState, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RefreshPortState([global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray portKeys, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {portKeys};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RefreshPortState, args);
      }
      public global::Vmomi.Task RectifyHost(global::Vmomi.HostSystemArray hosts) {
         // hosts carries no Optional attribute, unlike the host arguments of DiagnosticManager,
         // but nothing here rejects null; it goes into the array as given. The reply is cast to
         // Task.
         object[] args = new object[] {hosts};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RectifyHost, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RectifyHost(global::Vmomi.HostSystemArray hosts, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {hosts};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RectifyHost, args);
      }
      public global::Vmomi.Task Reconfigure(global::Vmomi.DistributedVirtualSwitch.ConfigSpec spec) {
         // Sends a ConfigSpec whose ConfigVersion is a required string. Its field initializer
         // makes it "" rather than null, while the optional members stay null unless set.
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reconfigure(global::Vmomi.DistributedVirtualSwitch.ConfigSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         // Sends the same one-slot array as the blocking Reconfigure, but returns the
         // MethodInvocation instead of a Task.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure, args);
      }
      public global::Vmomi.Task PerformProductSpecOperation(string operation, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.ProductSpec productSpec) {
         // operation is a free string passed through unchecked, and productSpec may be null.
         // Values are matched to parameters only by position, so operation must stay in slot 0. If
         // a caller takes operation from ProductSpecOperationType, ToString() gives the member
         // name, such as "proceedWithUpgrade".
         object[] args = new object[] {operation, productSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PerformProductSpecOperation, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation PerformProductSpecOperation(string operation, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.ProductSpec productSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {operation, productSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PerformProductSpecOperation, args);
      }
      public global::Vmomi.Task AddPortgroups(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpecArray spec) {
         // The spec is an array wrapper nested under Dvs.DistributedVirtualPortgroup, so one call
         // carries several port group specs. The reply is cast to Task.
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddPortgroups, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddPortgroups(global::Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpecArray spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddPortgroups, args);
      }
      public void AddNetworkResourcePool(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpecArray configSpec) {
         // Add, Update and Remove for network resource pools are void wrappers that drop the value
         // InvokeMethod returns, so the caller gets nothing back from them. Add and Update take
         // the same ConfigSpecArray type and differ only in the method key.
         object[] args = new object[] {configSpec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddNetworkResourcePool, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddNetworkResourcePool(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpecArray configSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {configSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddNetworkResourcePool, args);
      }
      public void UpdateNetworkResourcePool(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpecArray configSpec) {
         object[] args = new object[] {configSpec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UpdateNetworkResourcePool, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateNetworkResourcePool(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpecArray configSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {configSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.UpdateNetworkResourcePool, args);
      }
      public void RemoveNetworkResourcePool(global::QuabeVia.StringArray key) {
         object[] args = new object[] {key};
         // key is a StringArray, so several pools can be named in one call. It carries no Optional
         // attribute.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RemoveNetworkResourcePool, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveNetworkResourcePool(global::QuabeVia.StringArray key, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.RemoveNetworkResourcePool, args);
      }
      public void EnableNetworkResourceManagement(bool enable) {
         // The flag is boxed as a bool, so false is sent as a value, not left out.
         object[] args = new object[] {enable};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.EnableNetworkResourceManagement, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnableNetworkResourceManagement(bool enable, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {enable};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.EnableNetworkResourceManagement, args);
      }
      public global::Vmomi.Task ReconfigurePort(global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpecArray port) {
         // Takes a Dvs.DistributedVirtualPort.ConfigSpecArray, one entry per port, and casts the
         // reply to Task like the other reconfiguration calls.
         object[] args = new object[] {port};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ReconfigurePort, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReconfigurePort(global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpecArray port, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {port};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.ReconfigurePort, args);
      }
      /// <summary>
      /// Summary record: Name starts as "" and NumPorts at 0. The product info, host list, VM list
      /// and description are optional and start null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Summary : global::Vmomi.DynamicData {
         public static new global::Vmomi.DistributedVirtualSwitch.Summary NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.Summary));
         }
         protected string mName = "";
         protected int mNumPorts;
         protected global::Vmomi.Dvs.ProductSpec mProductInfo;
         /// <summary>
         /// HostMember and Vm are typed array wrappers. Null here means the field was not set,
         /// which is not the same as an empty wrapper.
         /// </summary>
         protected global::Vmomi.HostSystemArray mHostMember;
         protected global::Vmomi.VirtualMachineArray mVm;
         /// <summary>
         /// Optional string with no initializer, so it is null by default, unlike Name.
         /// </summary>
         protected string mDescription;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numPorts")]
         public int NumPorts {
            get { return this.mNumPorts; }
            set { this.mNumPorts = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("productInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.ProductSpec ProductInfo {
            get { return this.mProductInfo; }
            set { this.mProductInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hostMember")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HostSystemArray HostMember {
            get { return this.mHostMember; }
            set { this.mHostMember = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vm")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.VirtualMachineArray Vm {
            get { return this.mVm; }
            set { this.mVm = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
      }
      /// <summary>
      /// All four members are optional and nullable, so a fresh record makes no capability claims;
      /// null means unknown, not false.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Capability : global::Vmomi.DynamicData {
         public static new global::Vmomi.DistributedVirtualSwitch.Capability NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.Capability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.Capability));
         }
         /// <summary>
         /// Nested feature record that stays null until assigned, so readers must check for null
         /// before touching its members.
         /// </summary>
         protected global::Vmomi.DistributedVirtualSwitch.FeatureCapability mFeaturesSupported;
         protected bool? mDvsOperationSupported;
         protected bool? mDvPortGroupOperationSupported;
         protected bool? mDvPortOperationSupported;
         [global::QuabeVia.FilteredAsAttribute("featuresSupported")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.DistributedVirtualSwitch.FeatureCapability FeaturesSupported {
            get { return this.mFeaturesSupported; }
            set { this.mFeaturesSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dvsOperationSupported")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? DvsOperationSupported {
            get { return this.mDvsOperationSupported; }
            set { this.mDvsOperationSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dvPortGroupOperationSupported")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? DvPortGroupOperationSupported {
            get { return this.mDvPortGroupOperationSupported; }
            set { this.mDvPortGroupOperationSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dvPortOperationSupported")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? DvPortOperationSupported {
            get { return this.mDvPortOperationSupported; }
            set { this.mDvPortOperationSupported = value; }
         }
      }
      /// <summary>
      /// Feature flags: VmDirectPathGen2Supported is required and defaults to false, while the
      /// network resource management details sit in an optional nested record.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FeatureCapability : global::Vmomi.DynamicData {
         public static new global::Vmomi.DistributedVirtualSwitch.FeatureCapability NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.FeatureCapability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.FeatureCapability));
         }
         protected bool mVmDirectPathGen2Supported;
         protected global::Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability mNetworkResourceManagementCapability;
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2Supported")]
         public bool VmDirectPathGen2Supported {
            get { return this.mVmDirectPathGen2Supported; }
            set { this.mVmDirectPathGen2Supported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("networkResourceManagementCapability")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability NetworkResourceManagementCapability {
            get { return this.mNetworkResourceManagementCapability; }
            set { this.mNetworkResourceManagementCapability = value; }
         }
      }
      /// <summary>
      /// Details of network resource management support. All four members are required, so the
      /// booleans default to false and the share value to 0.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetworkResourceManagementCapability : global::Vmomi.DynamicData {
         public static new global::Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.NetworkResourceManagementCapability));
         }
         protected bool mNetworkResourceManagementSupported;
         /// <summary>
         /// A plain int with no range check in its setter; an unset record reports 0.
         /// </summary>
         protected int mNetworkResourcePoolHighShareValue;
         protected bool mQosSupported;
         protected bool mUserDefinedNetworkResourcePoolsSupported;
         [global::QuabeVia.FilteredAsAttribute("networkResourceManagementSupported")]
         public bool NetworkResourceManagementSupported {
            get { return this.mNetworkResourceManagementSupported; }
            set { this.mNetworkResourceManagementSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("networkResourcePoolHighShareValue")]
         public int NetworkResourcePoolHighShareValue {
            get { return this.mNetworkResourcePoolHighShareValue; }
            set { this.mNetworkResourcePoolHighShareValue = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("qosSupported")]
         public bool QosSupported {
            get { return this.mQosSupported; }
            set { this.mQosSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("userDefinedNetworkResourcePoolsSupported")]
         public bool UserDefinedNetworkResourcePoolsSupported {
            get { return this.mUserDefinedNetworkResourcePoolsSupported; }
            set { this.mUserDefinedNetworkResourcePoolsSupported = value; }
         }
      }
      /// <summary>
      /// Switch configuration returned by GetConfig. Required strings start as "", but required
      /// references such as UplinkPortPolicy, DefaultPortConfig and ProductInfo have no initializer
      /// and start null. A missing Optional attribute therefore does not guarantee a non-null
      /// value.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.DistributedVirtualSwitch.ConfigInfo NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.ConfigInfo));
         }
         protected string mUuid = "";
         protected string mName = "";
         /// <summary>
         /// Typed as the base UplinkPortPolicy, so it can hold a NameArrayUplinkPortPolicy. Readers
         /// need a type test such as is or as to reach UplinkPortName.
         /// </summary>
         protected global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy mUplinkPortPolicy;
         protected global::Vmomi.Dvs.DistributedVirtualPortgroupArray mUplinkPortgroup;
         /// <summary>
         /// Default settings for ports, typed as Dvs.DistributedVirtualPort.Setting and null until
         /// assigned.
         /// </summary>
         protected global::Vmomi.Dvs.DistributedVirtualPort.Setting mDefaultPortConfig;
         protected global::Vmomi.Dvs.HostMemberArray mHost;
         protected global::Vmomi.Dvs.ProductSpec mProductInfo;
         /// <summary>
         /// Required string that starts as "". ConfigSpec has a separate field with the same name.
         /// </summary>
         protected string mConfigVersion = "";
         /// <summary>
         /// Optional bool?: null means not reported, which is distinct from false.
         /// </summary>
         protected bool? mNetworkResourceManagementEnabled;
         /// <summary>
         /// Optional extension key, null by default, unlike the required Uuid and Name.
         /// </summary>
         protected string mExtensionKey;
         protected string mDescription;
         /// <summary>
         /// Required int that starts at 0. Summary carries its own, separate NumPorts field.
         /// </summary>
         protected int mNumPorts;
         [global::QuabeVia.FilteredAsAttribute("uuid")]
         public string Uuid {
            get { return this.mUuid; }
            set { this.mUuid = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uplinkPortPolicy")]
         public global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy UplinkPortPolicy {
            get { return this.mUplinkPortPolicy; }
            set { this.mUplinkPortPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uplinkPortgroup")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPortgroupArray UplinkPortgroup {
            get { return this.mUplinkPortgroup; }
            set { this.mUplinkPortgroup = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultPortConfig")]
         public global::Vmomi.Dvs.DistributedVirtualPort.Setting DefaultPortConfig {
            get { return this.mDefaultPortConfig; }
            set { this.mDefaultPortConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("host")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.HostMemberArray Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("productInfo")]
         public global::Vmomi.Dvs.ProductSpec ProductInfo {
            get { return this.mProductInfo; }
            set { this.mProductInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("configVersion")]
         public string ConfigVersion {
            get { return this.mConfigVersion; }
            set { this.mConfigVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("networkResourceManagementEnabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? NetworkResourceManagementEnabled {
            get { return this.mNetworkResourceManagementEnabled; }
            set { this.mNetworkResourceManagementEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("extensionKey")]
         [global::QuabeVia.OptionalAttribute()]
         public string ExtensionKey {
            get { return this.mExtensionKey; }
            set { this.mExtensionKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numPorts")]
         public int NumPorts {
            get { return this.mNumPorts; }
            set { this.mNumPorts = value; }
         }
      }
      /// <summary>
      /// Input record for Reconfigure and the inner part of CreateSpec. Only ConfigVersion is
      /// required, and it starts as "". Name, UplinkPortPolicy, Host and Description are optional
      /// and start null, so a fresh spec carries only what the caller fills in.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.DistributedVirtualSwitch.ConfigSpec NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.ConfigSpec));
         }
         protected string mConfigVersion = "";
         /// <summary>
         /// Unlike ConfigInfo.Name, this Name is optional and starts null rather than "".
         /// </summary>
         protected string mName;
         protected global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy mUplinkPortPolicy;
         /// <summary>
         /// Host entries here use Dvs.HostMember.ConfigSpecArray, while ConfigInfo reports hosts
         /// with Dvs.HostMemberArray; the two wrappers are distinct types.
         /// </summary>
         protected global::Vmomi.Dvs.HostMember.ConfigSpecArray mHost;
         protected string mDescription;
         [global::QuabeVia.FilteredAsAttribute("configVersion")]
         public string ConfigVersion {
            get { return this.mConfigVersion; }
            set { this.mConfigVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         [global::QuabeVia.OptionalAttribute()]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         /// <summary>
         /// Optional here, although the UplinkPortPolicy in ConfigInfo is required. Either field
         /// can hold the NameArrayUplinkPortPolicy subclass.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("uplinkPortPolicy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy UplinkPortPolicy {
            get { return this.mUplinkPortPolicy; }
            set { this.mUplinkPortPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("host")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.HostMember.ConfigSpecArray Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
      }
      /// <summary>
      /// Wraps a ConfigSpec and an optional ProductSpec, and both references start null. The
      /// ConfigSpec carries no Optional attribute, yet nothing here fills it in.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CreateSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.DistributedVirtualSwitch.CreateSpec NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.CreateSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.CreateSpec));
         }
         protected global::Vmomi.DistributedVirtualSwitch.ConfigSpec mConfigSpec;
         protected global::Vmomi.Dvs.ProductSpec mProductInfo;
         [global::QuabeVia.FilteredAsAttribute("configSpec")]
         public global::Vmomi.DistributedVirtualSwitch.ConfigSpec ConfigSpec {
            get { return this.mConfigSpec; }
            set { this.mConfigSpec = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("productInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.ProductSpec ProductInfo {
            get { return this.mProductInfo; }
            set { this.mProductInfo = value; }
         }
      }
      /// <summary>
      /// Declares no members of its own and serves as the base type for uplink policy records;
      /// NameArrayUplinkPortPolicy below derives from it. NewInstance here returns exactly this
      /// base type.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class UplinkPortPolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NameArrayUplinkPortPolicy : global::Vmomi.DistributedVirtualSwitch.UplinkPortPolicy {
         /// <summary>
         /// Hides both inherited NewInstance methods. Called on this type, it returns a
         /// NameArrayUplinkPortPolicy, which can then be stored in any UplinkPortPolicy field.
         /// </summary>
         public static new global::Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy NewInstance() {
            return (global::Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy));
         }
         /// <summary>
         /// Required StringArray of uplink port names. It has no initializer, so it stays null
         /// until assigned even though it is required.
         /// </summary>
         protected global::QuabeVia.StringArray mUplinkPortName;
         [global::QuabeVia.FilteredAsAttribute("uplinkPortName")]
         public global::QuabeVia.StringArray UplinkPortName {
            get { return this.mUplinkPortName; }
            set { this.mUplinkPortName = value; }
         }
      }
      /// <summary>
      /// Underlying values follow declaration order (upgrade = 0, proceedWithUpgrade = 1), so
      /// inserting or reordering members changes those numbers. ToString() returns the member name.
      /// </summary>
      public enum ProductSpecOperationType {
         upgrade,
         proceedWithUpgrade,
      }
      /// <summary>
      /// Member names keep their underscores, so ToString() on loadbalance_srcmac gives
      /// "loadbalance_srcmac". Values run from 0 to 4 in the order listed, with failover_explicit
      /// at 3.
      /// </summary>
      public enum NicTeamingPolicyMode {
         loadbalance_ip,
         loadbalance_srcmac,
         loadbalance_srcid,
         failover_explicit,
         loadbalance_loadbased,
      }
   }
   /// <summary>
   /// Typed ManagedObjectArray for switch handles, with the same constructors and casting members
   /// as the other managed-object arrays here.
   /// </summary>
   [System.Serializable]
   public class DistributedVirtualSwitchArray : global::QuabeVia.ManagedObjectArray {
      public DistributedVirtualSwitchArray() {
      }
      public DistributedVirtualSwitchArray(int capacity) : base(capacity) {
      }
      public DistributedVirtualSwitchArray(global::Vmomi.DistributedVirtualSwitch[] c) : base(c) {
      }
      /// <summary>
      /// Copies the ManagedObject collection with Enumerable.ToArray, which throws
      /// ArgumentNullException on null. Elements are type-checked only when read through the
      /// indexer below.
      /// </summary>
      public DistributedVirtualSwitchArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DistributedVirtualSwitchArray(global::Vmomi.DistributedVirtualSwitch[] rhs) {
         return new DistributedVirtualSwitchArray(rhs);
      }
      public new global::Vmomi.DistributedVirtualSwitch this[int index] {
         // Hides the base indexer and is read-only. A null element returns null, and any element
         // that is not a switch throws InvalidCastException.
         get { return (global::Vmomi.DistributedVirtualSwitch)GetElement(index); }
      }
      public void Append(global::Vmomi.DistributedVirtualSwitch item) {
         // The object cast sends the call to the base Append; Insert and Remove below rely on the
         // same cast to avoid calling themselves.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.DistributedVirtualSwitch val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.DistributedVirtualSwitch item) {
         Remove((object)item);
      }
   }
}
