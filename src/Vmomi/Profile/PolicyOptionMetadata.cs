// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   /// <summary>
   /// Middle level of the metadata tree. It sits under PolicyMetadata.PossibleOption and lists the
   /// ParameterMetadata that a PolicyOption with the same id may carry.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PolicyOptionMetadata : global::Vmomi.DynamicData {
      public static new global::Vmomi.Profile.PolicyOptionMetadata NewInstance() {
         return (global::Vmomi.Profile.PolicyOptionMetadata)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.PolicyOptionMetadata));
      }
      /// <summary>
      /// mId starts null and its property is not marked Optional. mParameter starts null and is
      /// Optional, so an option without parameters may have Parameter null.
      /// </summary>
      protected global::Vmomi.ExtendedElementDescription mId;
      protected global::Vmomi.Profile.ParameterMetadataArray mParameter;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public global::Vmomi.ExtendedElementDescription Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      /// <summary>
      /// The element type is ParameterMetadataArray, which describes parameters. The runtime
      /// PolicyOption.Parameter uses a KeyAnyValueArray of actual values instead.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("parameter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ParameterMetadataArray Parameter {
         get { return this.mParameter; }
         set { this.mParameter = value; }
      }
   }
   /// <summary>
   /// Typed array wrapper, used as the type of PolicyMetadata.PossibleOption.
   /// </summary>
   [System.Serializable]
   public class PolicyOptionMetadataArray : global::QuabeVia.ArrayObject {
      public PolicyOptionMetadataArray() {
      }
      public PolicyOptionMetadataArray(int capacity) : base(capacity) {
      }
      public PolicyOptionMetadataArray(global::Vmomi.Profile.PolicyOptionMetadata[] c) : base(c) {
      }
      public static implicit operator PolicyOptionMetadataArray(global::Vmomi.Profile.PolicyOptionMetadata[] rhs) {
         return new PolicyOptionMetadataArray(rhs);
      }
      /// <summary>
      /// Casts each element to PolicyOptionMetadata on read.
      /// </summary>
      public new global::Vmomi.Profile.PolicyOptionMetadata this[int index] {
         get { return (global::Vmomi.Profile.PolicyOptionMetadata)GetElement(index); }
      }
      /// <summary>
      /// The (object) casts in these three methods send the calls to the base overloads; without
      /// them each method would call itself.
      /// </summary>
      public void Append(global::Vmomi.Profile.PolicyOptionMetadata item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.PolicyOptionMetadata val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.PolicyOptionMetadata item) {
         Remove((object)item);
      }
   }
}
