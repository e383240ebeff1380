// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Describes one physical NIC as a data object with nested parts: link speed and duplex, a spec,
   /// network hints, and CDP and LLDP details. Members without OptionalAttribute get "" or
   /// value-type defaults, while optional ones start null, so null on an optional member means it
   /// was never set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PhysicalNic : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory that hides DynamicData's NewInstance. It casts whatever DataObject.New
      /// builds for this type, so it throws InvalidCastException if that object is of another type.
      /// </summary>
      public static new global::Vmomi.Host.PhysicalNic NewInstance() {
         return (global::Vmomi.Host.PhysicalNic)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic));
      }
      /// <summary>
      /// Device, Pci and Mac are required and start "". Driver has no initializer, so it starts
      /// null, which matches the OptionalAttribute on its property.
      /// </summary>
      protected string mDevice = "";
      protected string mPci = "";
      protected string mDriver;
      /// <summary>
      /// LinkSpeed here and Spec.LinkSpeed are separate fields of the same type. Setting one never
      /// changes the other, and both start null.
      /// </summary>
      protected global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex mLinkSpeed;
      protected global::Vmomi.Host.PhysicalNic.LinkSpeedDuplexArray mValidLinkSpecification;
      /// <summary>
      /// Spec has no OptionalAttribute, yet the field has no initializer, so it starts null.
      /// Reading Spec.LinkSpeed on a fresh instance throws NullReferenceException unless Spec is
      /// set first.
      /// </summary>
      protected global::Vmomi.Host.PhysicalNic.Specification mSpec;
      protected bool mWakeOnLanSupported;
      protected string mMac = "";
      protected global::Vmomi.Host.FcoeConfig mFcoeConfiguration;
      /// <summary>
      /// Optional flags use bool? so they have three states: null (unset), true and false. For
      /// example, VmDirectPathGen2Supported == true is false both for null and for false, while
      /// .Value throws InvalidOperationException on null.
      /// </summary>
      protected bool? mVmDirectPathGen2Supported;
      protected bool? mResourcePoolSchedulerAllowed;
      /// <summary>
      /// The trailing underscore is needed because the nested enum already takes the name
      /// ResourcePoolSchedulerDisallowedReason in this class. C# forbids a property with the same
      /// name as a nested type. The FilteredAs string keeps the plain camel-case name.
      /// </summary>
      protected global::QuabeVia.StringArray mResourcePoolSchedulerDisallowedReason_;
      protected bool? mAutoNegotiateSupported;
      [global::QuabeVia.FilteredAsAttribute("device")]
      public string Device {
         get { return this.mDevice; }
         set { this.mDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pci")]
      public string Pci {
         get { return this.mPci; }
         set { this.mPci = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("driver")]
      [global::QuabeVia.OptionalAttribute()]
      public string Driver {
         get { return this.mDriver; }
         set { this.mDriver = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("linkSpeed")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex LinkSpeed {
         get { return this.mLinkSpeed; }
         set { this.mLinkSpeed = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("validLinkSpecification")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PhysicalNic.LinkSpeedDuplexArray ValidLinkSpecification {
         get { return this.mValidLinkSpecification; }
         set { this.mValidLinkSpecification = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.PhysicalNic.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("wakeOnLanSupported")]
      public bool WakeOnLanSupported {
         get { return this.mWakeOnLanSupported; }
         set { this.mWakeOnLanSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("mac")]
      public string Mac {
         get { return this.mMac; }
         set { this.mMac = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fcoeConfiguration")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.FcoeConfig FcoeConfiguration {
         get { return this.mFcoeConfiguration; }
         set { this.mFcoeConfiguration = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2Supported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? VmDirectPathGen2Supported {
         get { return this.mVmDirectPathGen2Supported; }
         set { this.mVmDirectPathGen2Supported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resourcePoolSchedulerAllowed")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ResourcePoolSchedulerAllowed {
         get { return this.mResourcePoolSchedulerAllowed; }
         set { this.mResourcePoolSchedulerAllowed = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resourcePoolSchedulerDisallowedReason")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray ResourcePoolSchedulerDisallowedReason_ {
         get { return this.mResourcePoolSchedulerDisallowedReason_; }
         set { this.mResourcePoolSchedulerDisallowedReason_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("autoNegotiateSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AutoNegotiateSupported {
         get { return this.mAutoNegotiateSupported; }
         set { this.mAutoNegotiateSupported = value; }
      }
      /// <summary>
      /// Members keep their lower-camel names and take the default values 0 and 1 in order.
      /// Enum.ToString returns the names exactly as written, so renaming or reordering them changes
      /// those strings and numbers.
      /// </summary>
      public enum ResourcePoolSchedulerDisallowedReason {
         userOptOut,
         hardwareUnsupported,
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PhysicalNic.Specification NewInstance() {
            return (global::Vmomi.Host.PhysicalNic.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.Specification));
         }
         protected global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex mLinkSpeed;
         [global::QuabeVia.FilteredAsAttribute("linkSpeed")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex LinkSpeed {
            get { return this.mLinkSpeed; }
            set { this.mLinkSpeed = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Config : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PhysicalNic.Config NewInstance() {
            return (global::Vmomi.Host.PhysicalNic.Config)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.Config));
         }
      }
      /// <summary>
      /// Typed list of Config objects over ArrayObject. Its constructors, implicit conversion from
      /// Config[] and object-cast helpers follow the same rules as the other array wrappers here.
      /// </summary>
      [System.Serializable]
      public class ConfigArray : global::QuabeVia.ArrayObject {
         public ConfigArray() {
         }
         public ConfigArray(int capacity) : base(capacity) {
         }
         public ConfigArray(global::Vmomi.Host.PhysicalNic.Config[] c) : base(c) {
         }
         public static implicit operator ConfigArray(global::Vmomi.Host.PhysicalNic.Config[] rhs) {
            return new ConfigArray(rhs);
         }
         public new global::Vmomi.Host.PhysicalNic.Config this[int index] {
            get { return (global::Vmomi.Host.PhysicalNic.Config)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PhysicalNic.Config item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PhysicalNic.Config val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PhysicalNic.Config item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LinkSpeedDuplex : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex NewInstance() {
            return (global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex));
         }
         protected int mSpeedMb;
         protected bool mDuplex;
         [global::QuabeVia.FilteredAsAttribute("speedMb")]
         public int SpeedMb {
            get { return this.mSpeedMb; }
            set { this.mSpeedMb = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("duplex")]
         public bool Duplex {
            get { return this.mDuplex; }
            set { this.mDuplex = value; }
         }
      }
      /// <summary>
      /// Typed list of LinkSpeedDuplex pairs. The implicit operator lets a LinkSpeedDuplex[] be
      /// assigned straight to ValidLinkSpecification by wrapping it through the array constructor.
      /// </summary>
      [System.Serializable]
      public class LinkSpeedDuplexArray : global::QuabeVia.ArrayObject {
         public LinkSpeedDuplexArray() {
         }
         public LinkSpeedDuplexArray(int capacity) : base(capacity) {
         }
         public LinkSpeedDuplexArray(global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex[] c) : base(c) {
         }
         public static implicit operator LinkSpeedDuplexArray(global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex[] rhs) {
            return new LinkSpeedDuplexArray(rhs);
         }
         public new global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex this[int index] {
            get { return (global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetworkHint : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PhysicalNic.NetworkHint NewInstance() {
            return (global::Vmomi.Host.PhysicalNic.NetworkHint)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.NetworkHint));
         }
         protected string mDevice = "";
         protected global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetworkArray mSubnet;
         protected global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetworkArray mNetwork;
         /// <summary>
         /// The property is named ConnectedSwitchPort but holds a CdpInfo. Its FilteredAs string
         /// follows the property name, not the type name.
         /// </summary>
         protected global::Vmomi.Host.PhysicalNic.CdpInfo mConnectedSwitchPort;
         protected global::Vmomi.Host.PhysicalNic.LldpInfo mLldpInfo;
         [global::QuabeVia.FilteredAsAttribute("device")]
         public string Device {
            get { return this.mDevice; }
            set { this.mDevice = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("subnet")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetworkArray Subnet {
            get { return this.mSubnet; }
            set { this.mSubnet = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("network")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetworkArray Network {
            get { return this.mNetwork; }
            set { this.mNetwork = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("connectedSwitchPort")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PhysicalNic.CdpInfo ConnectedSwitchPort {
            get { return this.mConnectedSwitchPort; }
            set { this.mConnectedSwitchPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("lldpInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PhysicalNic.LldpInfo LldpInfo {
            get { return this.mLldpInfo; }
            set { this.mLldpInfo = value; }
         }
         [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
         [System.Serializable]
         public class IpNetwork : global::Vmomi.DynamicData {
            public static new global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork NewInstance() {
               return (global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork));
            }
            protected int mVlanId;
            protected string mIpSubnet = "";
            [global::QuabeVia.FilteredAsAttribute("vlanId")]
            public int VlanId {
               get { return this.mVlanId; }
               set { this.mVlanId = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("ipSubnet")]
            public string IpSubnet {
               get { return this.mIpSubnet; }
               set { this.mIpSubnet = value; }
            }
         }
         [System.Serializable]
         public class IpNetworkArray : global::QuabeVia.ArrayObject {
            public IpNetworkArray() {
            }
            public IpNetworkArray(int capacity) : base(capacity) {
            }
            public IpNetworkArray(global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork[] c) : base(c) {
            }
            public static implicit operator IpNetworkArray(global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork[] rhs) {
               return new IpNetworkArray(rhs);
            }
            public new global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork this[int index] {
               get { return (global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork)GetElement(index); }
            }
            public void Append(global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork item) {
               Append((object)item);
            }
            public void Insert(int index, global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork val) {
               Insert(index, (object)val);
            }
            public void Remove(global::Vmomi.Host.PhysicalNic.NetworkHint.IpNetwork item) {
               Remove((object)item);
            }
         }
         [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
         [System.Serializable]
         public class NamedNetwork : global::Vmomi.DynamicData {
            public static new global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork NewInstance() {
               return (global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork));
            }
            protected string mNetwork = "";
            [global::QuabeVia.FilteredAsAttribute("network")]
            public string Network {
               get { return this.mNetwork; }
               set { this.mNetwork = value; }
            }
         }
         /// <summary>
         /// Typed list of NamedNetwork. Its indexer is read-only, so an element is replaced only
         /// through Remove and Insert.
         /// </summary>
         [System.Serializable]
         public class NamedNetworkArray : global::QuabeVia.ArrayObject {
            public NamedNetworkArray() {
            }
            public NamedNetworkArray(int capacity) : base(capacity) {
            }
            public NamedNetworkArray(global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork[] c) : base(c) {
            }
            public static implicit operator NamedNetworkArray(global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork[] rhs) {
               return new NamedNetworkArray(rhs);
            }
            public new global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork this[int index] {
               get { return (global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork)GetElement(index); }
            }
            public void Append(global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork item) {
               Append((object)item);
            }
            public void Insert(int index, global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork val) {
               Insert(index, (object)val);
            }
            public void Remove(global::Vmomi.Host.PhysicalNic.NetworkHint.NamedNetwork item) {
               Remove((object)item);
            }
         }
      }
      /// <summary>
      /// Typed list of NetworkHint objects, nested inside PhysicalNic. A NetworkHint[] converts to
      /// it implicitly.
      /// </summary>
      [System.Serializable]
      public class NetworkHintArray : global::QuabeVia.ArrayObject {
         public NetworkHintArray() {
         }
         public NetworkHintArray(int capacity) : base(capacity) {
         }
         public NetworkHintArray(global::Vmomi.Host.PhysicalNic.NetworkHint[] c) : base(c) {
         }
         public static implicit operator NetworkHintArray(global::Vmomi.Host.PhysicalNic.NetworkHint[] rhs) {
            return new NetworkHintArray(rhs);
         }
         public new global::Vmomi.Host.PhysicalNic.NetworkHint this[int index] {
            get { return (global::Vmomi.Host.PhysicalNic.NetworkHint)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PhysicalNic.NetworkHint item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PhysicalNic.NetworkHint val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PhysicalNic.NetworkHint item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CdpInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PhysicalNic.CdpInfo NewInstance() {
            return (global::Vmomi.Host.PhysicalNic.CdpInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.CdpInfo));
         }
         protected int? mCdpVersion;
         protected int? mTimeout;
         protected int? mTtl;
         protected int? mSamples;
         protected string mDevId;
         protected string mAddress;
         protected string mPortId;
         /// <summary>
         /// Holds a nested CdpDeviceCapability, whose own seven flags are non-nullable. Here the
         /// whole object is either present or null.
         /// </summary>
         protected global::Vmomi.Host.PhysicalNic.CdpDeviceCapability mDeviceCapability;
         protected string mSoftwareVersion;
         protected string mHardwarePlatform;
         /// <summary>
         /// IpPrefix and IpPrefixLen are stored separately and never checked against each other.
         /// Either can be set without the other.
         /// </summary>
         protected string mIpPrefix;
         protected int? mIpPrefixLen;
         protected int? mVlan;
         /// <summary>
         /// FullDuplex is bool? here, unlike the non-nullable Duplex on LinkSpeedDuplex, so null,
         /// true and false are all distinct.
         /// </summary>
         protected bool? mFullDuplex;
         protected int? mMtu;
         protected string mSystemName;
         protected string mSystemOID;
         protected string mMgmtAddr;
         protected string mLocation;
         [global::QuabeVia.FilteredAsAttribute("cdpVersion")]
         [global::QuabeVia.OptionalAttribute()]
         public int? CdpVersion {
            get { return this.mCdpVersion; }
            set { this.mCdpVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("timeout")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Timeout {
            get { return this.mTimeout; }
            set { this.mTimeout = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ttl")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Ttl {
            get { return this.mTtl; }
            set { this.mTtl = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("samples")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Samples {
            get { return this.mSamples; }
            set { this.mSamples = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("devId")]
         [global::QuabeVia.OptionalAttribute()]
         public string DevId {
            get { return this.mDevId; }
            set { this.mDevId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("address")]
         [global::QuabeVia.OptionalAttribute()]
         public string Address {
            get { return this.mAddress; }
            set { this.mAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portId")]
         [global::QuabeVia.OptionalAttribute()]
         public string PortId {
            get { return this.mPortId; }
            set { this.mPortId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("deviceCapability")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PhysicalNic.CdpDeviceCapability DeviceCapability {
            get { return this.mDeviceCapability; }
            set { this.mDeviceCapability = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("softwareVersion")]
         [global::QuabeVia.OptionalAttribute()]
         public string SoftwareVersion {
            get { return this.mSoftwareVersion; }
            set { this.mSoftwareVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hardwarePlatform")]
         [global::QuabeVia.OptionalAttribute()]
         public string HardwarePlatform {
            get { return this.mHardwarePlatform; }
            set { this.mHardwarePlatform = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipPrefix")]
         [global::QuabeVia.OptionalAttribute()]
         public string IpPrefix {
            get { return this.mIpPrefix; }
            set { this.mIpPrefix = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipPrefixLen")]
         [global::QuabeVia.OptionalAttribute()]
         public int? IpPrefixLen {
            get { return this.mIpPrefixLen; }
            set { this.mIpPrefixLen = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vlan")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Vlan {
            get { return this.mVlan; }
            set { this.mVlan = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fullDuplex")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? FullDuplex {
            get { return this.mFullDuplex; }
            set { this.mFullDuplex = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mtu")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Mtu {
            get { return this.mMtu; }
            set { this.mMtu = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("systemName")]
         [global::QuabeVia.OptionalAttribute()]
         public string SystemName {
            get { return this.mSystemName; }
            set { this.mSystemName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("systemOID")]
         [global::QuabeVia.OptionalAttribute()]
         public string SystemOID {
            get { return this.mSystemOID; }
            set { this.mSystemOID = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mgmtAddr")]
         [global::QuabeVia.OptionalAttribute()]
         public string MgmtAddr {
            get { return this.mMgmtAddr; }
            set { this.mMgmtAddr = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("location")]
         [global::QuabeVia.OptionalAttribute()]
         public string Location {
            get { return this.mLocation; }
            set { this.mLocation = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CdpDeviceCapability : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PhysicalNic.CdpDeviceCapability NewInstance() {
            return (global::Vmomi.Host.PhysicalNic.CdpDeviceCapability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.CdpDeviceCapability));
         }
         protected bool mRouter;
         protected bool mTransparentBridge;
         protected bool mSourceRouteBridge;
         protected bool mNetworkSwitch;
         protected bool mHost;
         protected bool mIgmpEnabled;
         protected bool mRepeater;
         [global::QuabeVia.FilteredAsAttribute("router")]
         public bool Router {
            get { return this.mRouter; }
            set { this.mRouter = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("transparentBridge")]
         public bool TransparentBridge {
            get { return this.mTransparentBridge; }
            set { this.mTransparentBridge = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sourceRouteBridge")]
         public bool SourceRouteBridge {
            get { return this.mSourceRouteBridge; }
            set { this.mSourceRouteBridge = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("networkSwitch")]
         public bool NetworkSwitch {
            get { return this.mNetworkSwitch; }
            set { this.mNetworkSwitch = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("host")]
         public bool Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("igmpEnabled")]
         public bool IgmpEnabled {
            get { return this.mIgmpEnabled; }
            set { this.mIgmpEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("repeater")]
         public bool Repeater {
            get { return this.mRepeater; }
            set { this.mRepeater = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LldpInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PhysicalNic.LldpInfo NewInstance() {
            return (global::Vmomi.Host.PhysicalNic.LldpInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PhysicalNic.LldpInfo));
         }
         protected string mChassisId = "";
         protected string mPortId = "";
         protected int mTimeToLive;
         protected global::Vmomi.KeyAnyValueArray mParameter;
         [global::QuabeVia.FilteredAsAttribute("chassisId")]
         public string ChassisId {
            get { return this.mChassisId; }
            set { this.mChassisId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portId")]
         public string PortId {
            get { return this.mPortId; }
            set { this.mPortId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("timeToLive")]
         public int TimeToLive {
            get { return this.mTimeToLive; }
            set { this.mTimeToLive = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("parameter")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyAnyValueArray Parameter {
            get { return this.mParameter; }
            set { this.mParameter = value; }
         }
      }
   }
   /// <summary>
   /// Sits directly in the namespace rather than inside PhysicalNic, unlike the other array types
   /// in this file, so it is named Vmomi.Host.PhysicalNicArray.
   /// </summary>
   [System.Serializable]
   public class PhysicalNicArray : global::QuabeVia.ArrayObject {
      public PhysicalNicArray() {
      }
      public PhysicalNicArray(int capacity) : base(capacity) {
      }
      public PhysicalNicArray(global::Vmomi.Host.PhysicalNic[] c) : base(c) {
      }
      public static implicit operator PhysicalNicArray(global::Vmomi.Host.PhysicalNic[] rhs) {
         return new PhysicalNicArray(rhs);
      }
      /// <summary>
      /// Read-only typed indexer over GetElement. A null slot returns null, and a non-PhysicalNic
      /// element throws InvalidCastException.
      /// </summary>
      public new global::Vmomi.Host.PhysicalNic this[int index] {
         get { return (global::Vmomi.Host.PhysicalNic)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.PhysicalNic item) {
         Append((object)item);
      }
      /// <summary>
      /// Passes index straight through to the base Insert. This wrapper does no bounds check, so
      /// out-of-range behavior is whatever the base gives.
      /// </summary>
      public void Insert(int index, global::Vmomi.Host.PhysicalNic val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.PhysicalNic item) {
         Remove((object)item);
      }
   }
}
