// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Builds property paths for the Vmomi Cluster Recommendation data type. Each getter appends its
   /// path segment to this object's _Path, separated by _Resolver, and returns a new leaf path or a
   /// nested meta object. Chains compose one string. For example,
   /// ClusterComputeResource.PropertyPath.Recommendation[r].Rating yields "" + R + "recommendation"
   /// + QK(r.Key) + R + "rating", where R is each object's _Resolver.
   /// </summary>
   public class Recommendation : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Each meta class keeps its own copy of this field. GetMyType returns it, and the
      /// PropertyPath root passes it in as the provider.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.Recommendation);
      /// <summary>
      /// The constructor only forwards to the base. The root passes the mirrored type and an empty
      /// path, while member getters pass this._Provider and their extended path.
      /// </summary>
      public Recommendation(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.Recommendation PropertyPath {
         // This is the start of a chain. The empty path means Key taken from here becomes just
         // _Resolver + "key". Every get builds a fresh root, and nothing is cached.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.Recommendation(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Rating {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rating", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath ReasonText {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "reasonText", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Prerequisite {
         // The value type is StringArray, so the whole list is a single leaf rather than something
         // to index into.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "prerequisite", typeof(global::QuabeVia.StringArray)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.ActionArray Action {
         // Returns an array meta object instead of a leaf, so callers can keep walking into the
         // action list.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.ActionArray(this._Provider, this._Path + this._Resolver + "action"); }
      }
      public global::QuabeVia.PropertyPath Target {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "target", typeof(global::QuabeVia.ManagedObject)); }
      }
   }
   public class RecommendationArray : global::VmomiSupport.PropertyContainer {
      public RecommendationArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.Recommendation this[global::Vmomi.Cluster.Recommendation key] {
         // QK(key.Key) is appended directly to _Path with no _Resolver before it, so the element
         // is chosen by the recommendation's Key value. A null key throws NullReferenceException
         // before QK runs.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.Recommendation(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Unlike the typed leaves above, Length passes no value type to PropertyPath.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
