// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfileMetadata : global::Vmomi.DynamicData {
      /// <summary>
      /// The new keyword hides the base factory: DataObject.New builds the instance from the type
      /// token and the cast narrows it, so DynamicData.NewInstance() still runs the base version.
      /// </summary>
      public static new global::Vmomi.Profile.ProfileMetadata NewInstance() {
         return (global::Vmomi.Profile.ProfileMetadata)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ProfileMetadata));
      }
      /// <summary>
      /// The key is held as a System.Type, not a string, and it is the only member of this class
      /// without the optional marker.
      /// </summary>
      protected System.Type mKey;
      protected string mProfileTypeName;
      protected global::Vmomi.ExtendedElementDescription mDescription;
      /// <summary>
      /// The field starts null, so an array must be assigned to SortSpec before anything can be
      /// appended to it.
      /// </summary>
      protected global::Vmomi.Profile.ProfileMetadata.ProfileSortSpecArray mSortSpec;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public System.Type Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("profileTypeName")]
      [global::QuabeVia.OptionalAttribute()]
      public string ProfileTypeName {
         get { return this.mProfileTypeName; }
         set { this.mProfileTypeName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("description")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ExtendedElementDescription Description {
         get { return this.mDescription; }
         set { this.mDescription = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("sortSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ProfileMetadata.ProfileSortSpecArray SortSpec {
         get { return this.mSortSpec; }
         set { this.mSortSpec = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ProfileSortSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec NewInstance() {
            return (global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec));
         }
         protected string mPolicyId = "";
         protected string mParameter = "";
         [global::QuabeVia.FilteredAsAttribute("policyId")]
         public string PolicyId {
            get { return this.mPolicyId; }
            set { this.mPolicyId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("parameter")]
         public string Parameter {
            get { return this.mParameter; }
            set { this.mParameter = value; }
         }
      }
      [System.Serializable]
      public class ProfileSortSpecArray : global::QuabeVia.ArrayObject {
         public ProfileSortSpecArray() {
         }
         public ProfileSortSpecArray(int capacity) : base(capacity) {
         }
         public ProfileSortSpecArray(global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec[] c) : base(c) {
         }
         /// <summary>
         /// The implicit conversion lets a plain ProfileSortSpec[] be assigned straight to
         /// SortSpec; each conversion calls the array constructor and so yields a new wrapper
         /// object.
         /// </summary>
         public static implicit operator ProfileSortSpecArray(global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec[] rhs) {
            return new ProfileSortSpecArray(rhs);
         }
         public new global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec this[int index] {
            // The hiding indexer is read-only and casts each stored element, so an element of
            // another type throws InvalidCastException when it is read.
            get { return (global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec item) {
            // Casting to object selects the base Append; without it this overload would call
            // itself forever, and the same holds for Insert and Remove.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Profile.ProfileMetadata.ProfileSortSpec item) {
            Remove((object)item);
         }
      }
   }
   [System.Serializable]
   public class ProfileMetadataArray : global::QuabeVia.ArrayObject {
      public ProfileMetadataArray() {
      }
      public ProfileMetadataArray(int capacity) : base(capacity) {
      }
      public ProfileMetadataArray(global::Vmomi.Profile.ProfileMetadata[] c) : base(c) {
      }
      /// <summary>
      /// Lets a ProfileMetadata[] be used wherever a ProfileMetadataArray is expected, by calling
      /// the array constructor.
      /// </summary>
      public static implicit operator ProfileMetadataArray(global::Vmomi.Profile.ProfileMetadata[] rhs) {
         return new ProfileMetadataArray(rhs);
      }
      public new global::Vmomi.Profile.ProfileMetadata this[int index] {
         get { return (global::Vmomi.Profile.ProfileMetadata)GetElement(index); }
      }
      public void Append(global::Vmomi.Profile.ProfileMetadata item) {
         // The same object cast as above keeps the call off this overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ProfileMetadata val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ProfileMetadata item) {
         Remove((object)item);
      }
   }
}
