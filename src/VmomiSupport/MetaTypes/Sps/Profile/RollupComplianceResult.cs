// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Profile {
   /// <summary>
   /// Path node for a rollup result. All four members are leaf PropertyPath values tagged with a
   /// CLR type, so none of them can be navigated further through this class.
   /// </summary>
   public class RollupComplianceResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Sps.Profile.RollupComplianceResult);
      public RollupComplianceResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.Profile.RollupComplianceResult PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.RollupComplianceResult(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Entity {
         // Tagged as Vmomi.ManagedEntity but returned as a leaf, unlike AlarmInfo.Entity, which
         // returns a navigable ManagedEntity node.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "entity", typeof(global::Vmomi.ManagedEntity)); }
      }
      public global::QuabeVia.PropertyPath OldestCheckTime {
         // The third argument records the expected value type, here DateTime; the path itself is P
         // + R + "oldestCheckTime".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "oldestCheckTime", typeof(System.DateTime)); }
      }
      public global::QuabeVia.PropertyPath RollupComplianceStatus {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rollupComplianceStatus", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Result {
         // Typed as a whole ComplianceResultArray, so paths into single results cannot be built
         // from here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "result", typeof(global::Vmomi.Profile.ComplianceResultArray)); }
      }
   }
   /// <summary>
   /// Exposes only Length, built as P + R + "length" with no value type argument.
   /// </summary>
   public class RollupComplianceResultArray : global::VmomiSupport.PropertyContainer {
      public RollupComplianceResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
