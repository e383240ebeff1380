// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.View {
   /// <summary>
   /// Client proxy for the view factory. CreateContainerView and CreateListView each pack their
   /// parameters into an object array and hand it to InvokeMethod with the matching descriptor; the
   /// blocking form then casts the result to the view type.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ViewManager : global::QuabeVia.ManagedObject {
      protected internal ViewManager() {
      }
      /// <summary>
      /// Arguments are packed in parameter order: container, type, recursive. type is optional and
      /// may be null, while recursive is always boxed as true or false. A null result casts to
      /// null, and a result of any other type throws InvalidCastException.
      /// </summary>
      public global::Vmomi.View.ContainerView CreateContainerView(global::Vmomi.ManagedEntity container, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.TypeArray type, bool recursive) {
         object[] args = new object[] {container, type, recursive};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager.CreateContainerView, args);
         return (global::Vmomi.View.ContainerView)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateContainerView(global::Vmomi.ManagedEntity container, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.TypeArray type, bool recursive, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Same array as the blocking overload, in the same order, so the two must change
         // together; the MethodInvocation is returned without a cast.
         object[] args = new object[] {container, type, recursive};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager.CreateContainerView, args);
      }
      /// <summary>
      /// The optional obj array may be null, but it is still packed as the single element, so
      /// args.Length is always 1 and a null obj arrives as args[0] == null.
      /// </summary>
      public global::Vmomi.View.ListView CreateListView([global::QuabeVia.OptionalAttribute()]global::QuabeVia.ManagedObjectArray obj) {
         object[] args = new object[] {obj};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager.CreateListView, args);
         return (global::Vmomi.View.ListView)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateListView([global::QuabeVia.OptionalAttribute()]global::QuabeVia.ManagedObjectArray obj, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {obj};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager.CreateListView, args);
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for ViewManager elements, built in the same form as
   /// ViewArray.
   /// </summary>
   [System.Serializable]
   public class ViewManagerArray : global::QuabeVia.ManagedObjectArray {
      public ViewManagerArray() {
      }
      public ViewManagerArray(int capacity) : base(capacity) {
      }
      public ViewManagerArray(global::Vmomi.View.ViewManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection, so later changes to c are not seen. Its elements
      /// are typed ManagedObject, so the indexer's cast throws InvalidCastException for any element
      /// that is not a ViewManager.
      /// </summary>
      public ViewManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ViewManagerArray(global::Vmomi.View.ViewManager[] rhs) {
         return new ViewManagerArray(rhs);
      }
      public new global::Vmomi.View.ViewManager this[int index] {
         get { return (global::Vmomi.View.ViewManager)GetElement(index); }
      }
      public void Append(global::Vmomi.View.ViewManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.View.ViewManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.View.ViewManager item) {
         Remove((object)item);
      }
   }
}
