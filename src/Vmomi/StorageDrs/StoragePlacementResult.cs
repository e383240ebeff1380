// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   /// <summary>
   /// Result of a placement request: a list of recommendations, DrsFaults and a Task. All three
   /// carry OptionalAttribute, so each can be null and readers must check each one.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StoragePlacementResult : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.StoragePlacementResult NewInstance() {
         return (global::Vmomi.StorageDrs.StoragePlacementResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.StoragePlacementResult));
      }
      /// <summary>
      /// A null list and a list with zero recommendations are distinct states here.
      /// </summary>
      protected global::Vmomi.Cluster.RecommendationArray mRecommendations;
      protected global::Vmomi.Cluster.DrsFaults mDrsFault;
      /// <summary>
      /// Null when the response gave no task, as with the other two members.
      /// </summary>
      protected global::Vmomi.Task mTask;
      [global::QuabeVia.FilteredAsAttribute("recommendations")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.RecommendationArray Recommendations {
         get { return this.mRecommendations; }
         set { this.mRecommendations = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("drsFault")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DrsFaults DrsFault {
         get { return this.mDrsFault; }
         set { this.mDrsFault = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("task")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Task Task {
         get { return this.mTask; }
         set { this.mTask = value; }
      }
   }
}
