// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Managed-object proxy whose four operations each come as a blocking call and as an
   /// Async-marked call taking a return handler. Both forms build the same argument array and pass
   /// the matching MetaTypes method entry to InvokeMethod.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ActiveDirectoryAuthentication : global::Vmomi.Host.AuthenticationStore {
      /// <summary>
      /// Marked protected internal, so code outside this assembly gets instances only through
      /// subclasses or through the library, never by new.
      /// </summary>
      protected internal ActiveDirectoryAuthentication() {
      }
      public global::Vmomi.Task JoinDomain(string domainName, string userName, string password) {
         // Arguments go into the array in parameter order: domain name, user name, then password.
         object[] args = new object[] {domainName, userName, password};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication.JoinDomain, args);
         // The cast throws InvalidCastException if the result is some other type. A null result
         // passes through as null.
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation JoinDomain(string domainName, string userName, string password, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {domainName, userName, password};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication.JoinDomain, args);
      }
      /// <summary>
      /// Same flow as JoinDomain but with two arguments, the domain name and camServer, and no user
      /// name or password.
      /// </summary>
      public global::Vmomi.Task JoinDomainWithCAM(string domainName, string camServer) {
         object[] args = new object[] {domainName, camServer};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication.JoinDomainWithCAM, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation JoinDomainWithCAM(string domainName, string camServer, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {domainName, camServer};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication.JoinDomainWithCAM, args);
      }
      /// <summary>
      /// The result of InvokeMethod is discarded, so this blocking form returns nothing. The async
      /// overload still hands back the invocation.
      /// </summary>
      public void ImportCertificateForCAM(string certPath, string camServer) {
         object[] args = new object[] {certPath, camServer};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication.ImportCertificateForCAM, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ImportCertificateForCAM(string certPath, string camServer, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {certPath, camServer};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication.ImportCertificateForCAM, args);
      }
      public global::Vmomi.Task LeaveCurrentDomain(bool force) {
         // The bool is boxed into the one-element object array.
         object[] args = new object[] {force};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication.LeaveCurrentDomain, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation LeaveCurrentDomain(bool force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication.LeaveCurrentDomain, args);
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for ActiveDirectoryAuthentication references.
   /// </summary>
   [System.Serializable]
   public class ActiveDirectoryAuthenticationArray : global::QuabeVia.ManagedObjectArray {
      public ActiveDirectoryAuthenticationArray() {
      }
      public ActiveDirectoryAuthenticationArray(int capacity) : base(capacity) {
      }
      public ActiveDirectoryAuthenticationArray(global::Vmomi.Host.ActiveDirectoryAuthentication[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection to a ManagedObject[] before the base constructor
      /// sees it, and a null collection throws ArgumentNullException. Elements are not checked
      /// here, so a reference of another type fails only when the typed indexer casts it.
      /// </summary>
      public ActiveDirectoryAuthenticationArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ActiveDirectoryAuthenticationArray(global::Vmomi.Host.ActiveDirectoryAuthentication[] rhs) {
         return new ActiveDirectoryAuthenticationArray(rhs);
      }
      public new global::Vmomi.Host.ActiveDirectoryAuthentication this[int index] {
         get { return (global::Vmomi.Host.ActiveDirectoryAuthentication)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.ActiveDirectoryAuthentication item) {
         // The object cast binds the call to the base Append. Without it, this method would call
         // itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.ActiveDirectoryAuthentication val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.ActiveDirectoryAuthentication item) {
         Remove((object)item);
      }
   }
}
