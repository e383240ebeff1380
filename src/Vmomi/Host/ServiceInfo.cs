// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ServiceInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.ServiceInfo NewInstance() {
         return (global::Vmomi.Host.ServiceInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ServiceInfo));
      }
      protected global::Vmomi.Host.ServiceArray mService;
      [global::QuabeVia.FilteredAsAttribute("service")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ServiceArray Service {
         get { return this.mService; }
         set { this.mService = value; }
      }
   }
}
