// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.View {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ContainerView : global::Vmomi.View.View {
      /// <summary>
      /// Exposes the shared metatype path object, whose View member names the property that both
      /// GetView overloads read.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.View.ContainerView PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.View.ContainerView.PropertyPath; }
      }
      /// <summary>
      /// Protected internal, so only code in this assembly or in derived types can construct a
      /// ContainerView directly.
      /// </summary>
      protected internal ContainerView() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("view")]
      public global::QuabeVia.ManagedObjectArray GetView() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.View.ContainerView.PropertyPath.View);
         return (global::QuabeVia.ManagedObjectArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("view")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetView(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.View.ContainerView.PropertyPath.View);
      }
   }
   [System.Serializable]
   public class ContainerViewArray : global::QuabeVia.ManagedObjectArray {
      public ContainerViewArray() {
      }
      public ContainerViewArray(int capacity) : base(capacity) {
      }
      public ContainerViewArray(global::Vmomi.View.ContainerView[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection into a ManagedObject[] with Enumerable.ToArray, which throws
      /// ArgumentNullException on a null collection. The elements are not type-checked here, so a
      /// non-ContainerView fails only later, in the indexer cast.
      /// </summary>
      public ContainerViewArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ContainerViewArray(global::Vmomi.View.ContainerView[] rhs) {
         return new ContainerViewArray(rhs);
      }
      public new global::Vmomi.View.ContainerView this[int index] {
         get { return (global::Vmomi.View.ContainerView)GetElement(index); }
      }
      /// <summary>
      /// Casts to object so the base Append is chosen, not this overload again.
      /// </summary>
      public void Append(global::Vmomi.View.ContainerView item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.View.ContainerView val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.View.ContainerView item) {
         Remove((object)item);
      }
   }
}
