// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// A flat set of capability flags plus one optional count, stored as plain fields with no logic
   /// between them.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetCapabilities : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance and casts the DataObject.New result, so the caller receives a
      /// NetCapabilities.
      /// </summary>
      public static new global::Vmomi.Host.NetCapabilities NewInstance() {
         return (global::Vmomi.Host.NetCapabilities)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetCapabilities));
      }
      /// <summary>
      /// The eight bool members are required and non-nullable. A new instance reports every
      /// capability as false until each one is set, and "false" and "never set" look the same.
      /// </summary>
      protected bool mCanSetPhysicalNicLinkSpeed;
      protected bool mSupportsVlan;
      protected bool mUsesServiceConsoleNic;
      protected bool mSupportsNetworkHints;
      /// <summary>
      /// The only nullable member, matching its OptionalAttribute. Null means no value was
      /// supplied, which stays distinct from an explicit 0; reading .Value while it is null throws
      /// InvalidOperationException.
      /// </summary>
      protected int? mMaxPortGroupsPerVswitch;
      protected bool mVswitchConfigSupported;
      protected bool mDnsConfigSupported;
      protected bool mDhcpOnVnicSupported;
      protected bool mIpV6Supported;
      [global::QuabeVia.FilteredAsAttribute("canSetPhysicalNicLinkSpeed")]
      public bool CanSetPhysicalNicLinkSpeed {
         get { return this.mCanSetPhysicalNicLinkSpeed; }
         set { this.mCanSetPhysicalNicLinkSpeed = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportsVlan")]
      public bool SupportsVlan {
         get { return this.mSupportsVlan; }
         set { this.mSupportsVlan = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("usesServiceConsoleNic")]
      public bool UsesServiceConsoleNic {
         get { return this.mUsesServiceConsoleNic; }
         set { this.mUsesServiceConsoleNic = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportsNetworkHints")]
      public bool SupportsNetworkHints {
         get { return this.mSupportsNetworkHints; }
         set { this.mSupportsNetworkHints = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("maxPortGroupsPerVswitch")]
      [global::QuabeVia.OptionalAttribute()]
      public int? MaxPortGroupsPerVswitch {
         get { return this.mMaxPortGroupsPerVswitch; }
         set { this.mMaxPortGroupsPerVswitch = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vswitchConfigSupported")]
      public bool VswitchConfigSupported {
         get { return this.mVswitchConfigSupported; }
         set { this.mVswitchConfigSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dnsConfigSupported")]
      public bool DnsConfigSupported {
         get { return this.mDnsConfigSupported; }
         set { this.mDnsConfigSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dhcpOnVnicSupported")]
      public bool DhcpOnVnicSupported {
         get { return this.mDhcpOnVnicSupported; }
         set { this.mDhcpOnVnicSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipV6Supported")]
      public bool IpV6Supported {
         get { return this.mIpV6Supported; }
         set { this.mIpV6Supported = value; }
      }
   }
}
