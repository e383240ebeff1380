// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IoLoadBalanceConfig : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.IoLoadBalanceConfig NewInstance() {
         return (global::Vmomi.StorageDrs.IoLoadBalanceConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.IoLoadBalanceConfig));
      }
      protected int? mIoLatencyThreshold;
      protected int? mIoLoadImbalanceThreshold;
      [global::QuabeVia.FilteredAsAttribute("ioLatencyThreshold")]
      [global::QuabeVia.OptionalAttribute()]
      public int? IoLatencyThreshold {
         get { return this.mIoLatencyThreshold; }
         set { this.mIoLatencyThreshold = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ioLoadImbalanceThreshold")]
      [global::QuabeVia.OptionalAttribute()]
      public int? IoLoadImbalanceThreshold {
         get { return this.mIoLoadImbalanceThreshold; }
         set { this.mIoLoadImbalanceThreshold = value; }
      }
   }
}
