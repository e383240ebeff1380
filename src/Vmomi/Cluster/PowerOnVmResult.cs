// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Groups three optional lists, any of which may be null. Check each one for null before
   /// indexing or iterating it.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PowerOnVmResult : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.PowerOnVmResult NewInstance() {
         return (global::Vmomi.Cluster.PowerOnVmResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.PowerOnVmResult));
      }
      /// <summary>
      /// AttemptedVmInfoArray and NotAttemptedVmInfoArray are separate wrapper types, so each
      /// list's elements come back already typed.
      /// </summary>
      protected global::Vmomi.Cluster.AttemptedVmInfoArray mAttempted;
      protected global::Vmomi.Cluster.NotAttemptedVmInfoArray mNotAttempted;
      /// <summary>
      /// Elements read through this array come back as Recommendation, each with its own key,
      /// rating and action list.
      /// </summary>
      protected global::Vmomi.Cluster.RecommendationArray mRecommendations;
      [global::QuabeVia.FilteredAsAttribute("attempted")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.AttemptedVmInfoArray Attempted {
         get { return this.mAttempted; }
         set { this.mAttempted = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("notAttempted")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.NotAttemptedVmInfoArray NotAttempted {
         get { return this.mNotAttempted; }
         set { this.mNotAttempted = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recommendations")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.RecommendationArray Recommendations {
         get { return this.mRecommendations; }
         set { this.mRecommendations = value; }
      }
   }
}
