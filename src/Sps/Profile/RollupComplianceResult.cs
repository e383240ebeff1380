// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Profile {
   /// <summary>
   /// The class holds one entity's rollup compliance: the entity reference, the time of its oldest
   /// check, a status string, and an optional array of individual compliance results.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class RollupComplianceResult : global::Vmomi.DynamicData {
      /// <summary>
      /// NewInstance is declared static new so callers get a RollupComplianceResult rather than the
      /// base type. DataObject.New is given the concrete type, and its result is cast back.
      /// </summary>
      public static new global::Sps.Profile.RollupComplianceResult NewInstance() {
         return (global::Sps.Profile.RollupComplianceResult)global::QuabeVia.DataObject.New(typeof(global::Sps.Profile.RollupComplianceResult));
      }
      protected global::Vmomi.ManagedEntity mEntity;
      /// <summary>
      /// As a non-nullable DateTime, this field reads as DateTime.MinValue until set, never null.
      /// </summary>
      protected System.DateTime mOldestCheckTime;
      protected string mRollupComplianceStatus = "";
      protected global::Vmomi.Profile.ComplianceResultArray mResult;
      /// <summary>
      /// Each FilteredAs attribute tags its property with the camel-case member name, here
      /// "entity"; the other properties follow the same pattern.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("entity")]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("oldestCheckTime")]
      public System.DateTime OldestCheckTime {
         get { return this.mOldestCheckTime; }
         set { this.mOldestCheckTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rollupComplianceStatus")]
      public string RollupComplianceStatus {
         get { return this.mRollupComplianceStatus; }
         set { this.mRollupComplianceStatus = value; }
      }
      /// <summary>
      /// Result is the only member marked optional, and its field starts out null.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("result")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ComplianceResultArray Result {
         get { return this.mResult; }
         set { this.mResult = value; }
      }
   }
   [System.Serializable]
   public class RollupComplianceResultArray : global::QuabeVia.ArrayObject {
      public RollupComplianceResultArray() {
      }
      public RollupComplianceResultArray(int capacity) : base(capacity) {
      }
      public RollupComplianceResultArray(global::Sps.Profile.RollupComplianceResult[] c) : base(c) {
      }
      public static implicit operator RollupComplianceResultArray(global::Sps.Profile.RollupComplianceResult[] rhs) {
         return new RollupComplianceResultArray(rhs);
      }
      public new global::Sps.Profile.RollupComplianceResult this[int index] {
         // The read-only typed indexer casts GetElement's object to RollupComplianceResult,
         // throwing InvalidCastException on a mismatched element.
         get { return (global::Sps.Profile.RollupComplianceResult)GetElement(index); }
      }
      public void Append(global::Sps.Profile.RollupComplianceResult item) {
         // The object cast selects the base overload instead of calling this method again.
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Profile.RollupComplianceResult val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Profile.RollupComplianceResult item) {
         Remove((object)item);
      }
   }
}
