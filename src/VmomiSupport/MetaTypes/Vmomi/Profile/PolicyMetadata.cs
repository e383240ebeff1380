// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   public class PolicyMetadata : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.PolicyMetadata);
      public PolicyMetadata(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyMetadata PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyMetadata(MirroredType, ""); }
      }
      /// <summary>
      /// Id here is an ExtendedElementDescription mirror, not a string leaf. Further members of
      /// that type can be chained beneath the "id" segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription Id {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription(this._Provider, this._Path + this._Resolver + "id"); }
      }
      /// <summary>
      /// The PolicyOptionMetadataArray returned exposes only Length. Paths go no deeper than the
      /// collection itself through this member.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOptionMetadataArray PossibleOption {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOptionMetadataArray(this._Provider, this._Path + this._Resolver + "possibleOption"); }
      }
   }
   /// <summary>
   /// Takes the provider type and a path string as given and passes both to PropertyContainer. No
   /// key indexer is declared, unlike ProfileArray.
   /// </summary>
   public class PolicyMetadataArray : global::VmomiSupport.PropertyContainer {
      public PolicyMetadataArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
