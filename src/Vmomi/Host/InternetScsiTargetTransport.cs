// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InternetScsiTargetTransport : global::Vmomi.Host.TargetTransport {
      public static new global::Vmomi.Host.InternetScsiTargetTransport NewInstance() {
         return (global::Vmomi.Host.InternetScsiTargetTransport)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.InternetScsiTargetTransport));
      }
      protected string mIScsiName = "";
      protected global::QuabeVia.StringArray mAddress;
      [global::QuabeVia.FilteredAsAttribute("iScsiName")]
      public string IScsiName {
         get { return this.mIScsiName; }
         set { this.mIScsiName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("address")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Address {
         get { return this.mAddress; }
         set { this.mAddress = value; }
      }
   }
}
