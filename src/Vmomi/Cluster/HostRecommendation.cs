// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Pairs a host with an int rating. Neither property carries an OptionalAttribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostRecommendation : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.HostRecommendation NewInstance() {
         return (global::Vmomi.Cluster.HostRecommendation)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.HostRecommendation));
      }
      protected global::Vmomi.HostSystem mHost;
      /// <summary>
      /// A plain int rather than a nullable one, so it defaults to 0. An unset rating can't be told
      /// apart from a rating of 0.
      /// </summary>
      protected int mRating;
      [global::QuabeVia.FilteredAsAttribute("host")]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rating")]
      public int Rating {
         get { return this.mRating; }
         set { this.mRating = value; }
      }
   }
   /// <summary>
   /// The wrapper keeps HostRecommendation elements in the base ArrayObject, and the indexer casts
   /// them back on read.
   /// </summary>
   [System.Serializable]
   public class HostRecommendationArray : global::QuabeVia.ArrayObject {
      public HostRecommendationArray() {
      }
      public HostRecommendationArray(int capacity) : base(capacity) {
      }
      public HostRecommendationArray(global::Vmomi.Cluster.HostRecommendation[] c) : base(c) {
      }
      public static implicit operator HostRecommendationArray(global::Vmomi.Cluster.HostRecommendation[] rhs) {
         // Lets a HostRecommendation[] be used directly wherever this wrapper type is required.
         return new HostRecommendationArray(rhs);
      }
      public new global::Vmomi.Cluster.HostRecommendation this[int index] {
         get { return (global::Vmomi.Cluster.HostRecommendation)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.HostRecommendation item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.HostRecommendation val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.HostRecommendation item) {
         // Removal is matched by the inherited Remove(object), which receives the item unchanged.
         Remove((object)item);
      }
   }
}
