// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Property reads go through InvokePropertyGet with a PropertyPath descriptor, and method calls
   /// go through InvokeMethod with a method descriptor. Each operation comes as a blocking overload
   /// that casts the result and an async overload that takes a handler and returns the invocation.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ServiceInstance : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Restricting the constructor to the assembly and to subclasses keeps callers from creating
      /// the object directly.
      /// </summary>
      protected internal ServiceInstance() {
      }
      /// <summary>
      /// Reads the 'content' property remotely on every call; this class keeps no field, so nothing
      /// is cached.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("content")]
      public global::Vmomi.ServiceInstanceContent GetContent() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.PropertyPath.Content);
         return (global::Vmomi.ServiceInstanceContent)rv;
      }
      /// <summary>
      /// Shares the 'content' accessor name with the blocking getter, but returns a
      /// PropertyInvocation and leaves the result to handler h.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("content")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetContent(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.PropertyPath.Content);
      }
      /// <summary>
      /// Same pattern for 'capability', with the result cast to Capability.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      public global::Vmomi.Capability GetCapability() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.PropertyPath.Capability);
         return (global::Vmomi.Capability)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCapability(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.PropertyPath.Capability);
      }
      /// <summary>
      /// A method call and not a property read, yet it returns the same ServiceInstanceContent type
      /// as GetContent.
      /// </summary>
      public global::Vmomi.ServiceInstanceContent RetrieveContent() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.RetrieveContent, args);
         return (global::Vmomi.ServiceInstanceContent)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveContent(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.RetrieveContent, args);
      }
      /// <summary>
      /// The result is unboxed to System.DateTime, so a null return throws NullReferenceException
      /// here instead of yielding a default value.
      /// </summary>
      public System.DateTime CurrentTime() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.CurrentTime, args);
         return (System.DateTime)rv;
      }
      /// <summary>
      /// The async overload hands back the raw MethodInvocation, so no unboxing happens on this
      /// path.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CurrentTime(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.CurrentTime, args);
      }
      /// <summary>
      /// Returns InternalServiceInstanceContent, a type distinct from RetrieveContent's, through
      /// the same cast pattern.
      /// </summary>
      public global::Vmomi.InternalServiceInstanceContent RetrieveInternalContent() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.RetrieveInternalContent, args);
         return (global::Vmomi.InternalServiceInstanceContent)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveInternalContent(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance.RetrieveInternalContent, args);
      }
   }
   [System.Serializable]
   public class ServiceInstanceArray : global::QuabeVia.ManagedObjectArray {
      public ServiceInstanceArray() {
      }
      public ServiceInstanceArray(int capacity) : base(capacity) {
      }
      public ServiceInstanceArray(global::Vmomi.ServiceInstance[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray without checking element types; a wrong
      /// element only fails when the indexer casts it.
      /// </summary>
      public ServiceInstanceArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a ServiceInstance[] be used directly wherever this array type is expected.
      /// </summary>
      public static implicit operator ServiceInstanceArray(global::Vmomi.ServiceInstance[] rhs) {
         return new ServiceInstanceArray(rhs);
      }
      public new global::Vmomi.ServiceInstance this[int index] {
         get { return (global::Vmomi.ServiceInstance)GetElement(index); }
      }
      /// <summary>
      /// The object cast sends each call to the base Append, Insert or Remove and prevents
      /// self-recursion.
      /// </summary>
      public void Append(global::Vmomi.ServiceInstance item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ServiceInstance val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ServiceInstance item) {
         Remove((object)item);
      }
   }
}
