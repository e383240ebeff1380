// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Proxy object: every member forwards to InvokePropertyGet or InvokeMethod with a descriptor
   /// from MetaTypes. Synchronous overloads return the reply cast to the declared type.
   /// Asynchronous overloads take a handler and return the invocation object instead.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CpuSchedulerSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so only code in this assembly or a subclass can construct the proxy.
      /// </summary>
      protected internal CpuSchedulerSystem() {
      }
      /// <summary>
      /// Reads the property through its MetaTypes path and casts the reply. A null reply gives
      /// null, and a reply of another type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("hyperthreadInfo")]
      public global::Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo GetHyperthreadInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.PropertyPath.HyperthreadInfo);
         return (global::Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo)rv;
      }
      /// <summary>
      /// Same path as the synchronous getter, but h goes along to InvokePropertyGet, and the caller
      /// receives the PropertyInvocation instead of the value.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("hyperthreadInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetHyperthreadInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.PropertyPath.HyperthreadInfo);
      }
      /// <summary>
      /// InvokeMethod still receives an args array even with no parameters, here an empty one. Its
      /// return value is discarded because the method is void.
      /// </summary>
      public void DisableHyperThreading() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.DisableHyperThreading, args);
      }
      /// <summary>
      /// The handler is not part of args; it is a separate argument to InvokeMethod, and the
      /// MethodInvocation is returned to the caller.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DisableHyperThreading(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.DisableHyperThreading, args);
      }
      /// <summary>
      /// Mirrors DisableHyperThreading, using the EnableHyperThreading descriptor and an empty args
      /// array.
      /// </summary>
      public void EnableHyperThreading() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.EnableHyperThreading, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnableHyperThreading(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.EnableHyperThreading, args);
      }
      /// <summary>
      /// Three plain bools with no OptionalAttribute, so a fresh instance reads false for
      /// Available, Active and Config until they are set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HyperThreadScheduleInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo NewInstance() {
            return (global::Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo));
         }
         protected bool mAvailable;
         protected bool mActive;
         protected bool mConfig;
         [global::QuabeVia.FilteredAsAttribute("available")]
         public bool Available {
            get { return this.mAvailable; }
            set { this.mAvailable = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("active")]
         public bool Active {
            get { return this.mActive; }
            set { this.mActive = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("config")]
         public bool Config {
            get { return this.mConfig; }
            set { this.mConfig = value; }
         }
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for proxies, with the same cast indexer and object-cast
   /// mutators as the data arrays.
   /// </summary>
   [System.Serializable]
   public class CpuSchedulerSystemArray : global::QuabeVia.ManagedObjectArray {
      public CpuSchedulerSystemArray() {
      }
      public CpuSchedulerSystemArray(int capacity) : base(capacity) {
      }
      public CpuSchedulerSystemArray(global::Vmomi.Host.CpuSchedulerSystem[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a ManagedObject[] for the base, and a null
      /// collection throws ArgumentNullException there. Element types are not checked at this
      /// point; a non-CpuSchedulerSystem element surfaces only when the indexer casts it.
      /// </summary>
      public CpuSchedulerSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator CpuSchedulerSystemArray(global::Vmomi.Host.CpuSchedulerSystem[] rhs) {
         return new CpuSchedulerSystemArray(rhs);
      }
      /// <summary>
      /// Casts each element back to CpuSchedulerSystem; this is where an element of another
      /// ManagedObject type would throw.
      /// </summary>
      public new global::Vmomi.Host.CpuSchedulerSystem this[int index] {
         get { return (global::Vmomi.Host.CpuSchedulerSystem)GetElement(index); }
      }
      /// <summary>
      /// The object cast selects the base overload instead of recursing into this method.
      /// </summary>
      public void Append(global::Vmomi.Host.CpuSchedulerSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.CpuSchedulerSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.CpuSchedulerSystem item) {
         Remove((object)item);
      }
   }
}
