// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class IoLoadBalanceConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.IoLoadBalanceConfig);
      public IoLoadBalanceConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the static field, so root and chained instances alike report
      /// Vmomi.StorageDrs.IoLoadBalanceConfig.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.IoLoadBalanceConfig PropertyPath {
         // Usually reached as a child. For example,
         // PodConfigInfo.PropertyPath.IoLoadBalanceConfig.IoLatencyThreshold appends _Resolver +
         // "ioLoadBalanceConfig" and then _Resolver + "ioLatencyThreshold".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.IoLoadBalanceConfig(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath IoLatencyThreshold {
         // Tagged typeof(int?) rather than typeof(int) as SharesInfo.Shares is; the two threshold
         // paths differ only in their wire name.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ioLatencyThreshold", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath IoLoadImbalanceThreshold {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ioLoadImbalanceThreshold", typeof(int?)); }
      }
   }
   public class IoLoadBalanceConfigArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Built only through this constructor; like the other Array wrappers, it has no static root
      /// and no GetMyType override.
      /// </summary>
      public IoLoadBalanceConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
