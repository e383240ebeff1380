// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms.Provider {
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class ProviderSpec : global::Vmomi.DynamicData {
      public static new global::Sms.Provider.ProviderSpec NewInstance() {
         return (global::Sms.Provider.ProviderSpec)global::QuabeVia.DataObject.New(typeof(global::Sms.Provider.ProviderSpec));
      }
      protected string mName = "";
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
}
