// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SpaceLoadBalanceConfig : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.SpaceLoadBalanceConfig NewInstance() {
         return (global::Vmomi.StorageDrs.SpaceLoadBalanceConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.SpaceLoadBalanceConfig));
      }
      protected int? mSpaceUtilizationThreshold;
      protected int? mMinSpaceUtilizationDifference;
      [global::QuabeVia.FilteredAsAttribute("spaceUtilizationThreshold")]
      [global::QuabeVia.OptionalAttribute()]
      public int? SpaceUtilizationThreshold {
         get { return this.mSpaceUtilizationThreshold; }
         set { this.mSpaceUtilizationThreshold = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("minSpaceUtilizationDifference")]
      [global::QuabeVia.OptionalAttribute()]
      public int? MinSpaceUtilizationDifference {
         get { return this.mMinSpaceUtilizationDifference; }
         set { this.mMinSpaceUtilizationDifference = value; }
      }
   }
}
