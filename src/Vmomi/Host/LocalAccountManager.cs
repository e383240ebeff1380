// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LocalAccountManager : global::QuabeVia.ManagedObject {
      protected internal LocalAccountManager() {
      }
      /// <summary>
      /// Arguments go into the array in parameter order, user first and group second. The array is
      /// positional and carries no names, so swapping them would put the group name in the user
      /// slot. Whatever InvokeMethod returns is discarded here.
      /// </summary>
      public void AssignUserToGroup(string user, string group) {
         object[] args = new object[] {user, group};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.AssignUserToGroup, args);
      }
      /// <summary>
      /// This does the same call as the blocking overload, but the handler is passed along with the
      /// descriptor. The MethodInvocation is handed back to the caller instead of being dropped.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AssignUserToGroup(string user, string group, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {user, group};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.AssignUserToGroup, args);
      }
      /// <summary>
      /// CreateGroup takes a whole AccountSpecification rather than a name, and the spec goes into
      /// the array as a single element without being flattened. Id is the only member of that spec
      /// not marked Optional.
      /// </summary>
      public void CreateGroup(global::Vmomi.Host.LocalAccountManager.AccountSpecification group) {
         object[] args = new object[] {group};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.CreateGroup, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateGroup(global::Vmomi.Host.LocalAccountManager.AccountSpecification group, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {group};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.CreateGroup, args);
      }
      /// <summary>
      /// CreateUser takes the same AccountSpecification type as CreateGroup. A
      /// PosixAccountSpecification is accepted here too, since it derives from that type, and the
      /// object's runtime type is what goes into the array.
      /// </summary>
      public void CreateUser(global::Vmomi.Host.LocalAccountManager.AccountSpecification user) {
         object[] args = new object[] {user};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.CreateUser, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateUser(global::Vmomi.Host.LocalAccountManager.AccountSpecification user, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {user};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.CreateUser, args);
      }
      /// <summary>
      /// Removal is keyed by a plain string name, unlike creation, which takes a spec object.
      /// </summary>
      public void RemoveGroup(string groupName) {
         object[] args = new object[] {groupName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.RemoveGroup, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveGroup(string groupName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {groupName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.RemoveGroup, args);
      }
      public void RemoveUser(string userName) {
         object[] args = new object[] {userName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.RemoveUser, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveUser(string userName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {userName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.RemoveUser, args);
      }
      /// <summary>
      /// This mirrors AssignUserToGroup and keeps the same user-then-group argument order.
      /// </summary>
      public void UnassignUserFromGroup(string user, string group) {
         object[] args = new object[] {user, group};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.UnassignUserFromGroup, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UnassignUserFromGroup(string user, string group, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {user, group};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.UnassignUserFromGroup, args);
      }
      /// <summary>
      /// UpdateUser takes the same spec type as CreateUser, so a PosixAccountSpecification can be
      /// passed here as well.
      /// </summary>
      public void UpdateUser(global::Vmomi.Host.LocalAccountManager.AccountSpecification user) {
         object[] args = new object[] {user};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.UpdateUser, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateUser(global::Vmomi.Host.LocalAccountManager.AccountSpecification user, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {user};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.UpdateUser, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AccountSpecification : global::Vmomi.DynamicData {
         /// <summary>
         /// The factory is declared static new and hides the base factory, so calling it on this
         /// type returns this type. It asks DataObject.New for an instance of the exact Type and
         /// casts the result, and any other type coming back would throw InvalidCastException.
         /// </summary>
         public static new global::Vmomi.Host.LocalAccountManager.AccountSpecification NewInstance() {
            return (global::Vmomi.Host.LocalAccountManager.AccountSpecification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.LocalAccountManager.AccountSpecification));
         }
         /// <summary>
         /// Id starts as an empty string, so a fresh spec never reads null here unless null is
         /// assigned. Password and Description have no initializer and stay null until set, which
         /// matches their Optional marking.
         /// </summary>
         protected string mId = "";
         protected string mPassword;
         protected string mDescription;
         /// <summary>
         /// FilteredAs ties each property to a lower-camel name, here "id", that is kept separate
         /// from the C# property name.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("id")]
         public string Id {
            get { return this.mId; }
            set { this.mId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("password")]
         [global::QuabeVia.OptionalAttribute()]
         public string Password {
            get { return this.mPassword; }
            set { this.mPassword = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
      }
      /// <summary>
      /// This type adds two nullable members to AccountSpecification. Because it derives from that
      /// type, it can be passed to CreateUser, CreateGroup and UpdateUser.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PosixAccountSpecification : global::Vmomi.Host.LocalAccountManager.AccountSpecification {
         public static new global::Vmomi.Host.LocalAccountManager.PosixAccountSpecification NewInstance() {
            return (global::Vmomi.Host.LocalAccountManager.PosixAccountSpecification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.LocalAccountManager.PosixAccountSpecification));
         }
         /// <summary>
         /// Nullable int and bool let the spec tell "not set" (null) apart from 0 or false. Both
         /// members carry OptionalAttribute.
         /// </summary>
         protected int? mPosixId;
         protected bool? mShellAccess;
         [global::QuabeVia.FilteredAsAttribute("posixId")]
         [global::QuabeVia.OptionalAttribute()]
         public int? PosixId {
            get { return this.mPosixId; }
            set { this.mPosixId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("shellAccess")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? ShellAccess {
            get { return this.mShellAccess; }
            set { this.mShellAccess = value; }
         }
      }
   }
   /// <summary>
   /// This is a typed wrapper over ManagedObjectArray for LocalAccountManager. The overloads below
   /// narrow the base's object-typed members to this element type.
   /// </summary>
   [System.Serializable]
   public class LocalAccountManagerArray : global::QuabeVia.ManagedObjectArray {
      public LocalAccountManagerArray() {
      }
      public LocalAccountManagerArray(int capacity) : base(capacity) {
      }
      public LocalAccountManagerArray(global::Vmomi.Host.LocalAccountManager[] c) : base(c) {
      }
      /// <summary>
      /// Any collection of ManagedObject is copied into a new array by Enumerable.ToArray, so later
      /// changes to the source collection are not seen. Elements are not checked to be
      /// LocalAccountManager at this point, and a null collection makes ToArray throw
      /// ArgumentNullException.
      /// </summary>
      public LocalAccountManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// The implicit conversion lets a LocalAccountManager[] be assigned straight to a variable or
      /// parameter of this type. Each conversion builds a new wrapper.
      /// </summary>
      public static implicit operator LocalAccountManagerArray(global::Vmomi.Host.LocalAccountManager[] rhs) {
         return new LocalAccountManagerArray(rhs);
      }
      /// <summary>
      /// This indexer hides the base one and casts whatever GetElement returns. An element of
      /// another ManagedObject type, which the ICollection constructor can let in, throws
      /// InvalidCastException when read. There is no setter, so changes go through Append, Insert
      /// or Remove.
      /// </summary>
      public new global::Vmomi.Host.LocalAccountManager this[int index] {
         get { return (global::Vmomi.Host.LocalAccountManager)GetElement(index); }
      }
      /// <summary>
      /// The cast to object is what selects the inherited Append. Without it, overload resolution
      /// would pick this typed method again and recurse until the stack overflows; Insert and
      /// Remove below rely on the same cast.
      /// </summary>
      public void Append(global::Vmomi.Host.LocalAccountManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.LocalAccountManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.LocalAccountManager item) {
         Remove((object)item);
      }
   }
}
