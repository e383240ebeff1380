// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   /// <summary>
   /// Holds one port's data as get/set properties over protected fields. Nothing here validates or
   /// links the values, so any combination can be assigned. The attributes give each property a
   /// lower-camel name string and mark which members are optional. Key, Config and DvsUuid are the
   /// only members here without OptionalAttribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DistributedVirtualPort : global::Vmomi.DynamicData {
      /// <summary>
      /// Declared with new, so it hides the base NewInstance and returns this class's type only
      /// when called through this class name. The object comes from DataObject.New for this exact
      /// type and is cast down. If that call returned any other type, the cast would throw
      /// InvalidCastException.
      /// </summary>
      public static new global::Vmomi.Dvs.DistributedVirtualPort NewInstance() {
         return (global::Vmomi.Dvs.DistributedVirtualPort)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPort));
      }
      /// <summary>
      /// Required string fields start as empty strings, so a fresh instance returns "" rather than
      /// null for Key and DvsUuid. The optional reference fields that follow start as null.
      /// </summary>
      protected string mKey = "";
      /// <summary>
      /// Config is required but has no initializer, so it is null until assigned.
      /// </summary>
      protected global::Vmomi.Dvs.DistributedVirtualPort.ConfigInfo mConfig;
      protected string mDvsUuid = "";
      protected string mPortgroupKey;
      protected global::Vmomi.HostSystem mProxyHost;
      protected global::Vmomi.Dvs.PortConnectee mConnectee;
      protected global::Vmomi.Dvs.DistributedVirtualPort.State mState_;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("config")]
      public global::Vmomi.Dvs.DistributedVirtualPort.ConfigInfo Config {
         get { return this.mConfig; }
         set { this.mConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dvsUuid")]
      public string DvsUuid {
         get { return this.mDvsUuid; }
         set { this.mDvsUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroupKey")]
      [global::QuabeVia.OptionalAttribute()]
      public string PortgroupKey {
         get { return this.mPortgroupKey; }
         set { this.mPortgroupKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("proxyHost")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystem ProxyHost {
         get { return this.mProxyHost; }
         set { this.mProxyHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("connectee")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Dvs.PortConnectee Connectee {
         get { return this.mConnectee; }
         set { this.mConnectee = value; }
      }
      /// <summary>
      /// The property and its field carry a trailing underscore because a member cannot share the
      /// name of the nested State class declared in this same class. The attribute still carries
      /// the plain name "state".
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("state")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Dvs.DistributedVirtualPort.State State_ {
         get { return this.mState_; }
         set { this.mState_ = value; }
      }
      /// <summary>
      /// Current configuration of a port as read back, as opposed to ConfigSpec below, which
      /// describes a change. Name, Setting and Description are optional and start null.
      /// ConfigVersion is required and starts as "".
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualPort.ConfigInfo NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPort.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPort.ConfigInfo));
         }
         protected string mName;
         protected global::Vmomi.Dvs.DistributedVirtualPort.Setting mSetting;
         protected string mDescription;
         protected string mConfigVersion = "";
         [global::QuabeVia.FilteredAsAttribute("name")]
         [global::QuabeVia.OptionalAttribute()]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("setting")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPort.Setting Setting {
            get { return this.mSetting; }
            set { this.mSetting = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         /// <summary>
         /// Required here, yet the same-named member of ConfigSpec is optional and starts as null.
         /// Copying a ConfigSpec's version into this object can therefore set it to null.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("configVersion")]
         public string ConfigVersion {
            get { return this.mConfigVersion; }
            set { this.mConfigVersion = value; }
         }
      }
      /// <summary>
      /// Describes one change to a port. The only required member is Operation, which starts as ""
      /// and is a free string that nothing here checks. Every other member is optional and null
      /// until set, so a spec carries only the fields a caller fills in.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec));
         }
         protected string mOperation = "";
         protected string mKey;
         protected string mName;
         protected global::Vmomi.Dvs.DistributedVirtualPort.Setting mSetting;
         protected string mDescription;
         protected string mConfigVersion;
         [global::QuabeVia.FilteredAsAttribute("operation")]
         public string Operation {
            get { return this.mOperation; }
            set { this.mOperation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("key")]
         [global::QuabeVia.OptionalAttribute()]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         [global::QuabeVia.OptionalAttribute()]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("setting")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPort.Setting Setting {
            get { return this.mSetting; }
            set { this.mSetting = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("configVersion")]
         [global::QuabeVia.OptionalAttribute()]
         public string ConfigVersion {
            get { return this.mConfigVersion; }
            set { this.mConfigVersion = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject for ConfigSpec elements. Storage, growth and bounds checks
      /// come from the base class; these members only add the element type.
      /// </summary>
      [System.Serializable]
      public class ConfigSpecArray : global::QuabeVia.ArrayObject {
         public ConfigSpecArray() {
         }
         /// <summary>
         /// The capacity is passed straight to the base constructor; no range check happens here.
         /// </summary>
         public ConfigSpecArray(int capacity) : base(capacity) {
         }
         public ConfigSpecArray(global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec[] c) : base(c) {
         }
         /// <summary>
         /// Lets a ConfigSpec[] be passed wherever a ConfigSpecArray is expected. Each conversion
         /// builds a new wrapper from the array.
         /// </summary>
         public static implicit operator ConfigSpecArray(global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec[] rhs) {
            return new ConfigSpecArray(rhs);
         }
         /// <summary>
         /// Get-only and declared new, so it hides the base indexer, and writes must go through
         /// Insert or the base type. Each read casts the stored object, which throws
         /// InvalidCastException if a non-ConfigSpec element was placed there through the untyped
         /// base members.
         /// </summary>
         public new global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec this[int index] {
            get { return (global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec item) {
            // The cast to object selects the base Append(object) overload. Without it, overload
            // resolution would pick this same method and recurse until the stack overflows. Insert
            // and Remove below rely on the same cast.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.DistributedVirtualPort.ConfigSpec item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Per-port policy settings. Each member is a policy object rather than a bare value, and all
      /// are optional and start null. Blocked here is a BoolPolicy, a different member from the
      /// plain bool Blocked in RuntimeInfo.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Setting : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualPort.Setting NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPort.Setting)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPort.Setting));
         }
         protected global::Vmomi.BoolPolicy mBlocked;
         /// <summary>
         /// Inbound and outbound shaping use the same type but live in two separate fields, so
         /// assigning one leaves the other unchanged.
         /// </summary>
         protected global::Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy mInShapingPolicy;
         protected global::Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy mOutShapingPolicy;
         protected global::Vmomi.StringPolicy mNetworkResourcePoolKey;
         [global::QuabeVia.FilteredAsAttribute("blocked")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy Blocked {
            get { return this.mBlocked; }
            set { this.mBlocked = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("inShapingPolicy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy InShapingPolicy {
            get { return this.mInShapingPolicy; }
            set { this.mInShapingPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("outShapingPolicy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy OutShapingPolicy {
            get { return this.mOutShapingPolicy; }
            set { this.mOutShapingPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("networkResourcePoolKey")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.StringPolicy NetworkResourcePoolKey {
            get { return this.mNetworkResourcePoolKey; }
            set { this.mNetworkResourcePoolKey = value; }
         }
      }
      /// <summary>
      /// Shaping parameters for one traffic direction. Unlike the other nested types, it derives
      /// from InheritablePolicy rather than DynamicData. All four members are optional policy
      /// wrappers that start null, and no relation between the average, peak and burst values is
      /// enforced here.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TrafficShapingPolicy : global::Vmomi.InheritablePolicy {
         public static new global::Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPort.TrafficShapingPolicy));
         }
         protected global::Vmomi.BoolPolicy mEnabled;
         protected global::Vmomi.LongPolicy mAverageBandwidth;
         protected global::Vmomi.LongPolicy mPeakBandwidth;
         protected global::Vmomi.LongPolicy mBurstSize;
         [global::QuabeVia.FilteredAsAttribute("enabled")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy Enabled {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("averageBandwidth")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.LongPolicy AverageBandwidth {
            get { return this.mAverageBandwidth; }
            set { this.mAverageBandwidth = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("peakBandwidth")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.LongPolicy PeakBandwidth {
            get { return this.mPeakBandwidth; }
            set { this.mPeakBandwidth = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("burstSize")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.LongPolicy BurstSize {
            get { return this.mBurstSize; }
            set { this.mBurstSize = value; }
         }
      }
      /// <summary>
      /// Pairs the port's runtime information with its statistics. Stats has no OptionalAttribute
      /// but also no initializer, so it is null on a fresh instance, just like the optional
      /// RuntimeInfo.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class State : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualPort.State NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPort.State)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPort.State));
         }
         protected global::Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo mRuntimeInfo;
         protected global::Vmomi.Dvs.PortStatistics mStats;
         [global::QuabeVia.FilteredAsAttribute("runtimeInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo RuntimeInfo {
            get { return this.mRuntimeInfo; }
            set { this.mRuntimeInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("stats")]
         public global::Vmomi.Dvs.PortStatistics Stats {
            get { return this.mStats; }
            set { this.mStats = value; }
         }
      }
      /// <summary>
      /// Live status of a port. LinkUp and Blocked are non-nullable bools that default to false, so
      /// an unset value reads the same as false. VmDirectPathGen2Active is a bool?, so null stays
      /// distinct from both true and false. The remaining members are optional references that
      /// start null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RuntimeInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo));
         }
         protected bool mLinkUp;
         protected bool mBlocked;
         protected global::Vmomi.NumericRangeArray mVlanIds;
         protected string mMacAddress;
         protected string mStatusDetail;
         protected bool? mVmDirectPathGen2Active;
         protected global::QuabeVia.StringArray mVmDirectPathGen2InactiveReasonNetwork_;
         protected global::QuabeVia.StringArray mVmDirectPathGen2InactiveReasonOther_;
         protected string mVmDirectPathGen2InactiveReasonExtended;
         [global::QuabeVia.FilteredAsAttribute("linkUp")]
         public bool LinkUp {
            get { return this.mLinkUp; }
            set { this.mLinkUp = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("blocked")]
         public bool Blocked {
            get { return this.mBlocked; }
            set { this.mBlocked = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vlanIds")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.NumericRangeArray VlanIds {
            get { return this.mVlanIds; }
            set { this.mVlanIds = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("macAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public string MacAddress {
            get { return this.mMacAddress; }
            set { this.mMacAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("statusDetail")]
         [global::QuabeVia.OptionalAttribute()]
         public string StatusDetail {
            get { return this.mStatusDetail; }
            set { this.mStatusDetail = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2Active")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? VmDirectPathGen2Active {
            get { return this.mVmDirectPathGen2Active; }
            set { this.mVmDirectPathGen2Active = value; }
         }
         /// <summary>
         /// The underscore suffix is needed because the nested enum of the same name below occupies
         /// the unsuffixed member name; the attribute still carries the plain name. The value is a
         /// StringArray rather than an array of that enum, so nothing in this class converts
         /// between the two.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2InactiveReasonNetwork")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray VmDirectPathGen2InactiveReasonNetwork_ {
            get { return this.mVmDirectPathGen2InactiveReasonNetwork_; }
            set { this.mVmDirectPathGen2InactiveReasonNetwork_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2InactiveReasonOther")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray VmDirectPathGen2InactiveReasonOther_ {
            get { return this.mVmDirectPathGen2InactiveReasonOther_; }
            set { this.mVmDirectPathGen2InactiveReasonOther_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2InactiveReasonExtended")]
         [global::QuabeVia.OptionalAttribute()]
         public string VmDirectPathGen2InactiveReasonExtended {
            get { return this.mVmDirectPathGen2InactiveReasonExtended; }
            set { this.mVmDirectPathGen2InactiveReasonExtended = value; }
         }
         /// <summary>
         /// Nothing in this file reads these enums, and the reason properties above hold strings
         /// instead. The members take the default values 0 to 3 in declaration order.
         /// </summary>
         public enum VmDirectPathGen2InactiveReasonNetwork {
            portNptIncompatibleDvs,
            portNptNoCompatibleNics,
            portNptNoVirtualFunctionsAvailable,
            portNptDisabledForPort,
         }
         /// <summary>
         /// Follows the same pattern as the network enum, with the values 0 and 1.
         /// </summary>
         public enum VmDirectPathGen2InactiveReasonOther {
            portNptIncompatibleHost,
            portNptIncompatibleConnectee,
         }
      }
   }
   /// <summary>
   /// Typed collection of ports built on ArrayObject. Unlike ConfigSpecArray, it is declared at
   /// namespace level beside DistributedVirtualPort rather than nested inside it. Its members
   /// mirror ConfigSpecArray: a get-only indexer that casts on every read, and Append, Insert and
   /// Remove that cast to object to reach the base overloads instead of calling themselves.
   /// </summary>
   [System.Serializable]
   public class DistributedVirtualPortArray : global::QuabeVia.ArrayObject {
      public DistributedVirtualPortArray() {
      }
      public DistributedVirtualPortArray(int capacity) : base(capacity) {
      }
      public DistributedVirtualPortArray(global::Vmomi.Dvs.DistributedVirtualPort[] c) : base(c) {
      }
      /// <summary>
      /// Wraps a DistributedVirtualPort[] in a new instance on every conversion, so converting the
      /// same array twice gives two distinct wrapper objects.
      /// </summary>
      public static implicit operator DistributedVirtualPortArray(global::Vmomi.Dvs.DistributedVirtualPort[] rhs) {
         return new DistributedVirtualPortArray(rhs);
      }
      public new global::Vmomi.Dvs.DistributedVirtualPort this[int index] {
         // The cast throws InvalidCastException if the base storage holds an element that is not a
         // DistributedVirtualPort.
         get { return (global::Vmomi.Dvs.DistributedVirtualPort)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.DistributedVirtualPort item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualPort val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.DistributedVirtualPort item) {
         Remove((object)item);
      }
   }
}
