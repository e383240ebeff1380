// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Builds paths for MigrationAction by extending the Action builder. Its added member steps into
   /// a DrsMigration builder.
   /// </summary>
   public class MigrationAction : global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.MigrationAction);
      public MigrationAction(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports MigrationAction as the mirrored type, overriding the Action builder's own private
      /// value.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Creates a root builder with an empty path. From it, DrsMigration yields _Resolver +
      /// "drsMigration".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.MigrationAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.MigrationAction(MirroredType, ""); }
      }
      /// <summary>
      /// Appends _Resolver and "drsMigration" to this path. It wraps the result in a DrsMigration
      /// builder, so nested members keep extending the same string.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsMigration DrsMigration {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsMigration(this._Provider, this._Path + this._Resolver + "drsMigration"); }
      }
   }
   public class MigrationActionArray : global::VmomiSupport.PropertyContainer {
      public MigrationActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
