// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   /// <summary>
   /// The class derives from DistributedVirtualSwitch and declares no methods of its own.
   /// Everything it adds is nested data types. These extend the base switch's ConfigInfo,
   /// ConfigSpec and FeatureCapability, and add Vspan, Pvlan, Ipfix, VLAN and per-port policy
   /// shapes that those config types and policies refer to.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EvtetoDistributedVirtualSwitch : global::Vmomi.DistributedVirtualSwitch {
      /// <summary>
      /// The constructor is protected internal. Outside this assembly, only derived types can
      /// construct this proxy.
      /// </summary>
      protected internal EvtetoDistributedVirtualSwitch() {
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DistributedVirtualSwitch.ConfigInfo {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo));
         }
         /// <summary>
         /// Both arrays are Optional, so a ConfigInfo may carry null for either. Code iterating
         /// them must check for null before reading a count or index.
         /// </summary>
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSessionArray mVspanSession;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntryArray mPvlanConfig;
         /// <summary>
         /// MaxMtu is a plain int with no Optional mark, so it reads 0 on a fresh instance. The
         /// ConfigSpec subclass below declares no MaxMtu.
         /// </summary>
         protected int mMaxMtu;
         /// <summary>
         /// IpfixConfig and SwitchIpAddress appear in both ConfigInfo and ConfigSpec with the same
         /// types, so a value read from one can be assigned to the other. IpfixConfig is a
         /// reference type, so that assignment shares one object between the two. An edit through
         /// either one is then visible in both.
         /// </summary>
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig mIpfixConfig;
         /// <summary>
         /// SwitchIpAddress is kept as a plain string. Nothing in this class parses or checks its
         /// format.
         /// </summary>
         protected string mSwitchIpAddress;
         [global::QuabeVia.FilteredAsAttribute("vspanSession")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSessionArray VspanSession {
            get { return this.mVspanSession; }
            set { this.mVspanSession = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("pvlanConfig")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntryArray PvlanConfig {
            get { return this.mPvlanConfig; }
            set { this.mPvlanConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("maxMtu")]
         public int MaxMtu {
            get { return this.mMaxMtu; }
            set { this.mMaxMtu = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipfixConfig")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig IpfixConfig {
            get { return this.mIpfixConfig; }
            set { this.mIpfixConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("switchIpAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public string SwitchIpAddress {
            get { return this.mSwitchIpAddress; }
            set { this.mSwitchIpAddress = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSpec : global::Vmomi.DistributedVirtualSwitch.ConfigSpec {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec));
         }
         /// <summary>
         /// Each element of these arrays pairs one entry with its own Operation. A single spec can
         /// therefore carry several changes of different kinds for Pvlan and for Vspan side by
         /// side.
         /// </summary>
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpecArray mPvlanConfigSpec;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpecArray mVspanConfigSpec;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig mIpfixConfig;
         protected string mSwitchIpAddress;
         [global::QuabeVia.FilteredAsAttribute("pvlanConfigSpec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpecArray PvlanConfigSpec {
            get { return this.mPvlanConfigSpec; }
            set { this.mPvlanConfigSpec = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vspanConfigSpec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpecArray VspanConfigSpec {
            get { return this.mVspanConfigSpec; }
            set { this.mVspanConfigSpec = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipfixConfig")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig IpfixConfig {
            get { return this.mIpfixConfig; }
            set { this.mIpfixConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("switchIpAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public string SwitchIpAddress {
            get { return this.mSwitchIpAddress; }
            set { this.mSwitchIpAddress = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FeatureCapability : global::Vmomi.DistributedVirtualSwitch.FeatureCapability {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FeatureCapability));
         }
         protected bool? mVspanSupported;
         protected bool? mLldpSupported;
         protected bool? mIpfixSupported;
         [global::QuabeVia.FilteredAsAttribute("vspanSupported")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? VspanSupported {
            get { return this.mVspanSupported; }
            set { this.mVspanSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("lldpSupported")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? LldpSupported {
            get { return this.mLldpSupported; }
            set { this.mLldpSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipfixSupported")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? IpfixSupported {
            get { return this.mIpfixSupported; }
            set { this.mIpfixSupported = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PvlanConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec));
         }
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry mPvlanEntry;
         /// <summary>
         /// mOperation starts as an empty string rather than null, so Operation never reads null on
         /// a fresh object. The setter still accepts null, and nothing here restricts which strings
         /// it holds.
         /// </summary>
         protected string mOperation = "";
         [global::QuabeVia.FilteredAsAttribute("pvlanEntry")]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry PvlanEntry {
            get { return this.mPvlanEntry; }
            set { this.mPvlanEntry = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("operation")]
         public string Operation {
            get { return this.mOperation; }
            set { this.mOperation = value; }
         }
      }
      /// <summary>
      /// The implicit conversion lets a PvlanConfigSpec[] be assigned straight to
      /// ConfigSpec.PvlanConfigSpec. For example, spec.PvlanConfigSpec = new[] { change } infers
      /// PvlanConfigSpec[] and converts it through the constructor taking an array.
      /// </summary>
      [System.Serializable]
      public class PvlanConfigSpecArray : global::QuabeVia.ArrayObject {
         public PvlanConfigSpecArray() {
         }
         public PvlanConfigSpecArray(int capacity) : base(capacity) {
         }
         public PvlanConfigSpecArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec[] c) : base(c) {
         }
         public static implicit operator PvlanConfigSpecArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec[] rhs) {
            return new PvlanConfigSpecArray(rhs);
         }
         /// <summary>
         /// The getter casts whatever GetElement returns. An element that was stored through the
         /// base untyped Append makes this cast throw if it is not a PvlanConfigSpec.
         /// </summary>
         public new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec this[int index] {
            get { return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PvlanMapEntry : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry));
         }
         protected int mPrimaryVlanId;
         protected int mSecondaryVlanId;
         /// <summary>
         /// mPvlanType starts as an empty string. It is a string, not the PvlanPortType enum, so
         /// nothing ties its value to that enum at compile time.
         /// </summary>
         protected string mPvlanType = "";
         [global::QuabeVia.FilteredAsAttribute("primaryVlanId")]
         public int PrimaryVlanId {
            get { return this.mPrimaryVlanId; }
            set { this.mPrimaryVlanId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("secondaryVlanId")]
         public int SecondaryVlanId {
            get { return this.mSecondaryVlanId; }
            set { this.mSecondaryVlanId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("pvlanType")]
         public string PvlanType {
            get { return this.mPvlanType; }
            set { this.mPvlanType = value; }
         }
      }
      /// <summary>
      /// PvlanMapEntryArray is the type of ConfigInfo.PvlanConfig. Its implicit conversion accepts
      /// PvlanMapEntry[], so info.PvlanConfig = new[] { entry } compiles.
      /// </summary>
      [System.Serializable]
      public class PvlanMapEntryArray : global::QuabeVia.ArrayObject {
         public PvlanMapEntryArray() {
         }
         public PvlanMapEntryArray(int capacity) : base(capacity) {
         }
         public PvlanMapEntryArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry[] c) : base(c) {
         }
         public static implicit operator PvlanMapEntryArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry[] rhs) {
            return new PvlanMapEntryArray(rhs);
         }
         public new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry this[int index] {
            get { return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry)GetElement(index); }
         }
         /// <summary>
         /// The (object) cast binds to the inherited untyped Append. A call with the typed argument
         /// would resolve to this same method and recurse without end.
         /// </summary>
         public void Append(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// The members take the values 0, 1 and 2 in declaration order, so inserting a member in the
      /// middle renumbers the ones after it. Enum.ToString gives the lower-case names exactly as
      /// written, for example isolated. This file does not convert between this enum and
      /// PvlanMapEntry.PvlanType.
      /// </summary>
      public enum PvlanPortType {
         promiscuous,
         isolated,
         community,
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VspanConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec));
         }
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession mVspanSession;
         protected string mOperation = "";
         [global::QuabeVia.FilteredAsAttribute("vspanSession")]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession VspanSession {
            get { return this.mVspanSession; }
            set { this.mVspanSession = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("operation")]
         public string Operation {
            get { return this.mOperation; }
            set { this.mOperation = value; }
         }
      }
      /// <summary>
      /// VspanConfigSpecArray is the type of ConfigSpec.VspanConfigSpec. Like the other typed
      /// arrays, it converts implicitly from VspanConfigSpec[].
      /// </summary>
      [System.Serializable]
      public class VspanConfigSpecArray : global::QuabeVia.ArrayObject {
         public VspanConfigSpecArray() {
         }
         public VspanConfigSpecArray(int capacity) : base(capacity) {
         }
         public VspanConfigSpecArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec[] c) : base(c) {
         }
         public static implicit operator VspanConfigSpecArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec[] rhs) {
            return new VspanConfigSpecArray(rhs);
         }
         public new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec this[int index] {
            get { return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanConfigSpec item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VspanSession : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession));
         }
         protected string mKey;
         protected string mName;
         protected string mDescription;
         protected bool mEnabled;
         /// <summary>
         /// Transmitted sources, received sources and the destination are three separate VspanPorts
         /// objects, and each may be null. Nothing here stops one port key from appearing in more
         /// than one of them.
         /// </summary>
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts mSourcePortTransmitted;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts mSourcePortReceived;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts mDestinationPort;
         /// <summary>
         /// EncapsulationVlanId and MirroredPacketLength are int?. Null and 0 are therefore
         /// distinct: null means no value was given, while 0 is a given value. Use HasValue before
         /// reading Value, which throws InvalidOperationException on null.
         /// </summary>
         protected int? mEncapsulationVlanId;
         protected bool mStripOriginalVlan;
         protected int? mMirroredPacketLength;
         protected bool mNormalTrafficAllowed;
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
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("enabled")]
         public bool Enabled {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sourcePortTransmitted")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts SourcePortTransmitted {
            get { return this.mSourcePortTransmitted; }
            set { this.mSourcePortTransmitted = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sourcePortReceived")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts SourcePortReceived {
            get { return this.mSourcePortReceived; }
            set { this.mSourcePortReceived = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("destinationPort")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts DestinationPort {
            get { return this.mDestinationPort; }
            set { this.mDestinationPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("encapsulationVlanId")]
         [global::QuabeVia.OptionalAttribute()]
         public int? EncapsulationVlanId {
            get { return this.mEncapsulationVlanId; }
            set { this.mEncapsulationVlanId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("stripOriginalVlan")]
         public bool StripOriginalVlan {
            get { return this.mStripOriginalVlan; }
            set { this.mStripOriginalVlan = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mirroredPacketLength")]
         [global::QuabeVia.OptionalAttribute()]
         public int? MirroredPacketLength {
            get { return this.mMirroredPacketLength; }
            set { this.mMirroredPacketLength = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("normalTrafficAllowed")]
         public bool NormalTrafficAllowed {
            get { return this.mNormalTrafficAllowed; }
            set { this.mNormalTrafficAllowed = value; }
         }
      }
      /// <summary>
      /// VspanSessionArray is the type of ConfigInfo.VspanSession. The element type matches
      /// VspanConfigSpec.VspanSession, so sessions read here can be rewrapped one by one into
      /// VspanConfigSpec records.
      /// </summary>
      [System.Serializable]
      public class VspanSessionArray : global::QuabeVia.ArrayObject {
         public VspanSessionArray() {
         }
         public VspanSessionArray(int capacity) : base(capacity) {
         }
         public VspanSessionArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession[] c) : base(c) {
         }
         public static implicit operator VspanSessionArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession[] rhs) {
            return new VspanSessionArray(rhs);
         }
         public new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession this[int index] {
            get { return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession)GetElement(index); }
         }
         public void Append(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VspanPorts : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanPorts));
         }
         protected global::QuabeVia.StringArray mPortKey;
         protected global::QuabeVia.StringArray mUplinkPortName;
         [global::QuabeVia.FilteredAsAttribute("portKey")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray PortKey {
            get { return this.mPortKey; }
            set { this.mPortKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uplinkPortName")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray UplinkPortName {
            get { return this.mUplinkPortName; }
            set { this.mUplinkPortName = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VlanSpec : global::Vmomi.InheritablePolicy {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VlanIdSpec : global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec));
         }
         protected int mVlanId;
         [global::QuabeVia.FilteredAsAttribute("vlanId")]
         public int VlanId {
            get { return this.mVlanId; }
            set { this.mVlanId = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PvlanSpec : global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec));
         }
         protected int mPvlanId;
         [global::QuabeVia.FilteredAsAttribute("pvlanId")]
         public int PvlanId {
            get { return this.mPvlanId; }
            set { this.mPvlanId = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TrunkVlanSpec : global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec));
         }
         protected global::Vmomi.NumericRangeArray mVlanId;
         [global::QuabeVia.FilteredAsAttribute("vlanId")]
         public global::Vmomi.NumericRangeArray VlanId {
            get { return this.mVlanId; }
            set { this.mVlanId = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EvtetoPortConfigPolicy : global::Vmomi.Dvs.DistributedVirtualPort.Setting {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy));
         }
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec mVlan;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy mSecurityPolicy;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy mUplinkTeamingPolicy;
         protected global::Vmomi.BoolPolicy mIpfixEnabled;
         [global::QuabeVia.FilteredAsAttribute("vlan")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec Vlan {
            get { return this.mVlan; }
            set { this.mVlan = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("securityPolicy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy SecurityPolicy {
            get { return this.mSecurityPolicy; }
            set { this.mSecurityPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uplinkTeamingPolicy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy UplinkTeamingPolicy {
            get { return this.mUplinkTeamingPolicy; }
            set { this.mUplinkTeamingPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipfixEnabled")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy IpfixEnabled {
            get { return this.mIpfixEnabled; }
            set { this.mIpfixEnabled = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SecurityPolicy : global::Vmomi.InheritablePolicy {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy));
         }
         protected global::Vmomi.BoolPolicy mAllowPromiscuous;
         protected global::Vmomi.BoolPolicy mMacChanges;
         protected global::Vmomi.BoolPolicy mForgedTransmits;
         [global::QuabeVia.FilteredAsAttribute("allowPromiscuous")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy AllowPromiscuous {
            get { return this.mAllowPromiscuous; }
            set { this.mAllowPromiscuous = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("macChanges")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy MacChanges {
            get { return this.mMacChanges; }
            set { this.mMacChanges = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("forgedTransmits")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy ForgedTransmits {
            get { return this.mForgedTransmits; }
            set { this.mForgedTransmits = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class UplinkPortTeamingPolicy : global::Vmomi.InheritablePolicy {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy));
         }
         protected global::Vmomi.StringPolicy mPolicy;
         protected global::Vmomi.BoolPolicy mNotifySwitches;
         protected global::Vmomi.BoolPolicy mRollingOrder;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria mFailureCriteria;
         protected global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy mUplinkPortOrder;
         [global::QuabeVia.FilteredAsAttribute("policy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.StringPolicy Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("notifySwitches")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy NotifySwitches {
            get { return this.mNotifySwitches; }
            set { this.mNotifySwitches = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("rollingOrder")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy RollingOrder {
            get { return this.mRollingOrder; }
            set { this.mRollingOrder = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("failureCriteria")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria FailureCriteria {
            get { return this.mFailureCriteria; }
            set { this.mFailureCriteria = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uplinkPortOrder")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy UplinkPortOrder {
            get { return this.mUplinkPortOrder; }
            set { this.mUplinkPortOrder = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FailureCriteria : global::Vmomi.InheritablePolicy {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.FailureCriteria));
         }
         protected global::Vmomi.BoolPolicy mCheckBeacon;
         [global::QuabeVia.FilteredAsAttribute("checkBeacon")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.BoolPolicy CheckBeacon {
            get { return this.mCheckBeacon; }
            set { this.mCheckBeacon = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class UplinkPortOrderPolicy : global::Vmomi.InheritablePolicy {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy));
         }
         protected global::QuabeVia.StringArray mActiveUplinkPort;
         protected global::QuabeVia.StringArray mStandbyUplinkPort;
         [global::QuabeVia.FilteredAsAttribute("activeUplinkPort")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray ActiveUplinkPort {
            get { return this.mActiveUplinkPort; }
            set { this.mActiveUplinkPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("standbyUplinkPort")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray StandbyUplinkPort {
            get { return this.mStandbyUplinkPort; }
            set { this.mStandbyUplinkPort = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EvteToPortgroupPolicy : global::Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy));
         }
         protected bool mVlanOverrideAllowed;
         protected bool mUplinkTeamingOverrideAllowed;
         protected bool mSecurityPolicyOverrideAllowed;
         protected bool? mIpfixOverrideAllowed;
         [global::QuabeVia.FilteredAsAttribute("vlanOverrideAllowed")]
         public bool VlanOverrideAllowed {
            get { return this.mVlanOverrideAllowed; }
            set { this.mVlanOverrideAllowed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uplinkTeamingOverrideAllowed")]
         public bool UplinkTeamingOverrideAllowed {
            get { return this.mUplinkTeamingOverrideAllowed; }
            set { this.mUplinkTeamingOverrideAllowed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("securityPolicyOverrideAllowed")]
         public bool SecurityPolicyOverrideAllowed {
            get { return this.mSecurityPolicyOverrideAllowed; }
            set { this.mSecurityPolicyOverrideAllowed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipfixOverrideAllowed")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? IpfixOverrideAllowed {
            get { return this.mIpfixOverrideAllowed; }
            set { this.mIpfixOverrideAllowed = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IpfixConfig : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig NewInstance() {
            return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig));
         }
         protected string mCollectorIpAddress;
         protected int? mCollectorPort;
         protected int mActiveFlowTimeout;
         protected int mIdleFlowTimeout;
         protected int? mSamplingRate;
         protected bool mInternalFlowsOnly;
         [global::QuabeVia.FilteredAsAttribute("collectorIpAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public string CollectorIpAddress {
            get { return this.mCollectorIpAddress; }
            set { this.mCollectorIpAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("collectorPort")]
         [global::QuabeVia.OptionalAttribute()]
         public int? CollectorPort {
            get { return this.mCollectorPort; }
            set { this.mCollectorPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("activeFlowTimeout")]
         public int ActiveFlowTimeout {
            get { return this.mActiveFlowTimeout; }
            set { this.mActiveFlowTimeout = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("idleFlowTimeout")]
         public int IdleFlowTimeout {
            get { return this.mIdleFlowTimeout; }
            set { this.mIdleFlowTimeout = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("samplingRate")]
         [global::QuabeVia.OptionalAttribute()]
         public int? SamplingRate {
            get { return this.mSamplingRate; }
            set { this.mSamplingRate = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("internalFlowsOnly")]
         public bool InternalFlowsOnly {
            get { return this.mInternalFlowsOnly; }
            set { this.mInternalFlowsOnly = value; }
         }
      }
   }
   /// <summary>
   /// EvtetoDistributedVirtualSwitchArray is a ManagedObjectArray of these switch proxies. It has
   /// the same constructors, implicit conversion and typed accessors as the manager array in this
   /// namespace.
   /// </summary>
   [System.Serializable]
   public class EvtetoDistributedVirtualSwitchArray : global::QuabeVia.ManagedObjectArray {
      public EvtetoDistributedVirtualSwitchArray() {
      }
      public EvtetoDistributedVirtualSwitchArray(int capacity) : base(capacity) {
      }
      public EvtetoDistributedVirtualSwitchArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies c and throws ArgumentNullException if c is null. Its elements
      /// are only ManagedObject, so a stored element of another kind makes the indexer's cast throw
      /// InvalidCastException when it is read.
      /// </summary>
      public EvtetoDistributedVirtualSwitchArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator EvtetoDistributedVirtualSwitchArray(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch[] rhs) {
         return new EvtetoDistributedVirtualSwitchArray(rhs);
      }
      public new global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch this[int index] {
         get { return (global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch)GetElement(index); }
      }
      /// <summary>
      /// Casting to object makes the call reach the inherited Append. Without the cast, it would
      /// resolve back to this overload and recurse until the stack overflows.
      /// </summary>
      public void Append(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.EvtetoDistributedVirtualSwitch item) {
         Remove((object)item);
      }
   }
}
