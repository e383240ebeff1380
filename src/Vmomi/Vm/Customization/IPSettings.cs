// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   /// <summary>
   /// IP configuration reached from AdapterMapping.Adapter. Ip is the one member without the
   /// Optional attribute. DNS servers and gateways are StringArray lists, while the WINS servers
   /// and subnet mask are single strings. Every field starts null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IPSettings : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.IPSettings NewInstance() {
         return (global::Vmomi.Vm.Customization.IPSettings)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.IPSettings));
      }
      /// <summary>
      /// A list, so several DNS servers can be given in order; null when none is supplied.
      /// </summary>
      protected global::QuabeVia.StringArray mDnsServerList;
      /// <summary>
      /// Also a list rather than a single string, unlike SubnetMask.
      /// </summary>
      protected global::QuabeVia.StringArray mGateway;
      protected global::Vmomi.Vm.Customization.IpGenerator mIp;
      /// <summary>
      /// Primary and secondary WINS are two separate strings rather than one list, and either may
      /// be left null.
      /// </summary>
      protected string mPrimaryWINS;
      protected string mSecondaryWINS;
      protected string mSubnetMask;
      [global::QuabeVia.FilteredAsAttribute("dnsServerList")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray DnsServerList {
         get { return this.mDnsServerList; }
         set { this.mDnsServerList = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("gateway")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Gateway {
         get { return this.mGateway; }
         set { this.mGateway = value; }
      }
      /// <summary>
      /// No Optional attribute, unlike every other member here. The field still starts null until a
      /// caller sets it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("ip")]
      public global::Vmomi.Vm.Customization.IpGenerator Ip {
         get { return this.mIp; }
         set { this.mIp = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("primaryWINS")]
      [global::QuabeVia.OptionalAttribute()]
      public string PrimaryWINS {
         get { return this.mPrimaryWINS; }
         set { this.mPrimaryWINS = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("secondaryWINS")]
      [global::QuabeVia.OptionalAttribute()]
      public string SecondaryWINS {
         get { return this.mSecondaryWINS; }
         set { this.mSecondaryWINS = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("subnetMask")]
      [global::QuabeVia.OptionalAttribute()]
      public string SubnetMask {
         get { return this.mSubnetMask; }
         set { this.mSubnetMask = value; }
      }
   }
}
