// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Proxy for the server's user directory: a domain list property and a user and group search,
   /// each offered both blocking and with a handler.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UserDirectory : global::QuabeVia.ManagedObject {
      protected internal UserDirectory() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("domainList")]
      public global::QuabeVia.StringArray GetDomainList() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.UserDirectory.PropertyPath.DomainList);
         // The cast turns the untyped result into a StringArray; a null result passes through
         // unchanged.
         return (global::QuabeVia.StringArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("domainList")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDomainList(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.UserDirectory.PropertyPath.DomainList);
      }
      /// <summary>
      /// domain, belongsToGroup and belongsToUser carry OptionalAttribute and may be left null,
      /// while searchStr and the three flags have no such mark; the bools are boxed when placed
      /// into the argument array.
      /// </summary>
      public global::Vmomi.UserSearchResultArray RetrieveUserGroups([global::QuabeVia.OptionalAttribute()]string domain, string searchStr, [global::QuabeVia.OptionalAttribute()]string belongsToGroup, [global::QuabeVia.OptionalAttribute()]string belongsToUser, bool exactMatch, bool findUsers, bool findGroups) {
         // The array order mirrors the parameter order and is sent positionally, so swapping two
         // same-typed entries such as exactMatch and findUsers would still compile yet send
         // different flags.
         object[] args = new object[] {domain, searchStr, belongsToGroup, belongsToUser, exactMatch, findUsers, findGroups};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.UserDirectory.RetrieveUserGroups, args);
         return (global::Vmomi.UserSearchResultArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveUserGroups([global::QuabeVia.OptionalAttribute()]string domain, string searchStr, [global::QuabeVia.OptionalAttribute()]string belongsToGroup, [global::QuabeVia.OptionalAttribute()]string belongsToUser, bool exactMatch, bool findUsers, bool findGroups, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {domain, searchStr, belongsToGroup, belongsToUser, exactMatch, findUsers, findGroups};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.UserDirectory.RetrieveUserGroups, args);
      }
   }
   [System.Serializable]
   public class UserDirectoryArray : global::QuabeVia.ManagedObjectArray {
      public UserDirectoryArray() {
      }
      public UserDirectoryArray(int capacity) : base(capacity) {
      }
      public UserDirectoryArray(global::Vmomi.UserDirectory[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies the collection first; elements are typed only as ManagedObject, so a
      /// mismatched element shows up later as an InvalidCastException from the indexer.
      /// </summary>
      public UserDirectoryArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator UserDirectoryArray(global::Vmomi.UserDirectory[] rhs) {
         return new UserDirectoryArray(rhs);
      }
      public new global::Vmomi.UserDirectory this[int index] {
         get { return (global::Vmomi.UserDirectory)GetElement(index); }
      }
      public void Append(global::Vmomi.UserDirectory item) {
         // The object cast routes the call to the inherited Append(object); without it this
         // overload would call itself endlessly.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.UserDirectory val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.UserDirectory item) {
         Remove((object)item);
      }
   }
}
