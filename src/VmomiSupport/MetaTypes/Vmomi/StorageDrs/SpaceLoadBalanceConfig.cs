// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class SpaceLoadBalanceConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Static and shared; GetMyType returns it, so every instance, root or chained, reports
      /// Vmomi.StorageDrs.SpaceLoadBalanceConfig.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.SpaceLoadBalanceConfig);
      public SpaceLoadBalanceConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.SpaceLoadBalanceConfig PropertyPath {
         // Reached from here or through PodConfigInfo and PodConfigSpec. From this root,
         // MinSpaceUtilizationDifference appends one segment to the empty path; through
         // PodConfigSpec, a "spaceLoadBalanceConfig" segment comes first.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.SpaceLoadBalanceConfig(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath SpaceUtilizationThreshold {
         // Both thresholds are tagged int?, matching the IoLoadBalanceConfig thresholds.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spaceUtilizationThreshold", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath MinSpaceUtilizationDifference {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "minSpaceUtilizationDifference", typeof(int?)); }
      }
   }
   public class SpaceLoadBalanceConfigArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Forwards its arguments unchanged to PropertyContainer.
      /// </summary>
      public SpaceLoadBalanceConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // The only path this wrapper builds, with no value type passed.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
