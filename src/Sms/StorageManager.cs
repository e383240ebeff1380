// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms {
   /// <summary>
   /// Client binding for the server's storage manager: registering and unregistering providers, and
   /// listing them. Register and unregister each come in two forms. The blocking form waits and
   /// returns an Sms.Task. The form marked Async returns a MethodInvocation at once and gives the
   /// outcome to the handler later. The array wrapper gives typed access to collections of storage
   /// managers.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class StorageManager : global::QuabeVia.ManagedObject {
      protected internal StorageManager() {
      }
      public global::Sms.Task RegisterProvider(global::Sms.Provider.ProviderSpec providerSpec) {
         // The arguments are packed in the order of the method's parameters and sent through the
         // method's meta type.
         object[] args = new object[] {providerSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sms.StorageManager.RegisterProvider, args);
         // The cast throws if the reply is not an Sms.Task.
         return (global::Sms.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RegisterProvider(global::Sms.Provider.ProviderSpec providerSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {providerSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sms.StorageManager.RegisterProvider, args);
      }
      public global::Sms.Task UnregisterProvider(string providerId) {
         // Providers are unregistered by their identifier string, not by their spec.
         object[] args = new object[] {providerId};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sms.StorageManager.UnregisterProvider, args);
         return (global::Sms.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UnregisterProvider(string providerId, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {providerId};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sms.StorageManager.UnregisterProvider, args);
      }
      /// <summary>
      /// Blocks until the server replies, and returns the registered providers as a typed array.
      /// </summary>
      public global::Sms.Provider.ProviderArray QueryProvider() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sms.StorageManager.QueryProvider, args);
         return (global::Sms.Provider.ProviderArray)rv;
      }
   }
   /// <summary>
   /// The same wrapper pattern as ProviderArray, for storage managers.
   /// </summary>
   [System.Serializable]
   public class StorageManagerArray : global::QuabeVia.ManagedObjectArray {
      public StorageManagerArray() {
      }
      public StorageManagerArray(int capacity) : base(capacity) {
      }
      public StorageManagerArray(global::Sms.StorageManager[] c) : base(c) {
      }
      public StorageManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator StorageManagerArray(global::Sms.StorageManager[] rhs) {
         return new StorageManagerArray(rhs);
      }
      public new global::Sms.StorageManager this[int index] {
         // Each element is cast to StorageManager; the cast throws for any other type.
         get { return (global::Sms.StorageManager)GetElement(index); }
      }
      public void Append(global::Sms.StorageManager item) {
         // Casting to object calls the base's untyped Append instead of calling this overload
         // again.
         Append((object)item);
      }
      public void Insert(int index, global::Sms.StorageManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sms.StorageManager item) {
         Remove((object)item);
      }
   }
}
