// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Mirrors the profile manager. Like Profile, it combines static method names with a chainable
   /// property path for its profiles.
   /// </summary>
   public class ProfileManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ProfileManager);
      /// <summary>
      /// Null until the static constructor below assigns them. Reading them goes through type
      /// initialization first, so they are set by then.
      /// </summary>
      public static readonly global::QuabeVia.MethodName FindAssociatedProfile = null;
      public static readonly global::QuabeVia.MethodName QueryPolicyMetadata = null;
      public ProfileManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager(MirroredType, ""); }
      }
      /// <summary>
      /// Looks up both method names once per type, through a provider built on MirroredType, which
      /// its initializer has already set.
      /// </summary>
      static ProfileManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         FindAssociatedProfile = mnp["FindAssociatedProfile", "FindAssociatedProfile"];
         QueryPolicyMetadata = mnp["QueryPolicyMetadata", "QueryPolicyMetadata"];
      }
      /// <summary>
      /// Entry into the profile collection. ProfileManager.PropertyPath.Profile[p].Name builds "" +
      /// _Resolver + "profile" + QK(p) + _Resolver + "name".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileArray Profile {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileArray(this._Provider, this._Path + this._Resolver + "profile"); }
      }
   }
   public class ProfileManagerArray : global::VmomiSupport.PropertyContainer {
      public ProfileManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Same indexing scheme as ProfileArray: the key's QK result is joined straight onto _Path,
      /// with no resolver text.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager this[global::Vmomi.Profile.ProfileManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
