// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Managed-object proxy exposing two server properties, info and supportedStore, each readable
   /// either blocking or through a handler. Both forms pass the same MetaTypes property path to
   /// InvokePropertyGet.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AuthenticationManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Only this assembly or subclasses can construct it.
      /// </summary>
      protected internal AuthenticationManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.Host.AuthenticationManagerInfo GetInfo() {
         // Reads the info property by its path and casts it. A value of another type throws
         // InvalidCastException, while null comes back as null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager.PropertyPath.Info);
         return (global::Vmomi.Host.AuthenticationManagerInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager.PropertyPath.Info);
      }
      [global::QuabeVia.PropertyAccessorAttribute("supportedStore")]
      public global::Vmomi.Host.AuthenticationStoreArray GetSupportedStore() {
         // The supportedStore value comes back as one AuthenticationStoreArray, whose indexer then
         // casts each entry to AuthenticationStore.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager.PropertyPath.SupportedStore);
         return (global::Vmomi.Host.AuthenticationStoreArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("supportedStore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSupportedStore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager.PropertyPath.SupportedStore);
      }
   }
   [System.Serializable]
   public class AuthenticationManagerArray : global::QuabeVia.ManagedObjectArray {
      public AuthenticationManagerArray() {
      }
      public AuthenticationManagerArray(int capacity) : base(capacity) {
      }
      public AuthenticationManagerArray(global::Vmomi.Host.AuthenticationManager[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies the collection before the base constructor sees it. A null collection
      /// throws ArgumentNullException.
      /// </summary>
      public AuthenticationManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator AuthenticationManagerArray(global::Vmomi.Host.AuthenticationManager[] rhs) {
         return new AuthenticationManagerArray(rhs);
      }
      public new global::Vmomi.Host.AuthenticationManager this[int index] {
         get { return (global::Vmomi.Host.AuthenticationManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.AuthenticationManager item) {
         // Cast to object so the base Append is chosen instead of this overload recursing.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.AuthenticationManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.AuthenticationManager item) {
         Remove((object)item);
      }
   }
}
