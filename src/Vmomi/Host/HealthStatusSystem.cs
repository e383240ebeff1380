// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// HealthStatusSystem holds no state. Each of its two calls comes in a form with no return value
   /// and a form that takes a handler and returns a MethodInvocation.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HealthStatusSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The protected internal constructor keeps code outside the assembly from creating instances
      /// directly unless it subclasses this type.
      /// </summary>
      protected internal HealthStatusSystem() {
      }
      /// <summary>
      /// Neither call takes arguments, so both pass an empty object array to InvokeMethod along
      /// with the matching descriptor.
      /// </summary>
      public void Refresh() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem.Refresh, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Refresh(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem.Refresh, args);
      }
      /// <summary>
      /// This uses the ResetSystemHealthInfo descriptor. Since the argument arrays are identical,
      /// swapping it with Refresh's descriptor would silently invoke the other method.
      /// </summary>
      public void ResetSystemHealthInfo() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem.ResetSystemHealthInfo, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ResetSystemHealthInfo(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem.ResetSystemHealthInfo, args);
      }
   }
   /// <summary>
   /// HealthStatusSystemArray is a typed list of HealthStatusSystem objects built on
   /// ManagedObjectArray.
   /// </summary>
   [System.Serializable]
   public class HealthStatusSystemArray : global::QuabeVia.ManagedObjectArray {
      public HealthStatusSystemArray() {
      }
      public HealthStatusSystemArray(int capacity) : base(capacity) {
      }
      public HealthStatusSystemArray(global::Vmomi.Host.HealthStatusSystem[] c) : base(c) {
      }
      /// <summary>
      /// The collection is copied with Enumerable.ToArray. Because its elements are only typed as
      /// ManagedObject, an element that is not a HealthStatusSystem fails later at the indexer cast
      /// rather than here.
      /// </summary>
      public HealthStatusSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator HealthStatusSystemArray(global::Vmomi.Host.HealthStatusSystem[] rhs) {
         return new HealthStatusSystemArray(rhs);
      }
      public new global::Vmomi.Host.HealthStatusSystem this[int index] {
         get { return (global::Vmomi.Host.HealthStatusSystem)GetElement(index); }
      }
      /// <summary>
      /// The object cast selects the base Append and avoids calling this overload again.
      /// </summary>
      public void Append(global::Vmomi.Host.HealthStatusSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.HealthStatusSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.HealthStatusSystem item) {
         Remove((object)item);
      }
   }
}
