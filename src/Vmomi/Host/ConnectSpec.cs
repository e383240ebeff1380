// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Connection request data with nine pass-through properties. Force is the only one without
   /// OptionalAttribute and the only plain value type, so it always holds a value, false until set,
   /// while every other member reads null until assigned.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConnectSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base's static NewInstance and casts the result of DataObject.New for this type,
      /// so callers get a typed ConnectSpec.
      /// </summary>
      public static new global::Vmomi.Host.ConnectSpec NewInstance() {
         return (global::Vmomi.Host.ConnectSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConnectSpec));
      }
      /// <summary>
      /// Plain bool, not bool?, so an unset Force cannot be told apart from an explicit false.
      /// </summary>
      protected bool mForce;
      protected string mHostName;
      protected string mPassword;
      /// <summary>
      /// Nullable so that "no port given" (null) stays distinct from a port of 0.
      /// </summary>
      protected int? mPort;
      protected string mSslThumbprint;
      protected string mUserName;
      protected string mVimAccountName;
      protected string mVimAccountPassword;
      /// <summary>
      /// Holds a reference to a Folder object rather than a name or path string, unlike the other
      /// fields here.
      /// </summary>
      protected global::Vmomi.Folder mVmFolder;
      [global::QuabeVia.FilteredAsAttribute("force")]
      public bool Force {
         get { return this.mForce; }
         set { this.mForce = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hostName")]
      [global::QuabeVia.OptionalAttribute()]
      public string HostName {
         get { return this.mHostName; }
         set { this.mHostName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("password")]
      [global::QuabeVia.OptionalAttribute()]
      public string Password {
         get { return this.mPassword; }
         set { this.mPassword = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("port")]
      [global::QuabeVia.OptionalAttribute()]
      public int? Port {
         get { return this.mPort; }
         set { this.mPort = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("sslThumbprint")]
      [global::QuabeVia.OptionalAttribute()]
      public string SslThumbprint {
         get { return this.mSslThumbprint; }
         set { this.mSslThumbprint = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userName")]
      [global::QuabeVia.OptionalAttribute()]
      public string UserName {
         get { return this.mUserName; }
         set { this.mUserName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vimAccountName")]
      [global::QuabeVia.OptionalAttribute()]
      public string VimAccountName {
         get { return this.mVimAccountName; }
         set { this.mVimAccountName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vimAccountPassword")]
      [global::QuabeVia.OptionalAttribute()]
      public string VimAccountPassword {
         get { return this.mVimAccountPassword; }
         set { this.mVimAccountPassword = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmFolder")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Folder VmFolder {
         get { return this.mVmFolder; }
         set { this.mVmFolder = value; }
      }
   }
}
