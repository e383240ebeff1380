// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DynamicProperty : global::Vmomi.DynamicData {
      /// <summary>
      /// Creates a DynamicProperty through DataObject.New and casts the result to this type.
      /// </summary>
      public static new global::Vmomi.DynamicProperty NewInstance() {
         return (global::Vmomi.DynamicProperty)global::QuabeVia.DataObject.New(typeof(global::Vmomi.DynamicProperty));
      }
      /// <summary>
      /// Name is required and typed as PropertyPath. Val is optional and typed as object, so it may
      /// hold null or a value of any type.
      /// </summary>
      protected global::QuabeVia.PropertyPath mName;
      protected object mVal;
      [global::QuabeVia.FilteredAsAttribute("name")]
      public global::QuabeVia.PropertyPath Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("val")]
      [global::QuabeVia.OptionalAttribute()]
      public object Val {
         get { return this.mVal; }
         set { this.mVal = value; }
      }
   }
   [System.Serializable]
   public class DynamicPropertyArray : global::QuabeVia.ArrayObject {
      public DynamicPropertyArray() {
      }
      public DynamicPropertyArray(int capacity) : base(capacity) {
      }
      public DynamicPropertyArray(global::Vmomi.DynamicProperty[] c) : base(c) {
      }
      public static implicit operator DynamicPropertyArray(global::Vmomi.DynamicProperty[] rhs) {
         return new DynamicPropertyArray(rhs);
      }
      /// <summary>
      /// Returns elements typed as DynamicProperty by casting what GetElement gives back.
      /// </summary>
      public new global::Vmomi.DynamicProperty this[int index] {
         get { return (global::Vmomi.DynamicProperty)GetElement(index); }
      }
      public void Append(global::Vmomi.DynamicProperty item) {
         // Casting to object binds the ArrayObject overload; without the cast, this method would
         // call itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.DynamicProperty val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.DynamicProperty item) {
         Remove((object)item);
      }
   }
}
