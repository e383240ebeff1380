// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   /// <summary>
   /// Describes one parameter of a policy option: its description, its System.Type and whether it
   /// may be left out. None of the three properties is itself marked Optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ParameterMetadata : global::Vmomi.DynamicData {
      public static new global::Vmomi.Profile.ParameterMetadata NewInstance() {
         return (global::Vmomi.Profile.ParameterMetadata)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ParameterMetadata));
      }
      protected global::Vmomi.ExtendedElementDescription mId;
      /// <summary>
      /// Holds a System.Type object rather than a type name, and starts null. mOptional starts
      /// false, so a new instance describes a required parameter until Optional is set.
      /// </summary>
      protected System.Type mType;
      protected bool mOptional;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public global::Vmomi.ExtendedElementDescription Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      /// <summary>
      /// Because this property is named Type, the declarations here spell System.Type in full;
      /// inside the class, the bare name Type refers to this property.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("type")]
      public System.Type Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("optional")]
      public bool Optional {
         get { return this.mOptional; }
         set { this.mOptional = value; }
      }
   }
   /// <summary>
   /// Typed array wrapper whose indexer casts each element back to ParameterMetadata.
   /// </summary>
   [System.Serializable]
   public class ParameterMetadataArray : global::QuabeVia.ArrayObject {
      public ParameterMetadataArray() {
      }
      public ParameterMetadataArray(int capacity) : base(capacity) {
      }
      public ParameterMetadataArray(global::Vmomi.Profile.ParameterMetadata[] c) : base(c) {
      }
      public static implicit operator ParameterMetadataArray(global::Vmomi.Profile.ParameterMetadata[] rhs) {
         return new ParameterMetadataArray(rhs);
      }
      public new global::Vmomi.Profile.ParameterMetadata this[int index] {
         get { return (global::Vmomi.Profile.ParameterMetadata)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast selects the base Append and prevents self-recursion; Insert and Remove
      /// below use the same cast.
      /// </summary>
      public void Append(global::Vmomi.Profile.ParameterMetadata item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ParameterMetadata val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ParameterMetadata item) {
         Remove((object)item);
      }
   }
}
