// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Holds four optional strings, all null on a fresh instance and returned exactly as stored,
   /// with no format check on the address values.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IpmiInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory; the cast throws InvalidCastException if DataObject.New yields another type.
      /// </summary>
      public static new global::Vmomi.Host.IpmiInfo NewInstance() {
         return (global::Vmomi.Host.IpmiInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IpmiInfo));
      }
      protected string mBmcIpAddress;
      protected string mBmcMacAddress;
      protected string mLogin;
      /// <summary>
      /// Kept as a plain string field and returned unchanged by the getter; nothing in this class
      /// transforms or clears it.
      /// </summary>
      protected string mPassword;
      [global::QuabeVia.FilteredAsAttribute("bmcIpAddress")]
      [global::QuabeVia.OptionalAttribute()]
      public string BmcIpAddress {
         get { return this.mBmcIpAddress; }
         set { this.mBmcIpAddress = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bmcMacAddress")]
      [global::QuabeVia.OptionalAttribute()]
      public string BmcMacAddress {
         get { return this.mBmcMacAddress; }
         set { this.mBmcMacAddress = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("login")]
      [global::QuabeVia.OptionalAttribute()]
      public string Login {
         get { return this.mLogin; }
         set { this.mLogin = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("password")]
      [global::QuabeVia.OptionalAttribute()]
      public string Password {
         get { return this.mPassword; }
         set { this.mPassword = value; }
      }
   }
}
