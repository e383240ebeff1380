// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsUpgradeAvailableEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.DvsUpgradeAvailableEvent NewInstance() {
         return (global::Vmomi.Event.DvsUpgradeAvailableEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsUpgradeAvailableEvent));
      }
      protected global::Vmomi.Dvs.ProductSpec mProductInfo;
      [global::QuabeVia.FilteredAsAttribute("productInfo")]
      public global::Vmomi.Dvs.ProductSpec ProductInfo {
         get { return this.mProductInfo; }
         set { this.mProductInfo = value; }
      }
   }
}
