// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ServiceSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Because the constructor is protected internal, instances can come only from code in this
      /// assembly or from derived types, not from outside callers using new.
      /// </summary>
      protected internal ServiceSystem() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("serviceInfo")]
      public global::Vmomi.Host.ServiceInfo GetServiceInfo() {
         // The property is read through the base class and comes back as object; the cast then
         // throws InvalidCastException for a value of another type and passes null through as
         // null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.PropertyPath.ServiceInfo);
         return (global::Vmomi.Host.ServiceInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("serviceInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetServiceInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.PropertyPath.ServiceInfo);
      }
      public void Refresh() {
         // An empty array, not null, because the method takes no parameters but InvokeMethod still
         // receives an argument list.
         object[] args = new object[] {};
         // The synchronous void methods discard whatever InvokeMethod returns.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.Refresh, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Refresh(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.Refresh, args);
      }
      public void Restart(string id) {
         // The id is the single argument; the array order must match the descriptor's parameter
         // order.
         object[] args = new object[] {id};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.Restart, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Restart(string id, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {id};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.Restart, args);
      }
      public void Start(string id) {
         object[] args = new object[] {id};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.Start, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Start(string id, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {id};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.Start, args);
      }
      public void Stop(string id) {
         object[] args = new object[] {id};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.Stop, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Stop(string id, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {id};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.Stop, args);
      }
      public void UpdatePolicy(string id, string policy) {
         // Order matters: id comes first, then policy, and swapping them would put each value in
         // the other's slot. Because policy is a plain string, a Service.Policy value must be
         // converted first; for example, Policy.manual.ToString() gives "manual".
         object[] args = new object[] {id, policy};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.UpdatePolicy, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdatePolicy(string id, string policy, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {id, policy};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.UpdatePolicy, args);
      }
   }
   [System.Serializable]
   public class ServiceSystemArray : global::QuabeVia.ManagedObjectArray {
      public ServiceSystemArray() {
      }
      public ServiceSystemArray(int capacity) : base(capacity) {
      }
      public ServiceSystemArray(global::Vmomi.Host.ServiceSystem[] c) : base(c) {
      }
      /// <summary>
      /// Accepts any collection of ManagedObject; Enumerable.ToArray copies it and throws
      /// ArgumentNullException on null, and the elements are not checked to be ServiceSystem until
      /// the indexer casts them.
      /// </summary>
      public ServiceSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ServiceSystemArray(global::Vmomi.Host.ServiceSystem[] rhs) {
         return new ServiceSystemArray(rhs);
      }
      public new global::Vmomi.Host.ServiceSystem this[int index] {
         // The cast throws InvalidCastException for an element that is some other ManagedObject,
         // which can enter only through the untyped constructor.
         get { return (global::Vmomi.Host.ServiceSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.ServiceSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.ServiceSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.ServiceSystem item) {
         Remove((object)item);
      }
   }
}
