// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class StoragePlacementResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// A plain DynamicData mirror, unlike the two action classes derived from Cluster.Action.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.StoragePlacementResult);
      public StoragePlacementResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.StoragePlacementResult PropertyPath {
         // Root with an empty path; Task read from it appends _Resolver + "task".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.StoragePlacementResult(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RecommendationArray Recommendations {
         // The list is wrapped in the Cluster RecommendationArray under the wire name
         // "recommendations".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RecommendationArray(this._Provider, this._Path + this._Resolver + "recommendations"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults DrsFault {
         // A single DrsFaults mirror, not an Array wrapper, despite the plural type name; the wire
         // name is "drsFault".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaults(this._Provider, this._Path + this._Resolver + "drsFault"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Task Task {
         // Returns the Task mirror, so any segments after "task" come from that class.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Task(this._Provider, this._Path + this._Resolver + "task"); }
      }
   }
   public class StoragePlacementResultArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Forwards to PropertyContainer; its Length path has no value type.
      /// </summary>
      public StoragePlacementResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
