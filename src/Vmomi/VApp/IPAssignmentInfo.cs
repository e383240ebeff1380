// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// IP assignment settings: the chosen allocation policy and protocol, plus the lists of
   /// supported schemes and protocols. Every member is optional and starts null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IPAssignmentInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.VApp.IPAssignmentInfo NewInstance() {
         return (global::Vmomi.VApp.IPAssignmentInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.IPAssignmentInfo));
      }
      protected string mIpAllocationPolicy_;
      protected string mIpProtocol;
      protected global::QuabeVia.StringArray mSupportedAllocationScheme;
      protected global::QuabeVia.StringArray mSupportedIpProtocol;
      /// <summary>
      /// The trailing underscore keeps the property name apart from the nested enum
      /// IpAllocationPolicy, because a C# class cannot declare a member and a nested type with the
      /// same name. The FilteredAs name remains "ipAllocationPolicy".
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("ipAllocationPolicy")]
      [global::QuabeVia.OptionalAttribute()]
      public string IpAllocationPolicy_ {
         get { return this.mIpAllocationPolicy_; }
         set { this.mIpAllocationPolicy_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipProtocol")]
      [global::QuabeVia.OptionalAttribute()]
      public string IpProtocol {
         get { return this.mIpProtocol; }
         set { this.mIpProtocol = value; }
      }
      /// <summary>
      /// The supported lists are StringArray values kept as given; nothing here checks that
      /// IpAllocationPolicy_ or IpProtocol appears in them.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("supportedAllocationScheme")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray SupportedAllocationScheme {
         get { return this.mSupportedAllocationScheme; }
         set { this.mSupportedAllocationScheme = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedIpProtocol")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray SupportedIpProtocol {
         get { return this.mSupportedIpProtocol; }
         set { this.mSupportedIpProtocol = value; }
      }
      /// <summary>
      /// The policy property is a string, so the setter does not check values against this enum.
      /// For example, IpAllocationPolicy.fixedPolicy.ToString() gives "fixedPolicy".
      /// </summary>
      public enum IpAllocationPolicy {
         dhcpPolicy,
         transientPolicy,
         fixedPolicy,
      }
   }
}
