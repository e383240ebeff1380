// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms.Provider {
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class ProviderInfo : global::Vmomi.DynamicData {
      public static new global::Sms.Provider.ProviderInfo NewInstance() {
         return (global::Sms.Provider.ProviderInfo)global::QuabeVia.DataObject.New(typeof(global::Sms.Provider.ProviderInfo));
      }
      protected string mUid = "";
      protected string mName = "";
      [global::QuabeVia.FilteredAsAttribute("uid")]
      public string Uid {
         get { return this.mUid; }
         set { this.mUid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
}
