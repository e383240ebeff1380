// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Cluster {
   /// <summary>
   /// Shares its simple name with the base class in Vmomi.Profile, which is why both are written
   /// fully qualified. It adds only its own type identity.
   /// </summary>
   public class ProfileManager : global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Cluster.ProfileManager);
      public ProfileManager(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports the cluster ProfileManager type, not the base ProfileManager's.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Cluster.ProfileManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Cluster.ProfileManager(MirroredType, ""); }
      }
   }
   public class ProfileManagerArray : global::VmomiSupport.PropertyContainer {
      public ProfileManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Keyed by the server-side object, like ClusterProfileArray. The QK result follows the array
      /// path with no _Resolver in between.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Cluster.ProfileManager this[global::Vmomi.Profile.Cluster.ProfileManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Cluster.ProfileManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
