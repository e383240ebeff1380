// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ApplyProfileProperty : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides DynamicData's NewInstance with a typed factory; the cast throws InvalidCastException
      /// if DataObject.New builds some other type.
      /// </summary>
      public static new global::Vmomi.Profile.ApplyProfileProperty NewInstance() {
         return (global::Vmomi.Profile.ApplyProfileProperty)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ApplyProfileProperty));
      }
      /// <summary>
      /// PropertyName has no OptionalAttribute and starts as an empty string, so a fresh instance
      /// never returns null from it until a caller assigns null.
      /// </summary>
      protected string mPropertyName = "";
      /// <summary>
      /// Leads back down the tree: each entry holds child ApplyProfile objects, which may carry
      /// their own Property lists in turn.
      /// </summary>
      protected global::Vmomi.Profile.ApplyProfileArray mProfile;
      [global::QuabeVia.FilteredAsAttribute("propertyName")]
      public string PropertyName {
         get { return this.mPropertyName; }
         set { this.mPropertyName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("profile")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ApplyProfileArray Profile {
         get { return this.mProfile; }
         set { this.mProfile = value; }
      }
   }
   [System.Serializable]
   public class ApplyProfilePropertyArray : global::QuabeVia.ArrayObject {
      public ApplyProfilePropertyArray() {
      }
      public ApplyProfilePropertyArray(int capacity) : base(capacity) {
      }
      public ApplyProfilePropertyArray(global::Vmomi.Profile.ApplyProfileProperty[] c) : base(c) {
      }
      /// <summary>
      /// Wraps an ApplyProfileProperty[] so it can be assigned directly to ApplyProfile.Property.
      /// </summary>
      public static implicit operator ApplyProfilePropertyArray(global::Vmomi.Profile.ApplyProfileProperty[] rhs) {
         return new ApplyProfilePropertyArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer with a typed, read-only one; a wrongly typed element fails with
      /// InvalidCastException at this cast.
      /// </summary>
      public new global::Vmomi.Profile.ApplyProfileProperty this[int index] {
         get { return (global::Vmomi.Profile.ApplyProfileProperty)GetElement(index); }
      }
      /// <summary>
      /// Casting to object routes each typed call to the inherited untyped overload instead of back
      /// into itself.
      /// </summary>
      public void Append(global::Vmomi.Profile.ApplyProfileProperty item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ApplyProfileProperty val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ApplyProfileProperty item) {
         Remove((object)item);
      }
   }
}
