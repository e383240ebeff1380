// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Carries a host's name settings as plain data: host and domain names, an address list, a DHCP
   /// flag and search domains.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DnsConfig : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.DnsConfig NewInstance() {
         return (global::Vmomi.Host.DnsConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DnsConfig));
      }
      /// <summary>
      /// The two names have no OptionalAttribute and start as empty strings, so a fresh instance
      /// reads an empty string for each rather than null.
      /// </summary>
      protected string mHostName = "";
      protected string mDomainName = "";
      /// <summary>
      /// The StringArray members are optional and null until set, which is distinct from an empty
      /// array. Dhcp is a plain bool that reads false until set.
      /// </summary>
      protected global::QuabeVia.StringArray mAddress;
      protected bool mDhcp;
      protected global::QuabeVia.StringArray mSearchDomain;
      [global::QuabeVia.FilteredAsAttribute("hostName")]
      public string HostName {
         get { return this.mHostName; }
         set { this.mHostName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("domainName")]
      public string DomainName {
         get { return this.mDomainName; }
         set { this.mDomainName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("address")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Address {
         get { return this.mAddress; }
         set { this.mAddress = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dhcp")]
      public bool Dhcp {
         get { return this.mDhcp; }
         set { this.mDhcp = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("searchDomain")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray SearchDomain {
         get { return this.mSearchDomain; }
         set { this.mSearchDomain = value; }
      }
   }
}
