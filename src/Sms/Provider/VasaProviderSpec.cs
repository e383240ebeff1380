// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms.Provider {
   /// <summary>
   /// A data object that describes a provider to register: URL, user name, password and an optional
   /// certificate. Instances are made through NewInstance, which goes through DataObject.New.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class VasaProviderSpec : global::Sms.Provider.ProviderSpec {
      public static new global::Sms.Provider.VasaProviderSpec NewInstance() {
         return (global::Sms.Provider.VasaProviderSpec)global::QuabeVia.DataObject.New(typeof(global::Sms.Provider.VasaProviderSpec));
      }
      /// <summary>
      /// The three required strings start empty instead of null.
      /// </summary>
      protected string mUrl = "";
      protected string mUsername = "";
      protected string mPassword = "";
      /// <summary>
      /// The certificate alone has no default, so it stays null unless it is set.
      /// </summary>
      protected string mCertificate;
      /// <summary>
      /// FilteredAs gives each property a name in lower camel case.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("url")]
      public string Url {
         get { return this.mUrl; }
         set { this.mUrl = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("username")]
      public string Username {
         get { return this.mUsername; }
         set { this.mUsername = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("password")]
      public string Password {
         get { return this.mPassword; }
         set { this.mPassword = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("certificate")]
      [global::QuabeVia.OptionalAttribute()]
      public string Certificate {
         get { return this.mCertificate; }
         set { this.mCertificate = value; }
      }
   }
}
