// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Data object whose four members are its whole state; each property reads and writes its
   /// backing field directly, with no validation, copying or change tracking.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IpConfig : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance with a typed version: it asks DataObject.New for an instance of
      /// this exact type and casts the result, so the cast throws InvalidCastException if the
      /// factory returns any other type.
      /// </summary>
      public static new global::Vmomi.Host.IpConfig NewInstance() {
         return (global::Vmomi.Host.IpConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IpConfig));
      }
      /// <summary>
      /// Not nullable, so a fresh instance reports false until set; unlike the other three members
      /// it carries no Optional attribute.
      /// </summary>
      protected bool mDhcp;
      /// <summary>
      /// Stored as text with no format check; null on a fresh instance, and the same holds for
      /// SubnetMask.
      /// </summary>
      protected string mIpAddress;
      protected string mSubnetMask;
      /// <summary>
      /// The getter returns the stored reference itself, so changes made through the object
      /// returned by IpV6Config show up in this IpConfig.
      /// </summary>
      protected global::Vmomi.Host.IpConfig.IpV6AddressConfiguration mIpV6Config;
      [global::QuabeVia.FilteredAsAttribute("dhcp")]
      public bool Dhcp {
         get { return this.mDhcp; }
         set { this.mDhcp = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipAddress")]
      [global::QuabeVia.OptionalAttribute()]
      public string IpAddress {
         get { return this.mIpAddress; }
         set { this.mIpAddress = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("subnetMask")]
      [global::QuabeVia.OptionalAttribute()]
      public string SubnetMask {
         get { return this.mSubnetMask; }
         set { this.mSubnetMask = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipV6Config")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.IpConfig.IpV6AddressConfiguration IpV6Config {
         get { return this.mIpV6Config; }
         set { this.mIpV6Config = value; }
      }
      /// <summary>
      /// One IPv6 address entry: IpAddress and PrefixLength carry no Optional attribute, while
      /// Origin does.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IpV6Address : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.IpConfig.IpV6Address NewInstance() {
            return (global::Vmomi.Host.IpConfig.IpV6Address)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IpConfig.IpV6Address));
         }
         /// <summary>
         /// Starts as an empty string, unlike the outer optional strings, so a fresh instance does
         /// not return null here unless null is assigned.
         /// </summary>
         protected string mIpAddress = "";
         /// <summary>
         /// Defaults to 0 and accepts any int, negative values included; no range is enforced here.
         /// </summary>
         protected int mPrefixLength;
         /// <summary>
         /// Optional free text, null on a fresh instance.
         /// </summary>
         protected string mOrigin;
         [global::QuabeVia.FilteredAsAttribute("ipAddress")]
         public string IpAddress {
            get { return this.mIpAddress; }
            set { this.mIpAddress = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("prefixLength")]
         public int PrefixLength {
            get { return this.mPrefixLength; }
            set { this.mPrefixLength = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("origin")]
         [global::QuabeVia.OptionalAttribute()]
         public string Origin {
            get { return this.mOrigin; }
            set { this.mOrigin = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject: reads cast elements back to IpV6Address, and writes go
      /// through the base object overloads.
      /// </summary>
      [System.Serializable]
      public class IpV6AddressArray : global::QuabeVia.ArrayObject {
         public IpV6AddressArray() {
         }
         public IpV6AddressArray(int capacity) : base(capacity) {
         }
         public IpV6AddressArray(global::Vmomi.Host.IpConfig.IpV6Address[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain IpV6Address[] be assigned where an IpV6AddressArray is expected, by
         /// building a new wrapper through the array constructor.
         /// </summary>
         public static implicit operator IpV6AddressArray(global::Vmomi.Host.IpConfig.IpV6Address[] rhs) {
            return new IpV6AddressArray(rhs);
         }
         /// <summary>
         /// The new modifier hides the base indexer. The cast returns null for a null element and
         /// throws InvalidCastException for an element of another type.
         /// </summary>
         public new global::Vmomi.Host.IpConfig.IpV6Address this[int index] {
            get { return (global::Vmomi.Host.IpConfig.IpV6Address)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.IpConfig.IpV6Address item) {
            // The (object) cast is required: without it overload resolution picks this typed
            // Append again, and the call recurses until the stack overflows.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.IpConfig.IpV6Address val) {
            // Same cast as in Append, so the base Insert runs instead of this method calling
            // itself.
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.IpConfig.IpV6Address item) {
            // Same reason for the cast as in Append.
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IpV6AddressConfiguration : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.IpConfig.IpV6AddressConfiguration NewInstance() {
            return (global::Vmomi.Host.IpConfig.IpV6AddressConfiguration)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IpConfig.IpV6AddressConfiguration));
         }
         /// <summary>
         /// Null on a fresh instance; the getter hands back the stored array, not a copy.
         /// </summary>
         protected global::Vmomi.Host.IpConfig.IpV6AddressArray mIpV6Address;
         /// <summary>
         /// Nullable, so three states can be told apart: null when unset, otherwise an explicit
         /// true or false. DhcpV6Enabled works the same way.
         /// </summary>
         protected bool? mAutoConfigurationEnabled;
         protected bool? mDhcpV6Enabled;
         [global::QuabeVia.FilteredAsAttribute("ipV6Address")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.IpConfig.IpV6AddressArray IpV6Address {
            get { return this.mIpV6Address; }
            set { this.mIpV6Address = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("autoConfigurationEnabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? AutoConfigurationEnabled {
            get { return this.mAutoConfigurationEnabled; }
            set { this.mAutoConfigurationEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dhcpV6Enabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? DhcpV6Enabled {
            get { return this.mDhcpV6Enabled; }
            set { this.mDhcpV6Enabled = value; }
         }
      }
      /// <summary>
      /// Members take the values 0 to 3 in declaration order, so reordering them changes their
      /// numeric values.
      /// </summary>
      public enum IpV6AddressConfigType {
         dhcp,
         linklayer,
         manual,
         other,
      }
   }
}
