// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.View {
   /// <summary>
   /// Client proxy for a server view. Its one operation, Destroy, comes in two forms: a blocking
   /// call, and an overload that takes a MethodInvocationReturnHandler and returns the
   /// MethodInvocation.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class View : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so outside this assembly only derived classes can construct a View
      /// directly.
      /// </summary>
      protected internal View() {
      }
      public void Destroy() {
         // Destroy has no parameters, so an empty array is passed; the blocking overload drops
         // whatever InvokeMethod returns.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.View.View.Destroy, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Destroy(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.View.View.Destroy, args);
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray whose indexer and Append, Insert and Remove take View
   /// and delegate to the untyped base members.
   /// </summary>
   [System.Serializable]
   public class ViewArray : global::QuabeVia.ManagedObjectArray {
      public ViewArray() {
      }
      public ViewArray(int capacity) : base(capacity) {
      }
      public ViewArray(global::Vmomi.View.View[] c) : base(c) {
      }
      public ViewArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ViewArray(global::Vmomi.View.View[] rhs) {
         return new ViewArray(rhs);
      }
      public new global::Vmomi.View.View this[int index] {
         get { return (global::Vmomi.View.View)GetElement(index); }
      }
      public void Append(global::Vmomi.View.View item) {
         // The cast to object selects the untyped base overload; without it this call would
         // resolve to this same method and recurse without end.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.View.View val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.View.View item) {
         Remove((object)item);
      }
   }
}
