// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IpPoolManager : global::QuabeVia.ManagedObject {
      protected internal IpPoolManager() {
      }
      /// <summary>
      /// The reply is cast to IpPoolArray: a null result stays null, and any other type throws
      /// InvalidCastException.
      /// </summary>
      public global::Vmomi.VApp.IpPoolArray QueryIpPools(global::Vmomi.Datacenter dc) {
         object[] args = new object[] {dc};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager.QueryIpPools, args);
         return (global::Vmomi.VApp.IpPoolArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryIpPools(global::Vmomi.Datacenter dc, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {dc};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager.QueryIpPools, args);
      }
      /// <summary>
      /// The reply is unboxed with (int)rv. A null rv throws NullReferenceException, and a boxed
      /// value of any other type, even a long, throws InvalidCastException.
      /// </summary>
      public int CreateIpPool(global::Vmomi.Datacenter dc, global::Vmomi.VApp.IpPool pool) {
         object[] args = new object[] {dc, pool};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager.CreateIpPool, args);
         return (int)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateIpPool(global::Vmomi.Datacenter dc, global::Vmomi.VApp.IpPool pool, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {dc, pool};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager.CreateIpPool, args);
      }
      /// <summary>
      /// Sends dc and pool in that order and discards InvokeMethod's return value.
      /// </summary>
      public void UpdateIpPool(global::Vmomi.Datacenter dc, global::Vmomi.VApp.IpPool pool) {
         object[] args = new object[] {dc, pool};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager.UpdateIpPool, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateIpPool(global::Vmomi.Datacenter dc, global::Vmomi.VApp.IpPool pool, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {dc, pool};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager.UpdateIpPool, args);
      }
      /// <summary>
      /// id and force are value types and are boxed as they go into args. id is an int, the same
      /// type CreateIpPool returns.
      /// </summary>
      public void DestroyIpPool(global::Vmomi.Datacenter dc, int id, bool force) {
         object[] args = new object[] {dc, id, force};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager.DestroyIpPool, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DestroyIpPool(global::Vmomi.Datacenter dc, int id, bool force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {dc, id, force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager.DestroyIpPool, args);
      }
   }
   [System.Serializable]
   public class IpPoolManagerArray : global::QuabeVia.ManagedObjectArray {
      public IpPoolManagerArray() {
      }
      public IpPoolManagerArray(int capacity) : base(capacity) {
      }
      public IpPoolManagerArray(global::Vmomi.IpPoolManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection first and throws ArgumentNullException on null.
      /// Element types are checked only when the indexer casts them.
      /// </summary>
      public IpPoolManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator IpPoolManagerArray(global::Vmomi.IpPoolManager[] rhs) {
         return new IpPoolManagerArray(rhs);
      }
      public new global::Vmomi.IpPoolManager this[int index] {
         get { return (global::Vmomi.IpPoolManager)GetElement(index); }
      }
      public void Append(global::Vmomi.IpPoolManager item) {
         // The object cast makes the call bind to the base Append instead of recursing into this
         // overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.IpPoolManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.IpPoolManager item) {
         Remove((object)item);
      }
   }
}
