// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Managed-object type with no members of its own. ActiveDirectoryAuthentication derives from
   /// it, and AuthenticationManager's supportedStore returns entries of this type.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AuthenticationStore : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Marked protected internal, which keeps construction to this assembly and to subclasses
      /// such as ActiveDirectoryAuthentication.
      /// </summary>
      protected internal AuthenticationStore() {
      }
   }
   [System.Serializable]
   public class AuthenticationStoreArray : global::QuabeVia.ManagedObjectArray {
      public AuthenticationStoreArray() {
      }
      public AuthenticationStoreArray(int capacity) : base(capacity) {
      }
      public AuthenticationStoreArray(global::Vmomi.Host.AuthenticationStore[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with ToArray. Entries that are not AuthenticationStore throw
      /// InvalidCastException only when read through the typed indexer.
      /// </summary>
      public AuthenticationStoreArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator AuthenticationStoreArray(global::Vmomi.Host.AuthenticationStore[] rhs) {
         return new AuthenticationStoreArray(rhs);
      }
      public new global::Vmomi.Host.AuthenticationStore this[int index] {
         get { return (global::Vmomi.Host.AuthenticationStore)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.AuthenticationStore item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.AuthenticationStore val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.AuthenticationStore item) {
         Remove((object)item);
      }
   }
}
