// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Mirrors a server object that pairs a profile path with a policy id. Both members are leaves,
   /// so chaining ends after one step.
   /// </summary>
   public class ProfilePropertyPath : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ProfilePropertyPath);
      public ProfilePropertyPath(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfilePropertyPath PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfilePropertyPath(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ProfilePath {
         // The element type is QuabeVia.PropertyPath itself: the value found at "profilePath" is
         // expected to be a path, not plain text.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "profilePath", typeof(global::QuabeVia.PropertyPath)); }
      }
      public global::QuabeVia.PropertyPath PolicyId {
         // String leaf. The same segment name appears in ProfileMetadata.ProfileSortSpec.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "policyId", typeof(string)); }
      }
   }
   /// <summary>
   /// Length-only wrapper. No indexer, so single entries cannot be addressed.
   /// </summary>
   public class ProfilePropertyPathArray : global::VmomiSupport.PropertyContainer {
      public ProfilePropertyPathArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
