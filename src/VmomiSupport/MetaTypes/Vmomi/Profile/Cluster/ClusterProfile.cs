// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Cluster {
   /// <summary>
   /// Adds no members of its own. It only overrides GetMyType, so paths built from it report the
   /// cluster profile type while reusing everything inherited from Profile.
   /// </summary>
   public class ClusterProfile : global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Cluster.ClusterProfile);
      public ClusterProfile(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns this class's own MirroredType rather than the one Profile's override would give.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Cluster.ClusterProfile PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Cluster.ClusterProfile(MirroredType, ""); }
      }
   }
   public class ClusterProfileArray : global::VmomiSupport.PropertyContainer {
      public ClusterProfileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects one element by passing the whole server-side object to QK and appending the result
      /// directly to this array's path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Cluster.ClusterProfile this[global::Vmomi.Profile.Cluster.ClusterProfile key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Cluster.ClusterProfile(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
