// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Adds iSCSI-specific state to HostBusAdapter. Every property is a plain get/set over a
   /// protected field, so derived classes can reach the fields directly and no setter validates
   /// values or keeps related members consistent.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InternetScsiHba : global::Vmomi.Host.HostBusAdapter {
      /// <summary>
      /// Hides the inherited NewInstance so the result is typed as InternetScsiHba. The cast throws
      /// InvalidCastException if DataObject.New yields another type.
      /// </summary>
      public static new global::Vmomi.Host.InternetScsiHba NewInstance() {
         return (global::Vmomi.Host.InternetScsiHba)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba));
      }
      /// <summary>
      /// A required flag is a plain bool and defaults to false, which cannot be told apart from an
      /// explicit false. Optional flags are bool?, where null marks absence.
      /// </summary>
      protected bool mIsSoftwareBased;
      protected bool? mCanBeDisabled;
      /// <summary>
      /// Held as the nullable enum itself rather than as a string, unlike the type fields in the
      /// nested classes. C# still lets a cast store an integer that matches no name.
      /// </summary>
      protected global::Vmomi.Host.InternetScsiHba.NetworkBindingSupportType? mNetworkBindingSupport;
      /// <summary>
      /// These six fields start null even though only the digest pair is marked Optional. A fresh
      /// instance therefore has no discovery, authentication or digest objects until they are
      /// assigned.
      /// </summary>
      protected global::Vmomi.Host.InternetScsiHba.DiscoveryCapabilities mDiscoveryCapabilities_;
      protected global::Vmomi.Host.InternetScsiHba.DiscoveryProperties mDiscoveryProperties_;
      protected global::Vmomi.Host.InternetScsiHba.AuthenticationCapabilities mAuthenticationCapabilities_;
      protected global::Vmomi.Host.InternetScsiHba.AuthenticationProperties mAuthenticationProperties_;
      protected global::Vmomi.Host.InternetScsiHba.DigestCapabilities mDigestCapabilities_;
      protected global::Vmomi.Host.InternetScsiHba.DigestProperties mDigestProperties_;
      /// <summary>
      /// IP capabilities and properties also start null, although neither property is marked
      /// Optional.
      /// </summary>
      protected global::Vmomi.Host.InternetScsiHba.IPCapabilities mIpCapabilities;
      protected global::Vmomi.Host.InternetScsiHba.IPProperties mIpProperties;
      /// <summary>
      /// SupportedAdvancedOptions holds option definitions, and AdvancedOptions holds ParamValue
      /// entries (the nested subtype declared below). Nothing here pairs an entry with its
      /// definition.
      /// </summary>
      protected global::Vmomi.Option.OptionDefArray mSupportedAdvancedOptions;
      protected global::Vmomi.Host.InternetScsiHba.ParamValueArray mAdvancedOptions;
      /// <summary>
      /// The required IScsiName starts as the empty string. The optional IScsiAlias starts null.
      /// </summary>
      protected string mIScsiName = "";
      protected string mIScsiAlias;
      /// <summary>
      /// The target lists start null, not as empty arrays, so a caller must check for null before
      /// indexing or appending.
      /// </summary>
      protected global::Vmomi.Host.InternetScsiHba.SendTargetArray mConfiguredSendTarget;
      protected global::Vmomi.Host.InternetScsiHba.StaticTargetArray mConfiguredStaticTarget;
      /// <summary>
      /// Both speeds are nullable ints. Null means the value is absent, which is distinct from 0.
      /// </summary>
      protected int? mCurrentSpeedMb;
      protected int? mMaxSpeedMb;
      /// <summary>
      /// Status is required and starts as the empty string. It is free text, so no value check
      /// happens here.
      /// </summary>
      protected string mStatus = "";
      /// <summary>
      /// Required and non-nullable, so a fresh instance reads false here until it is set.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("isSoftwareBased")]
      public bool IsSoftwareBased {
         get { return this.mIsSoftwareBased; }
         set { this.mIsSoftwareBased = value; }
      }
      /// <summary>
      /// Nullable: null, true and false are three distinct states, and the default is null.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("canBeDisabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? CanBeDisabled {
         get { return this.mCanBeDisabled; }
         set { this.mCanBeDisabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("networkBindingSupport")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.InternetScsiHba.NetworkBindingSupportType? NetworkBindingSupport {
         get { return this.mNetworkBindingSupport; }
         set { this.mNetworkBindingSupport = value; }
      }
      /// <summary>
      /// The trailing underscore keeps this property's name distinct from the nested class
      /// DiscoveryCapabilities. C# rejects a property and a nested type with the same name in one
      /// class, and the next five properties follow the same rule.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("discoveryCapabilities")]
      public global::Vmomi.Host.InternetScsiHba.DiscoveryCapabilities DiscoveryCapabilities_ {
         get { return this.mDiscoveryCapabilities_; }
         set { this.mDiscoveryCapabilities_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("discoveryProperties")]
      public global::Vmomi.Host.InternetScsiHba.DiscoveryProperties DiscoveryProperties_ {
         get { return this.mDiscoveryProperties_; }
         set { this.mDiscoveryProperties_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("authenticationCapabilities")]
      public global::Vmomi.Host.InternetScsiHba.AuthenticationCapabilities AuthenticationCapabilities_ {
         get { return this.mAuthenticationCapabilities_; }
         set { this.mAuthenticationCapabilities_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("authenticationProperties")]
      public global::Vmomi.Host.InternetScsiHba.AuthenticationProperties AuthenticationProperties_ {
         get { return this.mAuthenticationProperties_; }
         set { this.mAuthenticationProperties_ = value; }
      }
      /// <summary>
      /// Unlike the authentication pair above, the digest capability and property objects carry the
      /// Optional marker.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("digestCapabilities")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.InternetScsiHba.DigestCapabilities DigestCapabilities_ {
         get { return this.mDigestCapabilities_; }
         set { this.mDigestCapabilities_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("digestProperties")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.InternetScsiHba.DigestProperties DigestProperties_ {
         get { return this.mDigestProperties_; }
         set { this.mDigestProperties_ = value; }
      }
      /// <summary>
      /// No underscore is needed here, because IpCapabilities differs in case from the nested class
      /// IPCapabilities and C# names are case-sensitive.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("ipCapabilities")]
      public global::Vmomi.Host.InternetScsiHba.IPCapabilities IpCapabilities {
         get { return this.mIpCapabilities; }
         set { this.mIpCapabilities = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipProperties")]
      public global::Vmomi.Host.InternetScsiHba.IPProperties IpProperties {
         get { return this.mIpProperties; }
         set { this.mIpProperties = value; }
      }
      /// <summary>
      /// Optional, so null means no definitions were supplied, which is distinct from an empty
      /// OptionDefArray.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("supportedAdvancedOptions")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionDefArray SupportedAdvancedOptions {
         get { return this.mSupportedAdvancedOptions; }
         set { this.mSupportedAdvancedOptions = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("advancedOptions")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.InternetScsiHba.ParamValueArray AdvancedOptions {
         get { return this.mAdvancedOptions; }
         set { this.mAdvancedOptions = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("iScsiName")]
      public string IScsiName {
         get { return this.mIScsiName; }
         set { this.mIScsiName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("iScsiAlias")]
      [global::QuabeVia.OptionalAttribute()]
      public string IScsiAlias {
         get { return this.mIScsiAlias; }
         set { this.mIScsiAlias = value; }
      }
      /// <summary>
      /// SendTarget and StaticTarget entries each carry their own authentication, digest and
      /// advanced-option members, which are separate from the adapter-level members above.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("configuredSendTarget")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.InternetScsiHba.SendTargetArray ConfiguredSendTarget {
         get { return this.mConfiguredSendTarget; }
         set { this.mConfiguredSendTarget = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("configuredStaticTarget")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.InternetScsiHba.StaticTargetArray ConfiguredStaticTarget {
         get { return this.mConfiguredStaticTarget; }
         set { this.mConfiguredStaticTarget = value; }
      }
      /// <summary>
      /// Null here stands for an absent reading, whereas 0 is a stored value.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("currentSpeedMb")]
      [global::QuabeVia.OptionalAttribute()]
      public int? CurrentSpeedMb {
         get { return this.mCurrentSpeedMb; }
         set { this.mCurrentSpeedMb = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("maxSpeedMb")]
      [global::QuabeVia.OptionalAttribute()]
      public int? MaxSpeedMb {
         get { return this.mMaxSpeedMb; }
         set { this.mMaxSpeedMb = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("status")]
      public string Status {
         get { return this.mStatus; }
         set { this.mStatus = value; }
      }
      /// <summary>
      /// The members take the implicit values 0 to 3 in the order listed. AuthenticationProperties
      /// stores its type members as plain strings, so nothing in these classes maps those strings
      /// to these members.
      /// </summary>
      public enum ChapAuthenticationType {
         chapDiscouraged,
         chapPreferred,
         chapProhibited,
         chapRequired,
      }
      /// <summary>
      /// The members take the implicit values 0 to 3 in the order listed, so reordering them
      /// changes their integer values. DigestProperties keeps its digest types as strings, not as
      /// this enum.
      /// </summary>
      public enum DigestType {
         discouraged,
         preferred,
         prohibited,
         required,
      }
      /// <summary>
      /// optional is 0 and required is 1. Because the field that uses this enum is nullable, null
      /// and optional are different states.
      /// </summary>
      public enum NetworkBindingSupportType {
         optional,
         required,
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AuthenticationCapabilities : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.AuthenticationCapabilities NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.AuthenticationCapabilities)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.AuthenticationCapabilities));
         }
         protected bool mChapAuthSettable;
         protected bool? mMutualChapSettable;
         protected bool? mTargetChapSettable;
         protected bool? mTargetMutualChapSettable;
         [global::QuabeVia.FilteredAsAttribute("chapAuthSettable")]
         public bool ChapAuthSettable {
            get { return this.mChapAuthSettable; }
            set { this.mChapAuthSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mutualChapSettable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? MutualChapSettable {
            get { return this.mMutualChapSettable; }
            set { this.mMutualChapSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("targetChapSettable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? TargetChapSettable {
            get { return this.mTargetChapSettable; }
            set { this.mTargetChapSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("targetMutualChapSettable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? TargetMutualChapSettable {
            get { return this.mTargetMutualChapSettable; }
            set { this.mTargetMutualChapSettable = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AuthenticationProperties : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.AuthenticationProperties NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.AuthenticationProperties)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.AuthenticationProperties));
         }
         protected bool mChapAuthEnabled;
         protected string mChapName;
         protected string mChapSecret;
         /// <summary>
         /// Both authentication types are plain strings, not the ChapAuthenticationType enum, so
         /// any text is accepted by these setters.
         /// </summary>
         protected string mChapAuthenticationType;
         protected bool? mChapInherited;
         protected string mMutualChapName;
         protected string mMutualChapSecret;
         protected string mMutualChapAuthenticationType;
         /// <summary>
         /// Nullable, so null, true and false are three distinct states for each inherited flag.
         /// </summary>
         protected bool? mMutualChapInherited;
         [global::QuabeVia.FilteredAsAttribute("chapAuthEnabled")]
         public bool ChapAuthEnabled {
            get { return this.mChapAuthEnabled; }
            set { this.mChapAuthEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("chapName")]
         [global::QuabeVia.OptionalAttribute()]
         public string ChapName {
            get { return this.mChapName; }
            set { this.mChapName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("chapSecret")]
         [global::QuabeVia.OptionalAttribute()]
         public string ChapSecret {
            get { return this.mChapSecret; }
            set { this.mChapSecret = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("chapAuthenticationType")]
         [global::QuabeVia.OptionalAttribute()]
         public string ChapAuthenticationType {
            get { return this.mChapAuthenticationType; }
            set { this.mChapAuthenticationType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("chapInherited")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? ChapInherited {
            get { return this.mChapInherited; }
            set { this.mChapInherited = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mutualChapName")]
         [global::QuabeVia.OptionalAttribute()]
         public string MutualChapName {
            get { return this.mMutualChapName; }
            set { this.mMutualChapName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mutualChapSecret")]
         [global::QuabeVia.OptionalAttribute()]
         public string MutualChapSecret {
            get { return this.mMutualChapSecret; }
            set { this.mMutualChapSecret = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mutualChapAuthenticationType")]
         [global::QuabeVia.OptionalAttribute()]
         public string MutualChapAuthenticationType {
            get { return this.mMutualChapAuthenticationType; }
            set { this.mMutualChapAuthenticationType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mutualChapInherited")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? MutualChapInherited {
            get { return this.mMutualChapInherited; }
            set { this.mMutualChapInherited = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject for AuthenticationProperties. The typed members cast to
      /// object to reach the base's untyped overloads instead of recursing.
      /// </summary>
      [System.Serializable]
      public class AuthenticationPropertiesArray : global::QuabeVia.ArrayObject {
         public AuthenticationPropertiesArray() {
         }
         public AuthenticationPropertiesArray(int capacity) : base(capacity) {
         }
         public AuthenticationPropertiesArray(global::Vmomi.Host.InternetScsiHba.AuthenticationProperties[] c) : base(c) {
         }
         public static implicit operator AuthenticationPropertiesArray(global::Vmomi.Host.InternetScsiHba.AuthenticationProperties[] rhs) {
            return new AuthenticationPropertiesArray(rhs);
         }
         /// <summary>
         /// Casts the result of GetElement, so an element of another type throws
         /// InvalidCastException here.
         /// </summary>
         public new global::Vmomi.Host.InternetScsiHba.AuthenticationProperties this[int index] {
            get { return (global::Vmomi.Host.InternetScsiHba.AuthenticationProperties)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.InternetScsiHba.AuthenticationProperties item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.InternetScsiHba.AuthenticationProperties val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.InternetScsiHba.AuthenticationProperties item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Both flags are optional bool?, so null means absent, which is distinct from false.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DigestCapabilities : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.DigestCapabilities NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.DigestCapabilities)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.DigestCapabilities));
         }
         protected bool? mHeaderDigestSettable;
         protected bool? mDataDigestSettable;
         [global::QuabeVia.FilteredAsAttribute("headerDigestSettable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? HeaderDigestSettable {
            get { return this.mHeaderDigestSettable; }
            set { this.mHeaderDigestSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dataDigestSettable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? DataDigestSettable {
            get { return this.mDataDigestSettable; }
            set { this.mDataDigestSettable = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DigestProperties : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.DigestProperties NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.DigestProperties)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.DigestProperties));
         }
         protected string mHeaderDigestType;
         protected bool? mHeaderDigestInherited;
         protected string mDataDigestType;
         protected bool? mDataDigestInherited;
         [global::QuabeVia.FilteredAsAttribute("headerDigestType")]
         [global::QuabeVia.OptionalAttribute()]
         public string HeaderDigestType {
            get { return this.mHeaderDigestType; }
            set { this.mHeaderDigestType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("headerDigestInherited")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? HeaderDigestInherited {
            get { return this.mHeaderDigestInherited; }
            set { this.mHeaderDigestInherited = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dataDigestType")]
         [global::QuabeVia.OptionalAttribute()]
         public string DataDigestType {
            get { return this.mDataDigestType; }
            set { this.mDataDigestType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dataDigestInherited")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? DataDigestInherited {
            get { return this.mDataDigestInherited; }
            set { this.mDataDigestInherited = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DiscoveryCapabilities : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.DiscoveryCapabilities NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.DiscoveryCapabilities)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.DiscoveryCapabilities));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DiscoveryProperties : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.DiscoveryProperties NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.DiscoveryProperties)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.DiscoveryProperties));
         }
         protected bool mISnsDiscoveryEnabled;
         protected bool mSlpDiscoveryEnabled;
         protected bool mStaticTargetDiscoveryEnabled;
         protected bool mSendTargetsDiscoveryEnabled;
         [global::QuabeVia.FilteredAsAttribute("iSnsDiscoveryEnabled")]
         public bool ISnsDiscoveryEnabled {
            get { return this.mISnsDiscoveryEnabled; }
            set { this.mISnsDiscoveryEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("slpDiscoveryEnabled")]
         public bool SlpDiscoveryEnabled {
            get { return this.mSlpDiscoveryEnabled; }
            set { this.mSlpDiscoveryEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("staticTargetDiscoveryEnabled")]
         public bool StaticTargetDiscoveryEnabled {
            get { return this.mStaticTargetDiscoveryEnabled; }
            set { this.mStaticTargetDiscoveryEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sendTargetsDiscoveryEnabled")]
         public bool SendTargetsDiscoveryEnabled {
            get { return this.mSendTargetsDiscoveryEnabled; }
            set { this.mSendTargetsDiscoveryEnabled = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IPCapabilities : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.IPCapabilities NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.IPCapabilities)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.IPCapabilities));
         }
         protected bool mAlternateDnsServerAddressSettable;
         protected bool mAddressSettable;
         protected bool mDefaultGatewaySettable;
         protected bool mSubnetMaskSettable;
         protected bool? mArpRedirectSettable;
         protected bool? mHostNameAsTargetAddress;
         protected bool? mIpv6Supported;
         protected bool? mMtuSettable;
         protected bool? mNameAliasSettable;
         /// <summary>
         /// Required like AlternateDnsServerAddressSettable, although it is declared apart from the
         /// other required flags.
         /// </summary>
         protected bool mPrimaryDnsServerAddressSettable;
         [global::QuabeVia.FilteredAsAttribute("alternateDnsServerAddressSettable")]
         public bool AlternateDnsServerAddressSettable {
            get { return this.mAlternateDnsServerAddressSettable; }
            set { this.mAlternateDnsServerAddressSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("addressSettable")]
         public bool AddressSettable {
            get { return this.mAddressSettable; }
            set { this.mAddressSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultGatewaySettable")]
         public bool DefaultGatewaySettable {
            get { return this.mDefaultGatewaySettable; }
            set { this.mDefaultGatewaySettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("subnetMaskSettable")]
         public bool SubnetMaskSettable {
            get { return this.mSubnetMaskSettable; }
            set { this.mSubnetMaskSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("arpRedirectSettable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? ArpRedirectSettable {
            get { return this.mArpRedirectSettable; }
            set { this.mArpRedirectSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hostNameAsTargetAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? HostNameAsTargetAddress {
            get { return this.mHostNameAsTargetAddress; }
            set { this.mHostNameAsTargetAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipv6Supported")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Ipv6Supported {
            get { return this.mIpv6Supported; }
            set { this.mIpv6Supported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mtuSettable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? MtuSettable {
            get { return this.mMtuSettable; }
            set { this.mMtuSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("nameAliasSettable")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? NameAliasSettable {
            get { return this.mNameAliasSettable; }
            set { this.mNameAliasSettable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("primaryDnsServerAddressSettable")]
         public bool PrimaryDnsServerAddressSettable {
            get { return this.mPrimaryDnsServerAddressSettable; }
            set { this.mPrimaryDnsServerAddressSettable = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IPProperties : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.IPProperties NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.IPProperties)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.IPProperties));
         }
         protected string mMac;
         protected string mAddress;
         protected bool mDhcpConfigurationEnabled;
         protected string mSubnetMask;
         protected string mDefaultGateway;
         protected string mPrimaryDnsServerAddress;
         protected string mAlternateDnsServerAddress;
         /// <summary>
         /// The IPv6 address, subnet mask and gateway are separate strings. Nothing here keeps them
         /// consistent with each other or with the IPv4 members.
         /// </summary>
         protected string mIpv6Address;
         protected string mIpv6SubnetMask;
         protected string mIpv6DefaultGateway;
         protected bool? mArpRedirectEnabled;
         /// <summary>
         /// Mtu is a nullable int and JumboFramesEnabled is a separate flag. No setter keeps the
         /// two in step or checks Mtu's range, so 0 and negative values are stored as given.
         /// </summary>
         protected int? mMtu;
         protected bool? mJumboFramesEnabled;
         [global::QuabeVia.FilteredAsAttribute("mac")]
         [global::QuabeVia.OptionalAttribute()]
         public string Mac {
            get { return this.mMac; }
            set { this.mMac = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("address")]
         [global::QuabeVia.OptionalAttribute()]
         public string Address {
            get { return this.mAddress; }
            set { this.mAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dhcpConfigurationEnabled")]
         public bool DhcpConfigurationEnabled {
            get { return this.mDhcpConfigurationEnabled; }
            set { this.mDhcpConfigurationEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("subnetMask")]
         [global::QuabeVia.OptionalAttribute()]
         public string SubnetMask {
            get { return this.mSubnetMask; }
            set { this.mSubnetMask = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultGateway")]
         [global::QuabeVia.OptionalAttribute()]
         public string DefaultGateway {
            get { return this.mDefaultGateway; }
            set { this.mDefaultGateway = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("primaryDnsServerAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public string PrimaryDnsServerAddress {
            get { return this.mPrimaryDnsServerAddress; }
            set { this.mPrimaryDnsServerAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("alternateDnsServerAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public string AlternateDnsServerAddress {
            get { return this.mAlternateDnsServerAddress; }
            set { this.mAlternateDnsServerAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipv6Address")]
         [global::QuabeVia.OptionalAttribute()]
         public string Ipv6Address {
            get { return this.mIpv6Address; }
            set { this.mIpv6Address = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipv6SubnetMask")]
         [global::QuabeVia.OptionalAttribute()]
         public string Ipv6SubnetMask {
            get { return this.mIpv6SubnetMask; }
            set { this.mIpv6SubnetMask = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipv6DefaultGateway")]
         [global::QuabeVia.OptionalAttribute()]
         public string Ipv6DefaultGateway {
            get { return this.mIpv6DefaultGateway; }
            set { this.mIpv6DefaultGateway = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("arpRedirectEnabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? ArpRedirectEnabled {
            get { return this.mArpRedirectEnabled; }
            set { this.mArpRedirectEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mtu")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Mtu {
            get { return this.mMtu; }
            set { this.mMtu = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("jumboFramesEnabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? JumboFramesEnabled {
            get { return this.mJumboFramesEnabled; }
            set { this.mJumboFramesEnabled = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ParamValue : global::Vmomi.Option.OptionValue {
         public static new global::Vmomi.Host.InternetScsiHba.ParamValue NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.ParamValue)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.ParamValue));
         }
         protected bool? mIsInherited;
         [global::QuabeVia.FilteredAsAttribute("isInherited")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? IsInherited {
            get { return this.mIsInherited; }
            set { this.mIsInherited = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject for ParamValue elements. The typed Append, Insert and
      /// Remove cast to object to reach the base's untyped overloads.
      /// </summary>
      [System.Serializable]
      public class ParamValueArray : global::QuabeVia.ArrayObject {
         public ParamValueArray() {
         }
         public ParamValueArray(int capacity) : base(capacity) {
         }
         public ParamValueArray(global::Vmomi.Host.InternetScsiHba.ParamValue[] c) : base(c) {
         }
         public static implicit operator ParamValueArray(global::Vmomi.Host.InternetScsiHba.ParamValue[] rhs) {
            return new ParamValueArray(rhs);
         }
         /// <summary>
         /// The getter casts GetElement's result to ParamValue, so an element stored as a plain
         /// OptionValue through the untyped members throws InvalidCastException.
         /// </summary>
         public new global::Vmomi.Host.InternetScsiHba.ParamValue this[int index] {
            get { return (global::Vmomi.Host.InternetScsiHba.ParamValue)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.InternetScsiHba.ParamValue item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.InternetScsiHba.ParamValue val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.InternetScsiHba.ParamValue item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SendTarget : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.SendTarget NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.SendTarget)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.SendTarget));
         }
         protected string mAddress = "";
         protected int? mPort;
         protected global::Vmomi.Host.InternetScsiHba.AuthenticationProperties mAuthenticationProperties;
         protected global::Vmomi.Host.InternetScsiHba.DigestProperties mDigestProperties;
         protected global::Vmomi.Option.OptionDefArray mSupportedAdvancedOptions;
         protected global::Vmomi.Host.InternetScsiHba.ParamValueArray mAdvancedOptions;
         /// <summary>
         /// Parent is an optional string. Nothing here resolves it to another object.
         /// </summary>
         protected string mParent;
         [global::QuabeVia.FilteredAsAttribute("address")]
         public string Address {
            get { return this.mAddress; }
            set { this.mAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("port")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Port {
            get { return this.mPort; }
            set { this.mPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("authenticationProperties")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.InternetScsiHba.AuthenticationProperties AuthenticationProperties {
            get { return this.mAuthenticationProperties; }
            set { this.mAuthenticationProperties = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("digestProperties")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.InternetScsiHba.DigestProperties DigestProperties {
            get { return this.mDigestProperties; }
            set { this.mDigestProperties = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("supportedAdvancedOptions")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Option.OptionDefArray SupportedAdvancedOptions {
            get { return this.mSupportedAdvancedOptions; }
            set { this.mSupportedAdvancedOptions = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("advancedOptions")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.InternetScsiHba.ParamValueArray AdvancedOptions {
            get { return this.mAdvancedOptions; }
            set { this.mAdvancedOptions = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("parent")]
         [global::QuabeVia.OptionalAttribute()]
         public string Parent {
            get { return this.mParent; }
            set { this.mParent = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject for SendTarget elements, used by ConfiguredSendTarget and
      /// TargetSet.SendTargets.
      /// </summary>
      [System.Serializable]
      public class SendTargetArray : global::QuabeVia.ArrayObject {
         public SendTargetArray() {
         }
         public SendTargetArray(int capacity) : base(capacity) {
         }
         public SendTargetArray(global::Vmomi.Host.InternetScsiHba.SendTarget[] c) : base(c) {
         }
         /// <summary>
         /// Converts a SendTarget[] implicitly by wrapping it with the array constructor; a null
         /// array is passed to the base unchanged.
         /// </summary>
         public static implicit operator SendTargetArray(global::Vmomi.Host.InternetScsiHba.SendTarget[] rhs) {
            return new SendTargetArray(rhs);
         }
         public new global::Vmomi.Host.InternetScsiHba.SendTarget this[int index] {
            get { return (global::Vmomi.Host.InternetScsiHba.SendTarget)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.InternetScsiHba.SendTarget item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.InternetScsiHba.SendTarget val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.InternetScsiHba.SendTarget item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class StaticTarget : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.StaticTarget NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.StaticTarget)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.StaticTarget));
         }
         protected string mAddress = "";
         protected int? mPort;
         protected string mIScsiName = "";
         protected global::Vmomi.Host.InternetScsiHba.AuthenticationProperties mAuthenticationProperties;
         protected global::Vmomi.Host.InternetScsiHba.DigestProperties mDigestProperties;
         protected global::Vmomi.Option.OptionDefArray mSupportedAdvancedOptions;
         protected global::Vmomi.Host.InternetScsiHba.ParamValueArray mAdvancedOptions;
         protected string mParent;
         [global::QuabeVia.FilteredAsAttribute("address")]
         public string Address {
            get { return this.mAddress; }
            set { this.mAddress = value; }
         }
         /// <summary>
         /// Optional port, where null means absent rather than 0. No range check is applied, so any
         /// int, including negatives, is stored.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("port")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Port {
            get { return this.mPort; }
            set { this.mPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("iScsiName")]
         public string IScsiName {
            get { return this.mIScsiName; }
            set { this.mIScsiName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("authenticationProperties")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.InternetScsiHba.AuthenticationProperties AuthenticationProperties {
            get { return this.mAuthenticationProperties; }
            set { this.mAuthenticationProperties = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("digestProperties")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.InternetScsiHba.DigestProperties DigestProperties {
            get { return this.mDigestProperties; }
            set { this.mDigestProperties = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("supportedAdvancedOptions")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Option.OptionDefArray SupportedAdvancedOptions {
            get { return this.mSupportedAdvancedOptions; }
            set { this.mSupportedAdvancedOptions = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("advancedOptions")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.InternetScsiHba.ParamValueArray AdvancedOptions {
            get { return this.mAdvancedOptions; }
            set { this.mAdvancedOptions = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("parent")]
         [global::QuabeVia.OptionalAttribute()]
         public string Parent {
            get { return this.mParent; }
            set { this.mParent = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject for StaticTarget elements, used by ConfiguredStaticTarget
      /// and TargetSet.StaticTargets.
      /// </summary>
      [System.Serializable]
      public class StaticTargetArray : global::QuabeVia.ArrayObject {
         public StaticTargetArray() {
         }
         public StaticTargetArray(int capacity) : base(capacity) {
         }
         public StaticTargetArray(global::Vmomi.Host.InternetScsiHba.StaticTarget[] c) : base(c) {
         }
         public static implicit operator StaticTargetArray(global::Vmomi.Host.InternetScsiHba.StaticTarget[] rhs) {
            return new StaticTargetArray(rhs);
         }
         /// <summary>
         /// Casts the result of GetElement to StaticTarget, so an element of another type throws
         /// InvalidCastException.
         /// </summary>
         public new global::Vmomi.Host.InternetScsiHba.StaticTarget this[int index] {
            get { return (global::Vmomi.Host.InternetScsiHba.StaticTarget)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.InternetScsiHba.StaticTarget item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.InternetScsiHba.StaticTarget val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.InternetScsiHba.StaticTarget item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TargetSet : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.InternetScsiHba.TargetSet NewInstance() {
            return (global::Vmomi.Host.InternetScsiHba.TargetSet)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiHba.TargetSet));
         }
         protected global::Vmomi.Host.InternetScsiHba.StaticTargetArray mStaticTargets;
         protected global::Vmomi.Host.InternetScsiHba.SendTargetArray mSendTargets;
         [global::QuabeVia.FilteredAsAttribute("staticTargets")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.InternetScsiHba.StaticTargetArray StaticTargets {
            get { return this.mStaticTargets; }
            set { this.mStaticTargets = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sendTargets")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.InternetScsiHba.SendTargetArray SendTargets {
            get { return this.mSendTargets; }
            set { this.mSendTargets = value; }
         }
      }
   }
}
