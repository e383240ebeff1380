// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Describes one recommendation. Key, Rating and ReasonText are required, while Prerequisite,
   /// Action and Target are optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Recommendation : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.Recommendation NewInstance() {
         return (global::Vmomi.Cluster.Recommendation)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.Recommendation));
      }
      /// <summary>
      /// Key and ReasonText start initialized, so a fresh instance returns non-null text. Rating, a
      /// plain int, starts at 0 and can't be left unset.
      /// </summary>
      protected string mKey = "";
      protected int mRating;
      protected string mReasonText = "";
      protected global::QuabeVia.StringArray mPrerequisite;
      protected global::Vmomi.Cluster.ActionArray mAction;
      /// <summary>
      /// Typed as the base ManagedObject rather than a host or a machine, so any managed object can
      /// be the target. Callers must check its runtime type before casting.
      /// </summary>
      protected global::QuabeVia.ManagedObject mTarget;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rating")]
      public int Rating {
         get { return this.mRating; }
         set { this.mRating = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("reasonText")]
      public string ReasonText {
         get { return this.mReasonText; }
         set { this.mReasonText = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("prerequisite")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Prerequisite {
         get { return this.mPrerequisite; }
         set { this.mPrerequisite = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("action")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.ActionArray Action {
         get { return this.mAction; }
         set { this.mAction = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("target")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.ManagedObject Target {
         get { return this.mTarget; }
         set { this.mTarget = value; }
      }
      public enum ReasonCode {
         powerOnVm,
         increaseCapacity,
         enterStandby,
      }
   }
   /// <summary>
   /// The indexer returns Recommendation and throws InvalidCastException for an element of any
   /// other type.
   /// </summary>
   [System.Serializable]
   public class RecommendationArray : global::QuabeVia.ArrayObject {
      public RecommendationArray() {
      }
      public RecommendationArray(int capacity) : base(capacity) {
      }
      public RecommendationArray(global::Vmomi.Cluster.Recommendation[] c) : base(c) {
      }
      public static implicit operator RecommendationArray(global::Vmomi.Cluster.Recommendation[] rhs) {
         return new RecommendationArray(rhs);
      }
      public new global::Vmomi.Cluster.Recommendation this[int index] {
         // The new modifier hides the untyped base indexer, and no setter is declared here.
         get { return (global::Vmomi.Cluster.Recommendation)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.Recommendation item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.Recommendation val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.Recommendation item) {
         // The item is forwarded unchanged, so matching is left to the inherited Remove(object).
         Remove((object)item);
      }
   }
}
