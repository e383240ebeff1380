// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Expression : global::Vmomi.DynamicData {
      /// <summary>
      /// DataObject.New receives typeof(Expression), and its result is cast back. Static new hides
      /// the inherited factory.
      /// </summary>
      public static new global::Vmomi.Profile.Expression NewInstance() {
         return (global::Vmomi.Profile.Expression)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Expression));
      }
      /// <summary>
      /// Defaults to "" so Id is not null on a fresh instance, though the setter still accepts
      /// null.
      /// </summary>
      protected string mId = "";
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject. Its Append, Insert and Remove cast to object so they reach
   /// the base overloads rather than themselves.
   /// </summary>
   [System.Serializable]
   public class ExpressionArray : global::QuabeVia.ArrayObject {
      public ExpressionArray() {
      }
      public ExpressionArray(int capacity) : base(capacity) {
      }
      public ExpressionArray(global::Vmomi.Profile.Expression[] c) : base(c) {
      }
      /// <summary>
      /// Lets an Expression[] be passed where an ExpressionArray is expected by wrapping it through
      /// the array constructor.
      /// </summary>
      public static implicit operator ExpressionArray(global::Vmomi.Profile.Expression[] rhs) {
         return new ExpressionArray(rhs);
      }
      /// <summary>
      /// The cast runs on every read, so an element that is not an Expression throws
      /// InvalidCastException here.
      /// </summary>
      public new global::Vmomi.Profile.Expression this[int index] {
         get { return (global::Vmomi.Profile.Expression)GetElement(index); }
      }
      public void Append(global::Vmomi.Profile.Expression item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.Expression val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.Expression item) {
         Remove((object)item);
      }
   }
}
