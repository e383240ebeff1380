// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GlobalIPSettings : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.GlobalIPSettings NewInstance() {
         return (global::Vmomi.Vm.Customization.GlobalIPSettings)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.GlobalIPSettings));
      }
      protected global::QuabeVia.StringArray mDnsServerList;
      protected global::QuabeVia.StringArray mDnsSuffixList;
      [global::QuabeVia.FilteredAsAttribute("dnsServerList")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray DnsServerList {
         get { return this.mDnsServerList; }
         set { this.mDnsServerList = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dnsSuffixList")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray DnsSuffixList {
         get { return this.mDnsSuffixList; }
         set { this.mDnsSuffixList = value; }
      }
   }
}
