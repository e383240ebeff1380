// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms.Provider {
   /// <summary>
   /// Client binding for the server's storage provider managed object, with a blocking
   /// QueryProviderInfo call and a typed array wrapper for collections of providers.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class Provider : global::QuabeVia.ManagedObject {
      protected internal Provider() {
      }
      public global::Sms.Provider.ProviderInfo QueryProviderInfo() {
         object[] args = new object[] {};
         // Blocks until the server replies and casts the result; the cast throws if the reply is
         // not a ProviderInfo.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sms.Provider.Provider.QueryProviderInfo, args);
         return (global::Sms.Provider.ProviderInfo)rv;
      }
   }
   [System.Serializable]
   public class ProviderArray : global::QuabeVia.ManagedObjectArray {
      public ProviderArray() {
      }
      public ProviderArray(int capacity) : base(capacity) {
      }
      public ProviderArray(global::Sms.Provider.Provider[] c) : base(c) {
      }
      /// <summary>
      /// The collection is copied to an array before it is handed to the base constructor.
      /// </summary>
      public ProviderArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// This lets a Provider[] be passed wherever a ProviderArray is expected.
      /// </summary>
      public static implicit operator ProviderArray(global::Sms.Provider.Provider[] rhs) {
         return new ProviderArray(rhs);
      }
      /// <summary>
      /// This hides the base indexer and casts each element to Provider; the cast throws if the
      /// element has another type.
      /// </summary>
      public new global::Sms.Provider.Provider this[int index] {
         get { return (global::Sms.Provider.Provider)GetElement(index); }
      }
      public void Append(global::Sms.Provider.Provider item) {
         // Casting to object calls the base's untyped Append instead of calling this overload
         // again.
         Append((object)item);
      }
      public void Insert(int index, global::Sms.Provider.Provider val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sms.Provider.Provider item) {
         Remove((object)item);
      }
   }
}
