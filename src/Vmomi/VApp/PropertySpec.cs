// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// Extends ArrayUpdateSpec with one optional PropertyInfo. Info holds a reference to the
   /// caller's object, so changes made to it after assignment also appear in the spec.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PropertySpec : global::Vmomi.Option.ArrayUpdateSpec {
      /// <summary>
      /// Hides the base NewInstance and casts DataObject.New's result to PropertySpec. An object of
      /// another type would raise InvalidCastException here.
      /// </summary>
      public static new global::Vmomi.VApp.PropertySpec NewInstance() {
         return (global::Vmomi.VApp.PropertySpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.PropertySpec));
      }
      protected global::Vmomi.VApp.PropertyInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.PropertyInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
   /// <summary>
   /// Typed wrapper whose members cast PropertySpec to and from object and hand the work to
   /// ArrayObject.
   /// </summary>
   [System.Serializable]
   public class PropertySpecArray : global::QuabeVia.ArrayObject {
      public PropertySpecArray() {
      }
      public PropertySpecArray(int capacity) : base(capacity) {
      }
      public PropertySpecArray(global::Vmomi.VApp.PropertySpec[] c) : base(c) {
      }
      public static implicit operator PropertySpecArray(global::Vmomi.VApp.PropertySpec[] rhs) {
         return new PropertySpecArray(rhs);
      }
      public new global::Vmomi.VApp.PropertySpec this[int index] {
         get { return (global::Vmomi.VApp.PropertySpec)GetElement(index); }
      }
      /// <summary>
      /// The object cast keeps this call from binding back to this same overload and recursing
      /// without end.
      /// </summary>
      public void Append(global::Vmomi.VApp.PropertySpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VApp.PropertySpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VApp.PropertySpec item) {
         Remove((object)item);
      }
   }
}
