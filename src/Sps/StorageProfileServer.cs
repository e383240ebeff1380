// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps {
   /// <summary>
   /// This managed object has one server operation, QueryServerGuid, in the usual blocking and
   /// async pair. Both pass an empty argument array and the same MetaTypes descriptor.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageProfileServer : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Outside this assembly, only subclasses can construct one.
      /// </summary>
      protected internal StorageProfileServer() {
      }
      public string QueryServerGuid() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.StorageProfileServer.QueryServerGuid, args);
         // The reply is cast to string, so a null reply stays null and a non-string throws
         // InvalidCastException.
         return (string)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryServerGuid(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         // The async form hands h to InvokeMethod and returns the MethodInvocation without reading
         // the string.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.StorageProfileServer.QueryServerGuid, args);
      }
   }
   [System.Serializable]
   public class StorageProfileServerArray : global::QuabeVia.ManagedObjectArray {
      public StorageProfileServerArray() {
      }
      public StorageProfileServerArray(int capacity) : base(capacity) {
      }
      public StorageProfileServerArray(global::Sps.StorageProfileServer[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection first and throws ArgumentNullException on null.
      /// </summary>
      public StorageProfileServerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator StorageProfileServerArray(global::Sps.StorageProfileServer[] rhs) {
         return new StorageProfileServerArray(rhs);
      }
      public new global::Sps.StorageProfileServer this[int index] {
         // The indexer casts each element read back to StorageProfileServer.
         get { return (global::Sps.StorageProfileServer)GetElement(index); }
      }
      public void Append(global::Sps.StorageProfileServer item) {
         // Casting to object keeps the call on the base Append instead of this overload.
         Append((object)item);
      }
      public void Insert(int index, global::Sps.StorageProfileServer val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.StorageProfileServer item) {
         Remove((object)item);
      }
   }
}
