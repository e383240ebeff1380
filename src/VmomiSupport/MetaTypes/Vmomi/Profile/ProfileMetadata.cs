// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Mirrors profile metadata, including a nested sort specification type and an array wrapper
   /// that indexes entries by their Key.
   /// </summary>
   public class ProfileMetadata : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ProfileMetadata);
      public ProfileMetadata(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileMetadata PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileMetadata(MirroredType, ""); }
      }
      /// <summary>
      /// Key is typed as System.Type. The indexer in ProfileMetadataArray uses this member of the
      /// server object to address an entry.
      /// </summary>
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath ProfileTypeName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "profileTypeName", typeof(string)); }
      }
      /// <summary>
      /// Description is a structured ExtendedElementDescription mirror, not a string. No underscore
      /// is needed, since no nested type here is named Description.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription Description {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription(this._Provider, this._Path + this._Resolver + "description"); }
      }
      /// <summary>
      /// Leads to the nested sort-spec array. ProfileMetadata.PropertyPath.SortSpec.Length gives ""
      /// + _Resolver + "sortSpec" + _Resolver + "length".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileMetadata.ProfileSortSpecArray SortSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileMetadata.ProfileSortSpecArray(this._Provider, this._Path + this._Resolver + "sortSpec"); }
      }
      /// <summary>
      /// Nested mirror. Its private MirroredType hides ProfileMetadata's, so GetMyType returns the
      /// ProfileSortSpec server type.
      /// </summary>
      public class ProfileSortSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec);
         public ProfileSortSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileMetadata.ProfileSortSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileMetadata.ProfileSortSpec(MirroredType, ""); }
         }
         /// <summary>
         /// PolicyId and Parameter are both string leaves, unlike the array-valued Parameter
         /// members of the policy types.
         /// </summary>
         public global::QuabeVia.PropertyPath PolicyId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "policyId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Parameter {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "parameter", typeof(string)); }
         }
      }
      /// <summary>
      /// Length-only wrapper. Single sort specs cannot be addressed by key.
      /// </summary>
      public class ProfileSortSpecArray : global::VmomiSupport.PropertyContainer {
         public ProfileSortSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Indexes entries through a member of the key rather than the key object itself, unlike
   /// ProfileArray.
   /// </summary>
   public class ProfileMetadataArray : global::VmomiSupport.PropertyContainer {
      public ProfileMetadataArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// key.Key is read before QK is called, so a null key throws NullReferenceException. Two
      /// entries whose Key values are equal produce the same path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileMetadata this[global::Vmomi.Profile.ProfileMetadata key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileMetadata(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
