// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.View {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ListView : global::Vmomi.View.View {
      /// <summary>
      /// Returns the shared metatype object, whose View, Modify and Reset members are passed to the
      /// Invoke calls below.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.View.ListView PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.View.ListView.PropertyPath; }
      }
      /// <summary>
      /// Protected internal: only this assembly or derived types can construct a ListView directly.
      /// </summary>
      protected internal ListView() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("view")]
      public global::QuabeVia.ManagedObjectArray GetView() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.View.ListView.PropertyPath.View);
         return (global::QuabeVia.ManagedObjectArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("view")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetView(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.View.ListView.PropertyPath.View);
      }
      /// <summary>
      /// Both arguments are optional, so either may be null. The array is passed positionally, so
      /// add must stay first and remove second to match the Modify metatype. The result is cast to
      /// ManagedObjectArray, and a different runtime type throws InvalidCastException.
      /// </summary>
      public global::QuabeVia.ManagedObjectArray Modify([global::QuabeVia.OptionalAttribute()]global::QuabeVia.ManagedObjectArray add, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.ManagedObjectArray remove) {
         object[] args = new object[] {add, remove};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.View.ListView.Modify, args);
         return (global::QuabeVia.ManagedObjectArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Modify([global::QuabeVia.OptionalAttribute()]global::QuabeVia.ManagedObjectArray add, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.ManagedObjectArray remove, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Builds the same positional argument array as the synchronous Modify and hands it to
         // InvokeMethod with handler h, returning the MethodInvocation.
         object[] args = new object[] {add, remove};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.View.ListView.Modify, args);
      }
      /// <summary>
      /// Sends obj as the only argument, which may be null because it is optional. The result is
      /// cast to ManagedObjectArray.
      /// </summary>
      public global::QuabeVia.ManagedObjectArray Reset([global::QuabeVia.OptionalAttribute()]global::QuabeVia.ManagedObjectArray obj) {
         object[] args = new object[] {obj};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.View.ListView.Reset, args);
         return (global::QuabeVia.ManagedObjectArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reset([global::QuabeVia.OptionalAttribute()]global::QuabeVia.ManagedObjectArray obj, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Asynchronous form of Reset: the same one-element argument array, with the result routed
         // to handler h.
         object[] args = new object[] {obj};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.View.ListView.Reset, args);
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray whose members cast between ListView and object.
   /// </summary>
   [System.Serializable]
   public class ListViewArray : global::QuabeVia.ManagedObjectArray {
      public ListViewArray() {
      }
      public ListViewArray(int capacity) : base(capacity) {
      }
      public ListViewArray(global::Vmomi.View.ListView[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray, which throws on null input. A non-ListView
      /// element is caught only when the indexer casts it.
      /// </summary>
      public ListViewArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ListViewArray(global::Vmomi.View.ListView[] rhs) {
         return new ListViewArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer and throws InvalidCastException when the element at index is not a
      /// ListView.
      /// </summary>
      public new global::Vmomi.View.ListView this[int index] {
         get { return (global::Vmomi.View.ListView)GetElement(index); }
      }
      /// <summary>
      /// Casting to object routes the call to the base Append. Without the cast, this overload
      /// would call itself until the stack overflows.
      /// </summary>
      public void Append(global::Vmomi.View.ListView item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.View.ListView val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.View.ListView item) {
         Remove((object)item);
      }
   }
}
