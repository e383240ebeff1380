// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   /// <summary>
   /// Top level of a metadata tree. A PolicyMetadata lists the PolicyOptionMetadata it may take,
   /// and each of those lists its ParameterMetadata. The runtime counterparts are Policy,
   /// PolicyOption and its key-value parameters.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PolicyMetadata : global::Vmomi.DynamicData {
      public static new global::Vmomi.Profile.PolicyMetadata NewInstance() {
         return (global::Vmomi.Profile.PolicyMetadata)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.PolicyMetadata));
      }
      protected global::Vmomi.ExtendedElementDescription mId;
      /// <summary>
      /// Starts null and is marked Optional. A policy with no listed options may therefore come as
      /// null rather than as an empty array, and readers should check for null before indexing.
      /// </summary>
      protected global::Vmomi.Profile.PolicyOptionMetadataArray mPossibleOption;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public global::Vmomi.ExtendedElementDescription Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("possibleOption")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.PolicyOptionMetadataArray PossibleOption {
         get { return this.mPossibleOption; }
         set { this.mPossibleOption = value; }
      }
   }
   /// <summary>
   /// Typed array wrapper over ArrayObject for PolicyMetadata.
   /// </summary>
   [System.Serializable]
   public class PolicyMetadataArray : global::QuabeVia.ArrayObject {
      public PolicyMetadataArray() {
      }
      public PolicyMetadataArray(int capacity) : base(capacity) {
      }
      public PolicyMetadataArray(global::Vmomi.Profile.PolicyMetadata[] c) : base(c) {
      }
      public static implicit operator PolicyMetadataArray(global::Vmomi.Profile.PolicyMetadata[] rhs) {
         return new PolicyMetadataArray(rhs);
      }
      /// <summary>
      /// Casts each element on read; a foreign element throws InvalidCastException here.
      /// </summary>
      public new global::Vmomi.Profile.PolicyMetadata this[int index] {
         get { return (global::Vmomi.Profile.PolicyMetadata)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast binds to the base Append; Insert and Remove use the same cast for the
      /// same reason.
      /// </summary>
      public void Append(global::Vmomi.Profile.PolicyMetadata item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.PolicyMetadata val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.PolicyMetadata item) {
         Remove((object)item);
      }
   }
}
