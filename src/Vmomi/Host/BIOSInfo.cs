// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class BIOSInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.BIOSInfo NewInstance() {
         return (global::Vmomi.Host.BIOSInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.BIOSInfo));
      }
      protected string mBiosVersion;
      protected System.DateTime? mReleaseDate;
      [global::QuabeVia.FilteredAsAttribute("biosVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public string BiosVersion {
         get { return this.mBiosVersion; }
         set { this.mBiosVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("releaseDate")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? ReleaseDate {
         get { return this.mReleaseDate; }
         set { this.mReleaseDate = value; }
      }
   }
}
