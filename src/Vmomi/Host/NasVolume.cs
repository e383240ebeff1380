// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Adds two required strings, keyed "remoteHost" and "remotePath", to FileSystemVolume; the
   /// nested Specification is a separate data object that repeats them and adds more members.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NasVolume : global::Vmomi.Host.FileSystemVolume {
      /// <summary>
      /// Hides the base NewInstance and casts the DataObject.New result to NasVolume, so callers
      /// get the derived type directly.
      /// </summary>
      public static new global::Vmomi.Host.NasVolume NewInstance() {
         return (global::Vmomi.Host.NasVolume)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NasVolume));
      }
      /// <summary>
      /// Required strings start as "", so reading them on a fresh instance never yields null.
      /// </summary>
      protected string mRemoteHost = "";
      protected string mRemotePath = "";
      [global::QuabeVia.FilteredAsAttribute("remoteHost")]
      public string RemoteHost {
         get { return this.mRemoteHost; }
         set { this.mRemoteHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("remotePath")]
      public string RemotePath {
         get { return this.mRemotePath; }
         set { this.mRemotePath = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NasVolume.Specification NewInstance() {
            return (global::Vmomi.Host.NasVolume.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NasVolume.Specification));
         }
         /// <summary>
         /// The four required members default to "". Type, UserName and Password below are optional
         /// and start null, so a test for an unset optional must compare with null, not with "".
         /// </summary>
         protected string mRemoteHost = "";
         protected string mRemotePath = "";
         protected string mLocalPath = "";
         protected string mAccessMode = "";
         protected string mType;
         protected string mUserName;
         protected string mPassword;
         [global::QuabeVia.FilteredAsAttribute("remoteHost")]
         public string RemoteHost {
            get { return this.mRemoteHost; }
            set { this.mRemoteHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("remotePath")]
         public string RemotePath {
            get { return this.mRemotePath; }
            set { this.mRemotePath = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("localPath")]
         public string LocalPath {
            get { return this.mLocalPath; }
            set { this.mLocalPath = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("accessMode")]
         public string AccessMode {
            get { return this.mAccessMode; }
            set { this.mAccessMode = value; }
         }
         /// <summary>
         /// The attribute strings are the lower-camel forms of the property names ("type",
         /// "userName", "password"), and their only difference from the C# names is the case.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("type")]
         [global::QuabeVia.OptionalAttribute()]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("userName")]
         [global::QuabeVia.OptionalAttribute()]
         public string UserName {
            get { return this.mUserName; }
            set { this.mUserName = value; }
         }
         /// <summary>
         /// Password follows the same pattern as the other optional strings: it is null until
         /// assigned, and no other member here reads or changes it.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("password")]
         [global::QuabeVia.OptionalAttribute()]
         public string Password {
            get { return this.mPassword; }
            set { this.mPassword = value; }
         }
      }
   }
}
