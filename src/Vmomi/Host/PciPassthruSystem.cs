// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PciPassthruSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so only code in this assembly or a subclass can construct the proxy.
      /// The class keeps no fields of its own, and every member forwards to InvokePropertyGet or
      /// InvokeMethod.
      /// </summary>
      protected internal PciPassthruSystem() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("pciPassthruInfo")]
      public global::Vmomi.Host.PciPassthruInfoArray GetPciPassthruInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem.PropertyPath.PciPassthruInfo);
         return (global::Vmomi.Host.PciPassthruInfoArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("pciPassthruInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetPciPassthruInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem.PropertyPath.PciPassthruInfo);
      }
      public void Refresh() {
         // The method takes no parameters, yet InvokeMethod still gets an empty array rather than
         // null. The async overload below builds its own empty array the same way.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem.Refresh, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Refresh(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem.Refresh, args);
      }
      public void UpdatePassthruConfig(global::Vmomi.Host.PciPassthruConfigArray config) {
         // config becomes the only argument. A null config still yields a one-element array
         // holding null, so InvokeMethod always sees exactly one argument.
         object[] args = new object[] {config};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem.UpdatePassthruConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdatePassthruConfig(global::Vmomi.Host.PciPassthruConfigArray config, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem.UpdatePassthruConfig, args);
      }
   }
   [System.Serializable]
   public class PciPassthruSystemArray : global::QuabeVia.ManagedObjectArray {
      public PciPassthruSystemArray() {
      }
      public PciPassthruSystemArray(int capacity) : base(capacity) {
      }
      public PciPassthruSystemArray(global::Vmomi.Host.PciPassthruSystem[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a new ManagedObject array, so later changes
      /// to c don't reach this wrapper, and a null c throws ArgumentNullException. Elements are not
      /// checked to be PciPassthruSystem, so the typed indexer throws InvalidCastException on any
      /// other ManagedObject.
      /// </summary>
      public PciPassthruSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator PciPassthruSystemArray(global::Vmomi.Host.PciPassthruSystem[] rhs) {
         return new PciPassthruSystemArray(rhs);
      }
      public new global::Vmomi.Host.PciPassthruSystem this[int index] {
         get { return (global::Vmomi.Host.PciPassthruSystem)GetElement(index); }
      }
      /// <summary>
      /// Casting to object reaches the base Append. Without the cast, this typed overload would
      /// bind to itself and never return.
      /// </summary>
      public void Append(global::Vmomi.Host.PciPassthruSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.PciPassthruSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.PciPassthruSystem item) {
         Remove((object)item);
      }
   }
}
