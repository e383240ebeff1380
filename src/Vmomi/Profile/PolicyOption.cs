// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   /// <summary>
   /// One concrete option chosen for a Policy. It has a string Id and Optional parameter values as
   /// a KeyAnyValueArray. Its metadata counterpart, PolicyOptionMetadata, uses an
   /// ExtendedElementDescription Id and a ParameterMetadataArray instead.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PolicyOption : global::Vmomi.DynamicData {
      public static new global::Vmomi.Profile.PolicyOption NewInstance() {
         return (global::Vmomi.Profile.PolicyOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.PolicyOption));
      }
      /// <summary>
      /// Id starts as an empty string rather than null. mParameter starts null, so an option
      /// without parameters has Parameter null unless an array is assigned.
      /// </summary>
      protected string mId = "";
      protected global::Vmomi.KeyAnyValueArray mParameter;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("parameter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.KeyAnyValueArray Parameter {
         get { return this.mParameter; }
         set { this.mParameter = value; }
      }
   }
   /// <summary>
   /// Typed array wrapper over ArrayObject for PolicyOption values.
   /// </summary>
   [System.Serializable]
   public class PolicyOptionArray : global::QuabeVia.ArrayObject {
      public PolicyOptionArray() {
      }
      public PolicyOptionArray(int capacity) : base(capacity) {
      }
      public PolicyOptionArray(global::Vmomi.Profile.PolicyOption[] c) : base(c) {
      }
      public static implicit operator PolicyOptionArray(global::Vmomi.Profile.PolicyOption[] rhs) {
         return new PolicyOptionArray(rhs);
      }
      /// <summary>
      /// Casts on read; an element of another type throws InvalidCastException.
      /// </summary>
      public new global::Vmomi.Profile.PolicyOption this[int index] {
         get { return (global::Vmomi.Profile.PolicyOption)GetElement(index); }
      }
      /// <summary>
      /// The (object) casts here and in Insert and Remove make the calls reach the base methods
      /// instead of recursing.
      /// </summary>
      public void Append(global::Vmomi.Profile.PolicyOption item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.PolicyOption val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.PolicyOption item) {
         Remove((object)item);
      }
   }
}
